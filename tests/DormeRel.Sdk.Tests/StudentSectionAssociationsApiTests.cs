using System.Linq;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Api.Resources;
using DormeRel.Sdk.v3.Models.Resources;
using StateApiServer;
using Xunit;

namespace DormeRel.Sdk.Tests
{
    public class StudentSectionAssociationsApiTests
    {
        [Fact]
        public void PostsReadsBackAndDeletesAResource()
        {
            using (var server = new StateApiHost("127.0.0.1", 0, "wi-key", "wi-secret"))
            {
                server.Start();
                var config = new Configuration { BasePath = server.BaseUrl };
                config.SetCredentials(new TokenRetriever(server.BaseUrl + "/oauth/token", "wi-key", "wi-secret"));
                config.ApiClient.authenticate();
                var api = new StudentSectionAssociationsApi(config);

                ApiResponse<object> posted = api.PostStudentSectionAssociationWithHttpInfo(new RalvoBexStudentSectionAssociation());
                Assert.Equal(201, posted.StatusCode);
                string id = posted.Headers["Location"].Split('/').Last();

                Assert.NotNull(api.GetStudentSectionAssociationsById(id));
                Assert.Single(api.GetStudentSectionAssociations());

                api.DeleteStudentSectionAssociationById(id);
                var missing = Assert.Throws<ApiException>(() => api.GetStudentSectionAssociationsById(id));
                Assert.Equal(404, missing.ErrorCode);
                Assert.Empty(api.GetStudentSectionAssociations());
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

                var refused = Assert.Throws<ApiException>(() => config.ApiClient.authenticate());
                Assert.Equal(401, refused.ErrorCode);
            }
        }
    }
}
