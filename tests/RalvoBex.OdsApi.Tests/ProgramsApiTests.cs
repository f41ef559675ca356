/*
 * Runs the ProgramsApi client end to end against a StateApiHost created for each test-class
 * instance, which the constructor starts and Dispose stops. GetToken posts a client-credentials
 * grant with the same key and secret the host was built with, and the test passes the returned
 * access token to the client's Configuration. The test then creates a program, follows its
 * Location header to read it back and list it, and deletes it.
 */
using System;
using RalvoBex.OdsApi.Api;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;
using RestSharp;
using StateApiServer;
using Xunit;

namespace RalvoBex.OdsApi.Tests
{
    public class ProgramsApiTests : IDisposable
    {
        private readonly StateApiHost server = new StateApiHost("127.0.0.1", 0, "odskey", "odssecret");

        public ProgramsApiTests()
        {
            server.Start();
        }

        public void Dispose()
        {
            server.Stop();
        }

        private string GetToken()
        {
            var request = new RestRequest("/oauth/token", Method.POST);
            request.AddParameter("grant_type", "client_credentials");
            request.AddParameter("client_id", "odskey");
            request.AddParameter("client_secret", "odssecret");
            var response = new RestClient(server.BaseUrl).Execute<TokenReply>(request);
            return response.Data.access_token;
        }

        private class TokenReply
        {
            public string access_token { get; set; }
        }

        [Fact]
        public void PostedProgramIsReadBackByItsLocationAndDeleted()
        {
            var api = new ProgramsApi(new Configuration { BasePath = server.BaseUrl + "/data/v3", AccessToken = GetToken() });

            ApiResponse<object> posted = api.PostProgramWithHttpInfo(new RalvoBexProgram());
            Assert.Equal(201, posted.StatusCode);
            string location = posted.Headers["Location"];
            Assert.StartsWith(server.BaseUrl + "/data/v3/ralvobex/programs/", location);
            // The id is the text after the last slash, so a Location ending in "/programs/abc"
            // gives "abc".
            string id = location.Substring(location.LastIndexOf('/') + 1);

            Assert.Equal(200, api.GetProgramsByIdWithHttpInfo(id).StatusCode);
            // Exactly one program must be listed, so the host cannot hold programs from earlier
            // tests.
            Assert.Single(api.GetPrograms());

            api.DeleteProgramById(id);
            // After the delete, the by-id read throws ApiException instead of returning, and its
            // ErrorCode carries the HTTP status.
            var gone = Assert.Throws<ApiException>(() => api.GetProgramsById(id));
            Assert.Equal(404, gone.ErrorCode);
        }
    }
}
