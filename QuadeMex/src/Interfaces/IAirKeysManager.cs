/*
 * Parses and validates air keys from text or raw bytes, and saves and removes keys and readers. It
 * also answers whether a reader serial is unique for a key and whether any reader needs beacon
 * ranging or screen detection.
 */
using System.Threading.Tasks;
using QuadeMex.Models.AirKeys;

namespace QuadeMex.Interfaces
{
    public interface IAirKeysManager
    {
        Task<AirKeyVm> SaveAirKey(AirKeyVm key);
        Task<AirReaderVm> SaveAirReader(AirReaderVm reader);
        Task RemoveReader(AirReaderVm reader);
        Task RemoveKey(AirKeyVm key);
        ValueTask<AirKeyVm> ParseAndValidateAirKey(string rawText);
        ValueTask<AirKeyVm> ParseAndValidateAirKey(byte[] rawData);
        Task<bool> IsReaderUnique(int keyId, long serial);
        Task<bool> IsAnyReaderForRangingBeacons();
        Task<bool> IsAnyReaderForScreenDetection();
    }
}
