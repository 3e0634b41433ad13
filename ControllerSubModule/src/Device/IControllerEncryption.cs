using System.Threading.Tasks;

namespace ControllerSubModule.Device
{
    /// <summary>
    /// Контрактный интерфейс для работы с шифрованием
    /// </summary>
    public interface IControllerEncryption
    {
        Task<byte[]> Encrypt(byte[] data, int index);

        Task<byte[]> Decrypt(byte[] data, int index);
    }
}
