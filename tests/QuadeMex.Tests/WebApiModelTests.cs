/*
 * Checks that AirKeyDto's key round-trips through System.Text.Json as hex: lowercase hex reads
 * into bytes and is written back in uppercase.
 */
using System.Text.Json;
using ControllerSubModule.Models.Macs;
using Xunit;

namespace QuadeMex.Tests
{
    public class WebApiModelTests
    {
        [Fact]
        public void AirKeyDto_reads_and_writes_its_key_as_hex()
        {
            var dto = JsonSerializer.Deserialize<AirKeyDto>("{\"key\":\"0aff10\",\"serial\":7,\"status\":true}");

            Assert.Equal(new byte[] { 0x0A, 0xFF, 0x10 }, dto.Key);
            Assert.Equal(7u, dto.Serial);
            Assert.Contains("\"key\":\"0AFF10\"", JsonSerializer.Serialize(dto));
        }
    }
}
