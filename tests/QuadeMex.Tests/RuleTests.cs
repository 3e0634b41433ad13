/*
 * RuleTests cover rules that need no database: JSON converters, page converters and mapping a DTO
 * onto a stored entity. StoredDataRuleTests each use a fresh AppData and cover importing damaged
 * key files, trimming a door's history and keeping app settings between service instances.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using ControllerSubModule.Helpers;
using ControllerSubModule.Models;
using ControllerSubModule.Models.Macs;
using QuadeMex.Converters;
using QuadeMex.Entities;
using QuadeMex.Enums;
using QuadeMex.Exceptions;
using QuadeMex.Repositories;
using QuadeMex.Resources;
using QuadeMex.Services;
using Xunit;

namespace QuadeMex.Tests
{
    public class RuleTests
    {
        [Fact]
        public void Json_converters_read_the_api_forms_and_fall_back_on_bad_text()
        {
            // The property names are the API's own; an unreadable time such as "later" gives
            // TimeSpan.Zero instead of an exception.
            var day = JsonSerializer.Deserialize<ScheduleDto>(
                "{\"day\":1,\"time_from_preiod_1\":\"08:30:00\",\"time_to_preiod_1\":\"later\"}");
            // The flag arrives as the number 1, becomes true, and is written back as 1, not as
            // true.
            var point = JsonSerializer.Deserialize<ControlPointDto>("{\"serial\":5,\"is_protocol_485\":1}");
            // Amount text with a thousands separator reads as 1234.50; text that is not a number
            // gives 0.
            var ota = JsonSerializer.Deserialize<OtaDto>("{\"update\":\"1,234.50\"}");
            var badOta = JsonSerializer.Deserialize<OtaDto>("{\"update\":\"new\"}");

            Assert.Equal(new TimeSpan(8, 30, 0), day.FirstPeriodFrom);
            Assert.Equal(TimeSpan.Zero, day.FirstPeriodTo);
            Assert.True(point.IsProtocol485);
            Assert.Contains("\"is_protocol_485\":1", JsonSerializer.Serialize(point));
            Assert.Equal(1234.50m, ota.Update);
            Assert.Equal(0m, badOta.Update);
            // The hex round trip keeps the leading zero byte and the length of 3.
            Assert.Equal(new byte[] { 0, 0xAB, 0x10 }, HexFormatHelper.DecodeFromHex(HexFormatHelper.EncodeToHex(new byte[] { 0, 0xAB, 0x10 })));
        }

        [Fact]
        public void Status_and_week_day_converters_give_the_page_texts()
        {
            var status = new StatusToStringConverter();
            var day = new WeekDayToTextConverter();

            // Known statuses give their resource text in upper case; Unknown gives the general
            // error text and Warning an empty string.
            Assert.Equal(AppResource.DeviceStatus_AccessGranted.ToUpperInvariant(), status.Convert(DeviceStatus.AccessGranted, null, null, CultureInfo.InvariantCulture));
            Assert.Equal(ErrorResource.UnknownError.ToUpperInvariant(), status.Convert(DeviceStatus.Unknown, null, null, CultureInfo.InvariantCulture));
            Assert.Equal("", status.Convert(DeviceStatus.Warning, null, null, CultureInfo.InvariantCulture));
            Assert.Contains(AppResource.Sunday.ToUpperInvariant(), (string)day.Convert(DayOfWeek.Sunday, null, null, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
            // A null value gives Monday's text.
            Assert.Equal(AppResource.Monday.ToUpperInvariant(), day.Convert(null, null, null, CultureInfo.InvariantCulture));
        }

        [Fact]
        public void Control_point_from_the_api_updates_a_stored_one_and_keeps_its_ids()
        {
            var mapper = new AutoMapper.MapperConfiguration(c => c.AddProfile<QuadeMexProfile>()).CreateMapper();
            var stored = new ControlPoint { Id = 4, KeyMetadataId = 2, SerialNumber = 7, Name = "Old" };

            // Maps onto the existing object: Id and KeyMetadataId keep their values, while name,
            // alarm location and the 485 flag are overwritten.
            mapper.Map(new ControlPointDto { Serial = 7, Name = "Gate", AlarmLocation = 1, IsProtocol485 = true }, stored);

            Assert.Equal((4, 2, "Gate", 1, true), (stored.Id, stored.KeyMetadataId, stored.Name, stored.AlarmLocation, stored.IsProtocol485));
        }
    }

    [Collection("app data")]
    public class StoredDataRuleTests
    {
        [Fact]
        public async Task Damaged_or_incomplete_key_file_is_refused_and_nothing_is_stored()
        {
            var data = new AppData();
            var service = new EncryptionService(data.Mapper, data.Factory);
            // A well-formed container without CloudUrl, encrypted with the app's file key and
            // vector, so decryption succeeds and the missing cloud address is what fails.
            var noCloud = service.Encrypt(Encoding.UTF8.GetBytes("{\"EncryptionKeys\":{\"Key1\":\"AQ==\",\"Key2\":\"AQ==\"},\"SelteZo\":\"AQ==\"}"),
                Constants.Constants.SelteZoEncryptionKey, Constants.Constants.SelteZoVector);

            // Four bytes are not a valid container; the test expects a JsonException or a subtype
            // of it.
            await Assert.ThrowsAnyAsync<JsonException>(() => service.DecryptSelteZoFile(new byte[] { 1, 2, 3, 4 }));
            var error = await Assert.ThrowsAsync<EncryptionServiceException>(() => service.DecryptSelteZoFile(noCloud));

            Assert.Equal(ErrorResource.CloudCredentialsNotFound, error.Message);
            await using var context = data.Factory.CreateDbContext();
            // Neither failed import leaves a key record behind.
            Assert.False(context.KeysMetadata.Any());
        }

        [Fact]
        public async Task Door_history_keeps_the_last_ten_records_newest_first()
        {
            var data = new AppData();
            await using (var context = data.Factory.CreateDbContext())
            {
                // In the fresh database this point is the first row, so its id is expected to be
                // 1, the id the records below use.
                context.KeysMetadata.Add(new KeyMetadata { KeyName = "K", Key = new byte[6], SelteZoPassword = "p", CloudUrl = "u", ControlPoints = new System.Collections.Generic.List<ControlPoint> { new ControlPoint { Name = "D", SerialNumber = 1 } } });
                await context.SaveChangesAsync();
            }
            var repo = new HistoryRepo(data.Factory);

            // Twelve records go to point 1, the last of them denied, and one goes to point 99,
            // which does not exist.
            for (var i = 0; i < 12; i++) await repo.AddRecord(1, i == 11 ? DeviceStatus.AccessDenied : DeviceStatus.AccessGranted);
            await repo.AddRecord(99, DeviceStatus.AccessGranted);

            // Only ten of the twelve remain, newest first, so the denied record leads.
            var records = await repo.GetRecords(1);
            Assert.Equal(10, records.Count);
            Assert.Equal(DeviceStatus.AccessDenied, records[0].Status);
            Assert.Empty(await repo.GetRecords(99));
            // The table itself holds ten rows for the point, so older records are deleted rather
            // than just left out of the query.
            await using (var context = data.Factory.CreateDbContext())
                Assert.Equal(10, context.UsedHistoryRecords.Count(r => r.ControlPointId == 1));
        }

        [Fact]
        public void App_settings_start_off_and_are_kept_for_the_next_start()
        {
            // AppData is built only for its fresh data folder, where the settings start from their
            // defaults.
            new AppData();
            var first = new AppSettingsService(new XamBasePacket.Services.Storage.StorageService(), new XamBasePacket.Services.Storage.SecureStorageService());
            Assert.Equal((false, false, 3.0, 20000L), (first.IsVibroConfirmation, first.IsAudioConfirmation, first.RangingOpenDistance, first.RangingTimeInMs));

            (first.IsVibroConfirmation, first.IsAudioConfirmation, first.RangingOpenDistance, first.ScreenActivationWindowInMs) = (true, true, 1.5, 12000L);

            // A new service instance reads the values back, so they were written to storage rather
            // than held in the first object.
            var next = new AppSettingsService(new XamBasePacket.Services.Storage.StorageService(), new XamBasePacket.Services.Storage.SecureStorageService());
            Assert.Equal((true, true, 1.5, 12000L), (next.IsVibroConfirmation, next.IsAudioConfirmation, next.RangingOpenDistance, next.ScreenActivationWindowInMs));
        }
    }
}
