/*
 * Drives the staff cohort association client against an in-process state API host, which each test
 * starts in its constructor and stops in Dispose; xunit builds a new instance for every test, so
 * each test sees a server of its own. Configure sets the credentials and base path but never calls
 * authenticate, so the test with the wrong secret expects the token request, and its refusal, to
 * come with the first API call.
 */
using System;
using RalvoBex.MN.Sdk.Apis.Resources;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;
using StateApiServer;
using Xunit;

namespace RalvoBex.MN.Sdk.Tests
{
    public class StaffCohortAssociationsApiTests : IDisposable
    {
        private readonly StateApiHost server = new StateApiHost("127.0.0.1", 0, "mnkey", "mnsecret");

        public StaffCohortAssociationsApiTests()
        {
            server.Start();
        }

        public void Dispose()
        {
            server.Stop();
        }

        // Built as 015's ralvobex_mn_configuration.GetClientWithSchoolYear builds it.
        private Configuration Configure(string clientSecret)
        {
            var config = new Configuration();
            config.SetCredentials(new TokenRetriever(server.BaseUrl + "/oauth/token", "mnkey", clientSecret));
            config.BasePath = server.BaseUrl + "/data/v3";
            config.ralvobexProfileLookup = "ralsavio-twenty-six-twenty-seven-sis-vendor-profile";
            config.ralvobexProfileSwap = "ralsavio-twenty-five-twenty-six-sis-vendor-profile";
            return config;
        }

        [Fact]
        public void PostedAssociationIsReadBackByItsLocationAndDeleted()
        {
            var api = new StaffCohortAssociationsApi(Configure("mnsecret"));

            ApiResponse<object> posted = api.PostStaffCohortAssociationWithHttpInfo(new RalvoBexStaffCohortAssociation());
            Assert.Equal(201, posted.StatusCode);
            string location = posted.Headers["Location"];
            // The Location header is an absolute URL under the configured base path and the
            // resource's collection, and the id is everything after its last slash.
            Assert.StartsWith(server.BaseUrl + "/data/v3/ralvobex/staffCohortAssociations/", location);
            string id = location.Substring(location.LastIndexOf('/') + 1);

            Assert.Equal(id, api.GetStaffCohortAssociationsById(id).Id);

            // 015's paging loops read these headers of every page and parse them as numbers.
            var page = api.GetStaffCohortAssociationsWithHttpInfo(0, 25, null, null, true);
            // With true as the last argument the page is expected to report Total-Count, which
            // counts the one association this test posted on its own server.
            Assert.Equal(id, Assert.Single(page.Data).Id);
            Assert.Equal("1", page.Headers["Total-Count"]);
            Assert.Equal("0", page.Headers["RetriesInvoked"]);
            Assert.Equal("200", page.Headers["HttpStatusCodes"]);
            Assert.True(int.Parse(page.Headers["ElapsedMilliseconds"]) >= 0);

            api.DeleteStaffCohortAssociationById(id);
            // After the delete the id is expected to be unknown, which surfaces as a 404
            // ApiException.
            var gone = Assert.Throws<ApiException>(() => api.GetStaffCohortAssociationsById(id));
            Assert.Equal(404, gone.ErrorCode);
        }

        [Fact]
        public void RefusedCredentialsFailTheCallWithTheTokenEndpointsStatus()
        {
            var api = new StaffCohortAssociationsApi(Configure("wrong"));

            // No authenticate call was made, so the token endpoint's 401 is expected to surface
            // from this first list call as ApiException.ErrorCode.
            var refused = Assert.Throws<ApiException>(() => api.GetStaffCohortAssociations());
            Assert.Equal(401, refused.ErrorCode);
        }
    }
}
