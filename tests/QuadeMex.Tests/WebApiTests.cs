/*
 * Runs WebApiManager over HTTP against an in-process ApiServer. One test signs a key in with its
 * password and lists its control points. The other test checks and activates an air key through a
 * host redirect. Each test starts its own server and disposes of it at the end.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ControllerSubModule.Models;
using Microsoft.Extensions.Logging.Abstractions;
using QuadeMex.Services;
using WebApiServer;
using XamBasePacket.Services.Api;
using Xunit;

namespace QuadeMex.Tests
{
    public class WebApiTests
    {
        [Fact]
        public async Task Key_signs_in_and_gets_its_control_points_only_with_its_password()
        {
            using var server = new ApiServer();
            server.Start();
            // Registers key 1001 with password "pass", key value 77 and port 5000, and these are
            // the values the asserts below expect.
            KeyFileMaker.Make(server.Store, server.BaseUrl, "Office", 1001, "pass", 77, 5000,
                new[] { new ControlPointDto { Serial = 3001, Name = "Entrance" } });
            var manager = new WebApiManager(new SelteZoApiService(new HttpClientProvider()), NullLogger.Instance);

            // This call passes the base URL with a trailing slash and the wrong-password call
            // passes it without one.
            var signIn = await manager.SelteZoSignIn(1001, "pass", server.BaseUrl + "/");
            // The token from the successful sign-in authorizes the control-point request for id
            // "1001".
            var points = await manager.GetControlPoints(server.BaseUrl, signIn.Content.Data.Token, "1001");
            var wrong = await manager.SelteZoSignIn(1001, "other", server.BaseUrl);

            Assert.True(signIn.Content.Status);
            Assert.Equal(5000, signIn.Content.Data.Settings.Port);
            Assert.Equal(77u, signIn.Content.Data.Key.Value);
            Assert.Equal(3001, points.Content.ControlPoints.Single().Serial);
            Assert.False(wrong.Content.Status);
            Assert.Equal(ErrorCodes.WrongPassword, wrong.Content.Error);
        }

        [Fact]
        public async Task Air_key_is_checked_and_activated_once_at_the_redirected_host()
        {
            using var server = new ApiServer();
            server.Start();
            server.Store.AirKeys.Add(new AirKeyRecord { Serial = 42, Key = new byte[] { 1, 2, 3, 4, 5, 6 } });
            // Maps the air-key host to the local server's base URL, so the manager's calls reach
            // the server's store.
            HttpClientProvider.HostRedirects["airkeys.example"] = new System.Uri(server.BaseUrl);
            var manager = new WebApiManager(new SelteZoApiService(new HttpClientProvider()), NullLogger.Instance);

            var check = await manager.CheckAirKey(42, CancellationToken.None);
            var activate = await manager.ActivateAirKey(42, CancellationToken.None);
            // A check made after activation reports false, so a key can be activated only once.
            var again = await manager.CheckAirKey(42, CancellationToken.None);

            Assert.True(check.Content.KeyStatus);
            Assert.True(activate.Content.Status);
            Assert.False(again.Content.KeyStatus);
        }
    }
}
