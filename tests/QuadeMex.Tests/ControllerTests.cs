/*
 * Runs a ControllerSimulator for serial 3001 with a random key pair and stores the same pair under
 * the prefix "1_enKey" that each pass request names. ControllerTcpService then drives it: login
 * returns the serial, each pass request is answered per the simulator's key list, and once the
 * simulator is stopped, login throws ControllerException.
 */
using System;
using System.Security.Cryptography;
using System.Threading.Tasks;
using ControllerSimulation;
using ControllerSubModule.Device;
using Microsoft.Extensions.Logging.Abstractions;
using QuadeMex.Enums;
using QuadeMex.Models.Controller;
using QuadeMex.Services;
using Xunit;

namespace QuadeMex.Tests
{
    [Collection("app data")]
    public class ControllerTests
    {
        [Fact]
        public async Task Controller_logs_in_and_answers_the_pass_request_per_its_key_list()
        {
            // Built only so the test gets a fresh data folder; the object itself is not used.
            new AppData();
            var key1 = RandomNumberGenerator.GetBytes(32);
            var key2 = RandomNumberGenerator.GetBytes(32);
            var encryption = new EncryptionService(null, null);
            await encryption.SetPrivateKeys("1_enKey", key1, key2);
            using var controller = new ControllerSimulator(3001, key1, key2);
            var port = controller.Start();
            // Six key bytes as KeyFileMaker builds them: id 1001 big-endian (3 × 256 + 233), then
            // 0 and key type 1. The denied key is id 1002, and the key with id 1 is not on the
            // list.
            var granted = new byte[] { 0, 0, 3, 233, 0, 1 };
            var denied = new byte[] { 0, 0, 3, 234, 0, 1 };
            controller.AddKey(granted, PassStatus.Granted);
            controller.AddKey(denied, PassStatus.Denied);
            var service = new ControllerTcpService(encryption, NullLoggerFactory.Instance);

            async Task<KeyStatus> Pass(byte[] key) => (await service.PassRequest(new ControllerPacket<PassRequestModel>(
                new PassRequestModel { Prefix = "1_enKey", Key = key }, "127.0.0.1", port, 3001, false) { Sender = 77 })).Status;

            Assert.Equal(3001u, await service.Login(new ControllerPacket("127.0.0.1", port, 3001, false)));
            Assert.Equal(KeyStatus.EntryGranted, await Pass(granted));
            Assert.Equal(KeyStatus.AccessDenied, await Pass(denied));
            Assert.Equal(KeyStatus.UnknownKeyId, await Pass(new byte[] { 0, 0, 0, 1, 0, 1 }));
            controller.Stop();
            await Assert.ThrowsAsync<ControllerException>(() => service.Login(new ControllerPacket("127.0.0.1", port, 3001, false)));
        }
    }
}
