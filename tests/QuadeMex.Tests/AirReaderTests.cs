/*
 * Checks air keys and air readers through the app's own AirKeysManager and BluetoothManager. A QR
 * text is parsed, stored and then refused the second time. A simulated reader is found by a short
 * scan, initialized with a 30-byte key and asked to open by the id of a stored reader record tied
 * to a stored air key, so whether the door opens depends on which key the reader was initialized
 * with. Both tests build a fresh AppData, so they sit in the non-parallel "app data" collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using AirReaderSimulation;
using Microsoft.Extensions.Logging.Abstractions;
using Plugin.BLE.Abstractions.Contracts;
using QuadeMex.Enums.AirKeys;
using QuadeMex.Interfaces.AirKeys;
using QuadeMex.Models.AirKeys;
using QuadeMex.Models.Beacons;
using QuadeMex.Repositories;
using QuadeMex.Services;
using QuadeMex.Services.AirKeys;
using XamBasePacket.Services.Storage;
using Xunit;

namespace QuadeMex.Tests
{
    [Collection("app data")]
    public class AirReaderTests
    {
        /// <summary>
        /// A beacon service that never ranges or raises events; BluetoothManager needs one, and
        /// this one keeps beacons out of the reader test.
        /// </summary>
        private sealed class NoBeacons : IMacsBeaconService
        {
            public event EventHandler<MacsBeaconEventArgs> BeaconsDetected { add { } remove { } }
            public bool IsRanging => false;
            public Task StartMonitoring() => Task.CompletedTask;
            public Task StopMonitoring() => Task.CompletedTask;
            public ValueTask StartScreenStateDetection() => default;
            public ValueTask StopScreenDetection() => default;
            public void BeaconHandled() { }
        }

        [Fact]
        public async Task Scanned_air_key_is_parsed_saved_and_then_refused_as_duplicate()
        {
            var data = new AppData();
            var keys = new AirKeysManager(data.Factory, data.Mapper);
            // The key field is 30 zero bytes in hex with each "00" turned into "5A", so it decodes
            // to 30 bytes of 0x5A, which matches the length asserted next.
            var qr = "{\"serial\":7001,\"key\":\"" + Convert.ToHexString(new byte[30]).Replace("00", "5A") + "\",\"wiegand26\":\"123,45678\",\"wiegand34\":\"0012345678\",\"dttm\":1700000000}";
            var key = await keys.ParseAndValidateAirKey(qr);
            Assert.Equal((7001u, 30, "123,45678"), (key.Serial, key.Key.Length, key.Wiegand26));
            key.Name = "Office";
            Assert.True((await keys.SaveAirKey(key)).Id > 0);
            // Parsing the same QR text again must throw now that the key is stored.
            await Assert.ThrowsAsync<QuadeMex.Exceptions.AirKeyException>(async () => await keys.ParseAndValidateAirKey(qr));
        }

        [Fact]
        public async Task Reader_is_found_initialized_and_opens_for_its_key_only()
        {
            var data = new AppData();
            var reader = new SimulatedAirReader(0x00A1B2C3, modes: ReaderModes.Screen | ReaderModes.AppButton) { DisplayName = "Front door" };
            // Registered before the scan; the finally block unregisters it even when an assert
            // fails.
            reader.Register();
            try
            {
                var settings = new AppSettingsService(new StorageService(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json")), new SecureStorageService());
                var ble = new BluetoothManager(new NoBeacons(), NullLoggerFactory.Instance, data.Factory, new HistoryRepo(data.Factory), settings);
                var keys = new AirKeysManager(data.Factory, data.Mapper);

                var found = new List<IDevice>();
                ble.DeviceDiscovered += (_, e) => found.Add(e.Device);
                // The token cancels after 300 ms, which bounds the scan; exactly one found device
                // must carry the reader's id.
                await ble.StartBleScanning(new CancellationTokenSource(300).Token);
                var device = Assert.Single(found, d => d.Id == reader.Id);

                var key = RandomNumberGenerator.GetBytes(30);
                var init = await ble.InitializeReader(device, key);
                Assert.Equal(0x00A1B2C3, init.Serial);
                Assert.Equal(OpenByMode.Screen | OpenByMode.AppButton, init.Modes);
                Assert.Equal("Front door", init.Name);
                Assert.True(reader.IsInitialized);

                // Saves an air key with key bytes k and a reader record that points at it, and
                // returns the reader record's id, which Open takes.
                async Task<int> SaveReader(byte[] k, uint serial)
                {
                    var vm = await keys.SaveAirKey(new AirKeyVm { Name = "Key " + serial, Serial = serial, Key = k, Wiegand26 = "1", Wiegand34 = "2" });
                    return (await keys.SaveAirReader(new AirReaderVm
                    {
                        Name = init.Name, DeviceSerial = init.Serial, DeviceId = init.Id, AllowedModes = init.Modes,
                        CurrentModes = OpenByMode.AppButton, AirKeyMetadataId = vm.Id,
                    })).Id;
                }

                Assert.Equal(BleCommandResult.Success, await ble.Open(await SaveReader(key, 1), OpenByMode.AppButton, CancellationToken.None));
                Assert.True(reader.Log[^1].DoorOpened);
                // A second record for the same device carries a random key that the reader was not
                // initialized with, so the reader answers UnknownKey and logs no door opening.
                Assert.Equal(BleCommandResult.UnknownKey, await ble.Open(await SaveReader(RandomNumberGenerator.GetBytes(30), 2), OpenByMode.AppButton, CancellationToken.None));
                Assert.Equal(("OpenByAppButton", "UnknownKey", false), (reader.Log[^1].Command, reader.Log[^1].Result, reader.Log[^1].DoorOpened));
            }
            finally
            {
                reader.Unregister();
            }
        }
    }
}
