/*
 * Makes a key file with KeyFileMaker (raw id 1001, one control point 3001), imports it through
 * EncryptionService.DecryptSelteZoFile and reads back the stored key and its points. The private
 * keys are read under a prefix built from the new key's id plus "_enKey". A second import of the
 * same file must throw.
 */
using System.Linq;
using System.Threading.Tasks;
using ControllerSubModule.Models;
using Microsoft.EntityFrameworkCore;
using QuadeMex.Exceptions;
using QuadeMex.Services;
using WebApiServer;
using Xunit;

namespace QuadeMex.Tests
{
    [Collection("app data")]
    public class KeyFileTests
    {
        [Fact]
        public async Task Key_file_is_decrypted_into_the_database_once()
        {
            var data = new AppData();
            // The ApiStore here is a throwaway; only the file and the returned key bytes are
            // checked.
            var made = KeyFileMaker.Make(new ApiStore(), "http://127.0.0.1:1", "Office", 1001, "pass", 77, 5000,
                new[] { new ControlPointDto { Serial = 3001, Name = "Entrance" } });
            var service = new EncryptionService(data.Mapper, data.Factory);

            await service.DecryptSelteZoFile(made.File);

            await using var context = data.Factory.CreateDbContext();
            var key = await context.KeysMetadata.Include(k => k.ControlPoints).SingleAsync();
            Assert.Equal("Office", key.KeyName);
            Assert.Equal(made.KeyBytes, key.Key);
            Assert.Equal(3001, key.ControlPoints.Single().SerialNumber);
            Assert.Equal(made.Key1, (await service.GetPrivateKeys($"{key.Id}_enKey")).FirstKey);
            await Assert.ThrowsAsync<EncryptionServiceException>(() => service.DecryptSelteZoFile(made.File));
        }
    }
}
