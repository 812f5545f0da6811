/*
 * Runs FacebookApiHandler against a GraphApiServer on a free loopback port. The server's address
 * and token reach the handler through the environment variables set in the constructor. xUnit
 * builds and disposes a new instance for each test, so every test starts with a fresh server and
 * the correct token.
 */
using System.Net;
using System.Net.Sockets;
using GraphApi;
using Xunit;

namespace FacebookHttpLib.Tests
{
    // The only tests that set FACEBOOK_GRAPH_URL and FACEBOOK_ACCESS_TOKEN: one class, so they never run in parallel.
    public class ApiHandlerTests : IDisposable
    {
        private readonly GraphApiServer _server;

        public ApiHandlerTests()
        {
            // Port 0 makes the OS pick a free port. The probe is stopped so the server can bind
            // that port, which another process could take in between.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var url = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}";
            probe.Stop();
            Environment.SetEnvironmentVariable("FACEBOOK_GRAPH_URL", url);
            Environment.SetEnvironmentVariable("FACEBOOK_ACCESS_TOKEN", "local-token");
            _server = new GraphApiServer(url, "local-token");
        }

        public void Dispose()
        {
            _server.Dispose();
        }

        [Fact]
        public async Task PostRequestIsTrueOnlyWhenEverySendIsTaken()
        {
            var model = ModelTests.Model("Hi|@paragraph@|there");

            Assert.True(await new FacebookApiHandler().PostRequest(model));

            // The server still expects local-token, so each send from this new handler gets error
            // 190 and PostRequest returns false.
            Environment.SetEnvironmentVariable("FACEBOOK_ACCESS_TOKEN", "wrong-token");
            Assert.False(await new FacebookApiHandler().PostRequest(model));
        }

        [Fact]
        public void GetFacebookProfileReadsTheUserAndIsCompleteNeedsAPicture()
        {
            var handler = new FacebookApiHandler();

            var known = handler.GetFacebookProfile("1001");
            Assert.Equal(("Ada", "Lovelace", "female", 1), (known.FirstName, known.LastName, known.Gender, known.Timezone));
            Assert.True(known.IsComplete());

            var withoutPicture = handler.GetFacebookProfile("1002");
            Assert.Equal("Alan", withoutPicture.FirstName);
            Assert.False(withoutPicture.IsComplete());
        }
    }
}
