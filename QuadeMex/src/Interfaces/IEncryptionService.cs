/*
 * Two styles of encryption. Direct calls take a key and vector. Task-based calls use a pair of
 * private keys stored under a prefix, which can also be set, read and removed. DecryptSelteZoFile
 * handles the bytes of a .seltezo file.
 */
using System.Threading.Tasks;

namespace QuadeMex.Interfaces
{
    public interface IEncryptionService
    {
        byte[] Decrypt(byte[] data, byte[] key, byte[] vector);
        byte[] Encrypt(byte[] data, byte[] key, byte[] vector);
        Task<byte[]> Encrypt(byte[] data, int index, string prefix);
        Task<byte[]> Decrypt(byte[] data, int index, string prefix);
        Task<(byte[] FirstKey, byte[] SecondKey)> GetPrivateKeys(string prefix);
        Task SetPrivateKeys(string prefix, byte[] selteZo1, byte[] selteZo2);
        bool RemovePrivateKeys(string prefix);
        Task DecryptSelteZoFile(byte[] data);
    }
}
