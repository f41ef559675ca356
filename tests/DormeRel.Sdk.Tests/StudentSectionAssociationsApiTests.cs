/*
 * Exercises the generated resource API clients against an in-process state API host. Each test
 * starts its own host, builds a Configuration with a token retriever for the host's OAuth
 * endpoint, and runs posts, reads, lists and deletes through a client. Ids come back only in the
 * Location header of a post, or in a listing, so every read and delete depends on an earlier post
 * succeeding. One test uses the clients and models of the second SDK namespace, and one checks
 * that a wrong secret is refused at the token endpoint.
 */
using System.Linq;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Api.Resources;
using DormeRel.Sdk.v3.Models.Resources;
using StateApiServer;
using Xunit;
using WiApi = DormeRel.Sdk.Api.Resources;
using WiModels = DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Tests
{
    public class StudentSectionAssociationsApiTests
    {
        [Fact]
        public void PostsReadsBackAndDeletesAResource()
        {
            // Port 0 leaves the choice of port to the host, so the test reads the address from
            // BaseUrl instead of fixing one; the using block disposes the host when the test ends.
            using (var server = new StateApiHost("127.0.0.1", 0, "wi-key", "wi-secret"))
            {
                server.Start();
                var config = new Configuration { BasePath = server.BaseUrl };
                config.SetCredentials(new TokenRetriever(server.BaseUrl + "/oauth/token", "wi-key", "wi-secret"));
                // Authentication is done up front here, while the other tests send their first
                // request without calling it, so they expect the client to obtain its token by
                // itself.
                config.ApiClient.authenticate();
                var api = new StudentSectionAssociationsApi(config);

                ApiResponse<object> posted = api.PostStudentSectionAssociationWithHttpInfo(new RalvoBexStudentSectionAssociation());
                Assert.Equal(201, posted.StatusCode);
                // The new id is the last path segment of the Location URL.
                string id = posted.Headers["Location"].Split('/').Last();

                Assert.NotNull(api.GetStudentSectionAssociationsById(id));
                Assert.Single(api.GetStudentSectionAssociations());

                api.DeleteStudentSectionAssociationById(id);
                // After the delete, a read of the same id is expected to surface the server's 404
                // as ApiException.ErrorCode, and the list is expected to be empty again.
                var missing = Assert.Throws<ApiException>(() => api.GetStudentSectionAssociationsById(id));
                Assert.Equal(404, missing.ErrorCode);
                Assert.Empty(api.GetStudentSectionAssociations());
            }
        }

        [Fact]
        public void WiSyncPagesAPostedAssociationBackWithTheCallHeaders()
        {
            using (var server = new StateApiHost("127.0.0.1", 0, "wi-key", "wi-secret"))
            {
                server.Start();
                var config = new Configuration { BasePath = server.BaseUrl };
                config.SetCredentials(new TokenRetriever(server.BaseUrl + "/oauth/token", "wi-key", "wi-secret"));
                // WiApi and WiModels are aliases for the other SDK namespace, whose types share
                // names with the v3 ones imported above.
                var api = new WiApi.StaffSectionAssociationsApi(config);

                // Built the way 015's WI sync builds it.
                var association = new WiModels.RalvoBexStaffSectionAssociation(
                    id: "", beginDate: new System.DateTime(2026, 8, 31),
                    sectionReference: new WiModels.RalvoBexSectionReference("ENG1", 4321, 2027, "ENG1-01", "Fall"),
                    staffReference: new WiModels.RalvoBexStaffReference("S100", null),
                    classroomPositionDescriptor: "uri://ralvobex.org/ClassroomPositionDescriptor#Teacher of Record");
                Assert.Equal(201, api.PostStaffSectionAssociationWithHttpInfo(association).StatusCode);

                // Filtering by the staff id with totalCount set makes the page hold the one posted
                // record and report it in Total-Count.
                var page = api.GetStaffSectionAssociationsWithHttpInfo(offset: 0, limit: 25, staffUniqueId: "S100", totalCount: true);
                var found = Assert.Single(page.Data);
                Assert.Equal("ENG1-01", found.SectionReference.SectionIdentifier);
                // 015's WI paging loops int.Parse these headers of every page.
                Assert.Equal("1", page.Headers["Total-Count"]);
                // One successful call with no retries gives "0" retries and the single status
                // "200"; header values are strings, which is why the elapsed time is parsed before
                // it is compared.
                Assert.Equal("0", page.Headers["RetriesInvoked"]);
                Assert.Equal("200", page.Headers["HttpStatusCodes"]);
                Assert.True(int.Parse(page.Headers["ElapsedMilliseconds"]) >= 0);

                // The id to delete is taken from the listed record, since this post's Location
                // header is not read.
                api.DeleteStaffSectionAssociationByIdWithHttpInfo(found.Id);
                Assert.Empty(api.GetStaffSectionAssociationsWithHttpInfo(staffUniqueId: "S100").Data);
            }
        }

        [Fact]
        public async Task AsyncFormsPostAndReadBack()
        {
            using (var server = new StateApiHost("127.0.0.1", 0, "wi-key", "wi-secret"))
            {
                server.Start();
                var config = new Configuration { BasePath = server.BaseUrl };
                config.SetCredentials(new TokenRetriever(server.BaseUrl + "/oauth/token", "wi-key", "wi-secret"));
                var api = new StudentSectionAssociationsApi(config);

                // The async variants are awaited and return the same ApiResponse shape, which
                // carries the read's status code and data.
                ApiResponse<object> posted = await api.PostStudentSectionAssociationAsyncWithHttpInfo(new RalvoBexStudentSectionAssociation());
                string id = posted.Headers["Location"].Split('/').Last();

                ApiResponse<RalvoBexStudentSectionAssociation> read = await api.GetStudentSectionAssociationsByIdAsyncWithHttpInfo(id);
                Assert.Equal(200, read.StatusCode);
                Assert.NotNull(read.Data);
            }
        }

        [Fact]
        public void WrongCredentialsAreRefused()
        {
            using (var server = new StateApiHost("127.0.0.1", 0, "wi-key", "wi-secret"))
            {
                server.Start();
                var config = new Configuration { BasePath = server.BaseUrl };
                config.SetCredentials(new TokenRetriever(server.BaseUrl + "/oauth/token", "wi-key", "wrong"));

                // The wrong secret fails in authenticate itself, before any resource call, and the
                // token endpoint's 401 becomes the exception's ErrorCode.
                var refused = Assert.Throws<ApiException>(() => config.ApiClient.authenticate());
                Assert.Equal(401, refused.ErrorCode);
            }
        }
    }
}
