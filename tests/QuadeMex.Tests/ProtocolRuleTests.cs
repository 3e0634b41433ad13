/*
 * Holds two groups of tests: mapping rules of QuadeMexProfile that need no database, and rules
 * that use the app data folder. The stored group runs a ControllerSimulator and checks what a pass
 * reply carries for a permanent key and a temporary key. It then puts Relay between the app and
 * the controller to alter single replies and expects each altered exchange to fail with
 * ControllerException. Its last test saves two keys with points and history and checks the query
 * specifications against the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading.Tasks;
using ControllerSimulation;
using ControllerSubModule.Device;
using FourTwenty.Core.Data.Extensions;
using Microsoft.Extensions.Logging.Abstractions;
using QuadeMex.Data;
using QuadeMex.Entities;
using QuadeMex.Enums;
using QuadeMex.Exceptions;
using QuadeMex.Models;
using QuadeMex.Models.Controller;
using QuadeMex.Services;
using QuadeMex.Specifications;
using Xunit;

namespace QuadeMex.Tests
{
    public class ProtocolRuleTests
    {
        [Fact]
        public void Key_and_control_point_views_keep_the_key_dates_and_give_back_the_key_id()
        {
            var mapper = new AutoMapper.MapperConfiguration(c => c.AddProfile<QuadeMexProfile>()).CreateMapper();
            var key = new KeyMetadata { Id = 5, DateIssued = new DateTime(2024, 1, 2), ValidDue = new DateTime(2025, 3, 4) };

            // Mapping a ControlPoint to its view takes the issue and due dates from the point's
            // KeyInfo.
            var vm = mapper.Map<ControlPointVm>(new ControlPoint { Id = 9, SerialNumber = 3001, KeyInfo = key });
            // Mapping the view back to an entity fills KeyMetadataId from the view's
            // KeyMetadata.Id.
            var back = mapper.Map<ControlPoint>(new ControlPointVm { KeyMetadata = new KeyMetadata { Id = 5 } });

            Assert.Equal((key.DateIssued, key.ValidDue, key), (vm.IssuedDate, vm.ValidDate, vm.KeyMetadata));
            Assert.Equal(5, back.KeyMetadataId);
            // A renewed key is saved from its view: its issue date must survive the round trip.
            Assert.Equal(key.DateIssued, mapper.Map<KeyMetadata>(mapper.Map<KeyVm>(key)).DateIssued);
        }
    }

    [Collection("app data")]
    public class StoredProtocolRuleTests
    {
        // Passes the packets between the app and the controller, changing each controller reply with damage.
        private static int Relay(int controllerPort, Func<byte[], byte[]> damage)
        {
            // Port 0 lets the system pick a free loopback port, which is read back from
            // LocalEndpoint on return.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // The relay runs in the background and serves one app connection; the listener stops
            // in finally, so no second connection is accepted.
            _ = Task.Run(async () =>
            {
                try
                {
                    using var app = await listener.AcceptTcpClientAsync();
                    using var controller = new TcpClient();
                    await controller.ConnectAsync(IPAddress.Loopback, controllerPort);
                    // One 48-byte buffer carries both directions; the damage function gets the
                    // controller's reply in it.
                    var (toApp, toController, packet) = (app.GetStream(), controller.GetStream(), new byte[48]);
                    // reply starts as the buffer itself so the loop is entered; once damage
                    // returns a reply of another length, the loop ends after forwarding it and
                    // both connections close.
                    for (var reply = packet; reply.Length == 48;)
                    {
                        await toApp.ReadExactlyAsync(packet);
                        await toController.WriteAsync(packet);
                        await toController.ReadExactlyAsync(packet);
                        await toApp.WriteAsync(reply = damage(packet));
                    }
                }
                catch (Exception) { }
                finally { listener.Stop(); }
            });
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        [Fact]
        public async Task Pass_reply_gives_schedule_or_next_temporary_key_and_damaged_replies_are_refused()
        {
            new AppData();
            var (key1, key2) = (RandomNumberGenerator.GetBytes(32), RandomNumberGenerator.GetBytes(32));
            var encryption = new EncryptionService(null, null);
            await encryption.SetPrivateKeys("1_enKey", key1, key2);
            using var controller = new ControllerSimulator(3001, key1, key2);
            var port = controller.Start();
            // permanent is id 1001 with key type 1 and temporary is id 1003 with type 2; next is
            // the key the controller hands back for the temporary one.
            byte[] permanent = { 0, 0, 3, 233, 0, 1 }, temporary = { 0, 0, 3, 235, 0, 2 }, next = { 9, 8, 7, 6, 5, 2 };
            controller.AddKey(permanent, PassStatus.Granted, new Schedule
            {
                Days = new[] { DayOfWeek.Monday, DayOfWeek.Friday }, FirstFrom = TimeSpan.FromHours(8), FirstTo = TimeSpan.FromHours(12),
                SecondFrom = TimeSpan.FromHours(13), SecondTo = TimeSpan.FromHours(17),
            });
            controller.AddKey(temporary, PassStatus.Granted, nextKey: next);
            var service = new ControllerTcpService(encryption, NullLoggerFactory.Instance);
            Task<PassResponseModel> Pass(byte[] key, int to) => service.PassRequest(new ControllerPacket<PassRequestModel>(
                new PassRequestModel { Prefix = "1_enKey", Key = key }, "127.0.0.1", to, 3001, false) { Sender = 77 });

            var schedule = await Pass(permanent, port);
            var renewed = await Pass(temporary, port);

            // The permanent key's reply carries its schedule and no key; the temporary key's reply
            // carries the next key and no schedules.
            Assert.Null(schedule.Key);
            Assert.Equal(new[] { DayOfWeek.Monday, DayOfWeek.Friday }, schedule.Schedules.Select(s => s.Day));
            var day = schedule.Schedules.First();
            Assert.Equal((8, 12, 13, 17), (day.FirstPeriodFrom.Value.Hours, day.FirstPeriodTo.Value.Hours, day.SecondPeriodFrom.Value.Hours, day.SecondPeriodTo.Value.Hours));
            Assert.Equal(KeyStatus.EntryGranted, renewed.Status);
            Assert.Equal(next, renewed.Key);
            Assert.Null(renewed.Schedules);

            // The test treats byte 12 of a reply as its command code.
            const byte keyIndexReply = (byte)ControllerCommands.RequestEncodeKeyIndex, passReply = (byte)ControllerCommands.PassRequest;
            // The key-index reply keeps its 48 bytes but byte 13 becomes 0; the failure must come
            // as a ControllerException wrapping an EncryptionServiceException.
            var noIndex = await Assert.ThrowsAsync<ControllerException>(() => Pass(permanent, Relay(port, p => p[12] == keyIndexReply ? p.Take(13).Append((byte)0).Concat(p.Skip(14)).ToArray() : p)));
            Assert.IsType<EncryptionServiceException>(noIndex.InnerException);
            // The pass reply is relabeled as a key-index reply.
            await Assert.ThrowsAsync<ControllerException>(() => Pass(permanent, Relay(port, p => p[12] == passReply ? p.Select((b, i) => i == 12 ? keyIndexReply : b).ToArray() : p)));
            // The pass reply is cut to 47 bytes, after which the relay stops and closes the
            // connection.
            await Assert.ThrowsAsync<ControllerException>(() => Pass(permanent, Relay(port, p => p[12] == passReply ? p.Take(47).ToArray() : p)));
        }

        [Fact]
        public async Task Specifications_filter_points_keys_and_a_door_history_page()
        {
            var data = new AppData();
            var start = new DateTime(2024, 5, 1);
            var office = new KeyMetadata { KeyName = "Office", RawSelteZo = 11, Key = new byte[6], SelteZoPassword = "p", CloudUrl = "u" };
            var store = new KeyMetadata { KeyName = "Store", RawSelteZo = 22, Key = new byte[6], SelteZoPassword = "p", CloudUrl = "u" };
            // Gate has three history records on days 0, 1 and 2 with statuses cast from 0, 1 and
            // 2; Hall has one record on day 9, and Dock, under the other key, shares Gate's serial
            // 100.
            var gate = new ControlPoint { Name = "Gate", SerialNumber = 100, History = Enumerable.Range(0, 3).Select(i => new UsedHistoryRecord { Date = start.AddDays(i), Status = (DeviceStatus)i }).ToList() };
            office.ControlPoints = new List<ControlPoint> { gate, new ControlPoint { Name = "Hall", SerialNumber = 200, History = new List<UsedHistoryRecord> { new UsedHistoryRecord { Date = start.AddDays(9) } } } };
            store.ControlPoints = new List<ControlPoint> { new ControlPoint { Name = "Dock", SerialNumber = 100 } };
            await using (var context = data.Factory.CreateDbContext())
            {
                context.KeysMetadata.AddRange(office, store);
                // Saving fills the generated ids of office, store and gate, which the
                // specifications below use.
                await context.SaveChangesAsync();
            }

            // Each query opens its own context, so results are read from the database rather than
            // from tracked objects.
            List<T> Query<T>(Func<DataDbContext, IQueryable<T>> query)
            {
                using var context = data.Factory.CreateDbContext();
                return query(context).ToList();
            }
            // Takes the latest two records by date, newest first: days 2 and 1.
            var latestTwo = Query(c => c.UsedHistoryRecords.ApplySpecification(new HistoryForDeviceSpecification(gate.Id, take: 2, latest: true)));
            var all = Query(c => c.UsedHistoryRecords.ApplySpecification(new HistoryForDeviceSpecification(gate.Id)));
            var ofOffice = Query(c => c.ControlPoints.ApplySpecification(new SpecificPointSpecification(office.Id)).Select(p => p.Name));
            // Serial 100 matches across keys: Gate under Office and Dock under Store.
            var serial100 = Query(c => c.ControlPoints.ApplySpecification(new SerialPointSpecification(100)).Select(p => p.Name));
            var storeKey = Query(c => c.KeysMetadata.ApplySpecification(new KeyMetadataRawKeySpecification(22))).Single();

            Assert.Equal(new[] { start.AddDays(2), start.AddDays(1) }, latestTwo.Select(r => r.Date));
            Assert.Equal(3, all.Count);
            Assert.All(all, r => Assert.Equal(gate.Id, r.ControlPointId));
            Assert.Equal(new[] { "Gate", "Hall" }, ofOffice.OrderBy(n => n));
            Assert.Equal(new[] { "Dock", "Gate" }, serial100.OrderBy(n => n));
            Assert.Equal("Store", storeKey.KeyName);
            // With this specification, the Office key comes back with its two points loaded.
            Assert.Equal(2, Query(c => c.KeysMetadata.ApplySpecification(new KeyMetadataWithCountSpecification())).Single(k => k.Id == office.Id).ControlPoints.Count);
            // Loads each point's KeyInfo, so Gate's key name can be read.
            Assert.Equal("Office", Query(c => c.ControlPoints.ApplySpecification(new IncludeControlPointSpecification())).Single(p => p.Id == gate.Id).KeyInfo.KeyName);
        }
    }
}
