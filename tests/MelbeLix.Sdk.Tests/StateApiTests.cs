/*
 * Runs the state API server as a separate process for the life of one test class and drives the
 * generated clients against it over loopback. The fixture picks a free port, finds the newest
 * built server executable above the test output folder, starts it, and waits for its first output
 * line before any configuration is handed out. xunit creates the fixture once and shares it among
 * the class's tests, so records posted by one test stay visible to the others until the class
 * ends.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using Xunit;

namespace MelbeLix.Sdk.Tests
{
    /// <summary>
    /// Starts the state API stand-in (stubs/StateApiServer) on a free loopback port for the tests
    /// of this class, and stops it after them.
    /// </summary>
    public sealed class StateApiServerFixture : IDisposable
    {
        public const string ClientKey = "testkey";
        public const string ClientSecret = "testsecret";

        private readonly Process process;

        public string BaseUrl { get; private set; }

        public StateApiServerFixture()
        {
            // Binding to port 0 lets the operating system pick a free port, and the listener is
            // stopped right away so that the server process can bind the same number.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint) probe.LocalEndpoint).Port;
            probe.Stop();

            string exe = FindServerExe();
            string arguments = "127.0.0.1 " + port + " " + ClientKey + " " + ClientSecret;
            // Under Mono the executable is run through the mono launcher with its path in quotes,
            // so a path with spaces stays one argument; elsewhere it is started directly.
            bool onMono = Type.GetType("Mono.Runtime") != null;
            process = Process.Start(new ProcessStartInfo
            {
                FileName = onMono ? "mono" : exe,
                Arguments = onMono ? "\"" + exe + "\" " + arguments : arguments,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            // The server writes one line once it listens.
            string line = process.StandardOutput.ReadLine();
            // ReadLine blocks until the server writes a line and returns null if its output closes
            // first, for example when it exits at once; a null, or a line without "listening",
            // aborts the fixture.
            if (line == null || !line.Contains("listening"))
                throw new InvalidOperationException("State API stand-in did not start: " + line);
            BaseUrl = "http://127.0.0.1:" + port;
        }

        private static string FindServerExe()
        {
            // Walks up from the test output directory one parent at a time until a folder holding
            // stubs/StateApiServer/bin is found; reaching the root without one raises
            // FileNotFoundException.
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            for (; dir != null; dir = dir.Parent)
            {
                var bin = new DirectoryInfo(Path.Combine(dir.FullName, "stubs", "StateApiServer", "bin"));
                // All subfolders of bin are searched and the most recently written
                // StateApiServer.exe wins, so when both a Debug and a Release build exist the
                // newer one runs; a bin with no such file makes First throw.
                if (bin.Exists)
                    return bin.GetFiles("StateApiServer.exe", SearchOption.AllDirectories)
                        .OrderByDescending(f => f.LastWriteTimeUtc).First().FullName;
            }
            throw new FileNotFoundException("stubs/StateApiServer/bin/**/StateApiServer.exe");
        }

        /// <summary>
        /// A Configuration built as 015 builds it (ralvobex_ne_configuration.GetOpenAPIConfiguration):
        /// token retriever with the OAuth url, key and secret, then the base path, then authenticate.
        /// </summary>
        public Configuration NewConfiguration(string secret = ClientSecret)
        {
            var config = new Configuration();
            var tokenRetriever = new TokenRetriever(BaseUrl + "/oauth/token", ClientKey, secret);
            config.SetCredentials(tokenRetriever);
            config.BasePath = BaseUrl + "/data/v3";
            config.ApiClient.authenticate();
            return config;
        }

        public void Dispose()
        {
            // The server does not stop by itself, so it is killed if it is still running, and its
            // process handle is released either way.
            if (!process.HasExited)
                process.Kill();
            process.Dispose();
        }
    }

    public class StateApiTests : IClassFixture<StateApiServerFixture>
    {
        private readonly StateApiServerFixture server;

        public StateApiTests(StateApiServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void PostedResourceIsReadBackAndDeleted()
        {
            // Each test gets a fresh, already authenticated Configuration, while the server and
            // its data are shared by the whole class.
            var api = new StudentContactAssociationsApi(server.NewConfiguration());
            // Built as ralvobex_ne.SendOneStudentContactAssociations builds it.
            var association = new RalvoBexStudentContactAssociation(
                new Guid().ToString(),
                new RalvoBexContactReference("1234-56"),
                new RalvoBexStudentReference("S-1001"),
                1, null, null, true, false, true,
                "uri://education.ne.gov/RelationDescriptor#Other");

            ApiResponse<object> posted = api.PostStudentContactAssociationWithHttpInfo(association);
            Assert.Equal(201, posted.StatusCode);
            // The id is taken from the Location header, and the read is expected to carry that
            // same id along with the references and flags that were posted.
            string id = posted.Headers["Location"].Split('/').Last();

            RalvoBexStudentContactAssociation read = api.GetStudentContactAssociationsById(id);
            Assert.Equal(id, read.Id);
            Assert.Equal("S-1001", read.StudentReference.StudentUniqueId);
            Assert.Equal("1234-56", read.ContactReference.ContactUniqueId);
            Assert.Equal(1, read.ContactPriority);
            Assert.True(read.LegalGuardian);
            Assert.False(read.LivesWith);

            // A Total-Count of "1" holds only as long as no other test in this class posts an
            // association for student "S-1001".
            var found = api.GetStudentContactAssociationsWithHttpInfo(0, 25, studentUniqueId: "S-1001", totalCount: true);
            Assert.Equal(id, Assert.Single(found.Data).Id);
            Assert.Equal("1", found.Headers["Total-Count"]);

            ApiResponse<object> deleted = api.DeleteStudentContactAssociationByIdWithHttpInfo(id);
            // A successful delete is expected to answer 204, and the student filter is then
            // expected to find nothing.
            Assert.Equal(204, deleted.StatusCode);
            Assert.Empty(api.GetStudentContactAssociations(studentUniqueId: "S-1001"));
        }

        [Fact]
        public void ResponsesCarryTheCallHeadersThePagingLoopsParse()
        {
            // 015's paging loops (e.g. ralvobex_ne.54) take Headers as a Dictionary and Int32.Parse
            // ElapsedMilliseconds and RetriesInvoked on every page.
            var api = new SessionsApi(server.NewConfiguration());
            api.PostSessionWithHttpInfo(new RalvoBexSession(sessionName: "Fall", totalInstructionalDays: 90, id: new Guid().ToString()));

            var page = api.GetSessionsWithHttpInfo(0, 25, totalCount: true);
            System.Collections.Generic.Dictionary<string, string> headers = page.Headers;
            // Single requires this to be the only session on the shared server, so no other test
            // in the class may post a session.
            Assert.Equal("Fall", Assert.Single(page.Data).SessionName);
            Assert.True(int.Parse(headers["ElapsedMilliseconds"]) >= 0);
            Assert.Equal(0, int.Parse(headers["RetriesInvoked"]));
            Assert.Equal("200", headers["HttpStatusCodes"]);
        }

        [Fact]
        public void ErrorStatusesBecomeApiExceptions()
        {
            var api = new StudentContactAssociationsApi(server.NewConfiguration());
            // The "N" format gives a new 32-digit id without hyphens that the server has never
            // issued, so the read must fail with 404, and the message must name the client method
            // that made the call.
            var notFound = Assert.Throws<ApiException>(() => api.GetStudentContactAssociationsById(Guid.NewGuid().ToString("N")));
            Assert.Equal(404, notFound.ErrorCode);
            Assert.Contains("GetStudentContactAssociationsById", notFound.Message);

            // NewConfiguration calls authenticate, so with a wrong secret the failure is raised
            // inside it, before any API object exists.
            var refused = Assert.Throws<ApiException>(() => server.NewConfiguration("wrong secret"));
            Assert.Equal(401, refused.ErrorCode);
        }
    }
}
