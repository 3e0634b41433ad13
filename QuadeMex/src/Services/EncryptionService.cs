/*
 * Encrypts and decrypts byte arrays with the ChaCha stream cipher (20 rounds), either with a
 * caller-given key and IV or with a key pair kept in device secure storage under a string prefix.
 * The index-based overloads load that pair, derive the cipher key by rotating the 64 joined key
 * bytes right by the index, and use the shared eight-byte IV. DecryptSelteZoFile writes such a
 * pair: it decrypts an imported key file with built-in constants, records its metadata in the
 * database and stores both keys under a prefix built from the new record's Id.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using AutoMapper;
using ControllerSubModule.SelteZo;
using Microsoft.EntityFrameworkCore;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;
using QuadeMex.Constants;
using QuadeMex.Entities;
using QuadeMex.Exceptions;
using QuadeMex.Interfaces;
using QuadeMex.Interfaces.SqLite;
using QuadeMex.Resources;
using Xamarin.Essentials;

namespace QuadeMex.Services
{
    /// <summary>
    /// Сервис отвечает за шифрование(декодирование) входных данных используя алгоритм Chacha20
    /// </summary>
    public class EncryptionService : IEncryptionService
    {
        /// <summary>
        /// Used only by DecryptSelteZoFile to map the decoded container to a KeyMetadata entity.
        /// </summary>
        private readonly IMapper _mapper;
        /// <summary>
        /// Creates a new database context for each DecryptSelteZoFile call, disposed when that
        /// method ends.
        /// </summary>
        private readonly ISeltezoDbContextFactory _contextFactory;

        /// <summary>
        /// Eight-byte IV passed by both index-based overloads; the ChaCha engine requires exactly
        /// this length.
        /// </summary>
        private static readonly byte[] Vector =
            {101, 102, 103, 104, 105, 106, 107, 108};

        /// <summary>
        /// Each constant's value is its own name; appended to a caller prefix it forms the storage
        /// key for one half of the pair.
        /// </summary>
        private const string SelteZo1 = nameof(SelteZo1);

        private const string SelteZo2 = nameof(SelteZo2);

        public EncryptionService(IMapper mapper, ISeltezoDbContextFactory contextFactory)
        {
            _mapper = mapper;
            _contextFactory = contextFactory;
        }

        /// <summary>
        /// A new engine is built per call, so calls share no cipher state. The key must be 16 or 32
        /// bytes and the IV 8 bytes, or Init throws; the output has the length of data.
        /// </summary>
        public byte[] Decrypt(byte[] data, byte[] key, byte[] vector)
        {
            var engine = new ChaChaEngine(20);
            var parameters = new ParametersWithIV(new KeyParameter(key), vector);
            engine.Init(false, parameters);
            var buffer = new byte[data.Length];
            engine.ProcessBytes(data, 0, data.Length, buffer, 0);
            return buffer;
        }

        /// <summary>
        /// Differs from Decrypt only in the direction flag; a stream cipher XORs data with the same
        /// keystream either way.
        /// </summary>
        public byte[] Encrypt(byte[] data, byte[] key, byte[] vector)
        {
            var engine = new ChaChaEngine(20);
            var parameters = new ParametersWithIV(new KeyParameter(key), vector);
            engine.Init(true, parameters);
            var buffer = new byte[data.Length];
            engine.ProcessBytes(data, 0, data.Length, buffer, 0);
            return buffer;
        }

        /// <summary>
        /// The stored second key is reversed, joined after the first into 64 bytes, rotated right
        /// by index, split into two halves and the second half reversed back. Both stored keys need
        /// at least 32 bytes or Array.Copy throws.
        /// </summary>
        public async Task<byte[]> Encrypt(byte[] data, int index, string prefix)
        {
            // An index that is a multiple of 64 passes this check but rotates nothing, since
            // RotateArrayRight reduces it modulo 64.
            if (index <= 0)
                throw new EncryptionServiceException("invalid index");

            var (fKey, sKey) = await GetPrivateKeys(prefix);
            Array.Reverse(sKey);
            var arrayForRotation = new byte[64];
            Array.Copy(fKey, arrayForRotation, 32);
            Array.Copy(sKey, 0, arrayForRotation, 32, 32);
            // With index 5 the new first half is the last five bytes of the reversed second key,
            // then first-key bytes 0 to 26.
            RotateArrayRight(arrayForRotation, index);
            fKey = arrayForRotation.Take(32).ToArray();
            sKey = arrayForRotation.Skip(32).ToArray();
            // With index 5 this leaves second-key bytes 5 to 31 in order, followed by first-key
            // bytes 31 down to 27.
            Array.Reverse(sKey);
            return Encrypt(data, fKey, Vector);
        }

        public async Task<byte[]> Decrypt(byte[] data, int index, string prefix)
        {
            if (index <= 0)
                throw new EncryptionServiceException("invalid index");

            var (fKey, sKey) = await GetPrivateKeys(prefix);
            Array.Reverse(sKey);
            var arrayForRotation = new byte[64];
            Array.Copy(fKey, arrayForRotation, 32);
            Array.Copy(sKey, 0, arrayForRotation, 32, 32);
            RotateArrayRight(arrayForRotation, index);
            fKey = arrayForRotation.Take(32).ToArray();
            sKey = arrayForRotation.Skip(32).ToArray();
            Array.Reverse(sKey);
            return Decrypt(data, sKey, Vector);
        }

        /// <summary>
        /// Missing or empty entries throw; text that is not valid Base64 makes Convert throw
        /// FormatException. Key lengths are not checked here.
        /// </summary>
        public async Task<(byte[] FirstKey, byte[] SecondKey)> GetPrivateKeys(string prefix)
        {
            var fKeyString = await SecureStorage.GetAsync($"{prefix}{SelteZo1}");
            var sKeyString = await SecureStorage.GetAsync($"{prefix}{SelteZo2}");
            if (string.IsNullOrEmpty(fKeyString) || string.IsNullOrEmpty(sKeyString))
            {
                throw new EncryptionServiceException(ErrorResource.EncryptionKeysNotFound);
            }

            return ( Convert.FromBase64String(fKeyString), Convert.FromBase64String(sKeyString) );
        }

        /// <summary>
        /// Both arrays must be non-empty. The first is written before the second, so a failed
        /// second write leaves only the first stored.
        /// </summary>
        public async Task SetPrivateKeys(string prefix, byte[] selteZo1, byte[] selteZo2)
        {
            if (selteZo1 == null || selteZo1.Length == 0 || selteZo2 == null || selteZo2.Length == 0)
            {
                throw new EncryptionServiceException(ErrorResource.EncryptionKeysNotFound);
            }

            var fKey = Convert.ToBase64String(selteZo1);
            var sKey = Convert.ToBase64String(selteZo2);
            await SecureStorage.SetAsync($"{prefix}{SelteZo1}", fKey);
            await SecureStorage.SetAsync($"{prefix}{SelteZo2}", sKey);
        }

        public bool RemovePrivateKeys(string prefix)
        {
            // The && short-circuits: if the first removal returns false, the second entry stays
            // and the result is false.
            return SecureStorage.Remove($"{prefix}{SelteZo1}") && SecureStorage.Remove($"{prefix}{SelteZo2}");
        }

        /// <summary>
        ///  Декодирование файла ключа и извлечение информации из него
        /// </summary>
        public async Task DecryptSelteZoFile(byte[] data)
        {
            // Uses the built-in key and vector from Constants, then reads the result as UTF-8
            // JSON.
            var decrypted = Decrypt(data, Constants.Constants.SelteZoEncryptionKey, Constants.Constants.SelteZoVector);
            var json = Encoding.UTF8.GetString(decrypted);
            var container = JsonSerializer.Deserialize<SelteZoContainer>(json);
            // A null container, or one without keys or SelteZo, makes the method return without
            // writing anything.
            if (container?.EncryptionKeys != null && !string.IsNullOrEmpty(container.SelteZo))
            {
                if (string.IsNullOrEmpty(container.SelteZoPassword) || string.IsNullOrEmpty(container.CloudUrl))
                {
                    throw new EncryptionServiceException(ErrorResource.CloudCredentialsNotFound);
                }

                var key = _mapper.Map<KeyMetadata>(container);
                await using var context = _contextFactory.CreateSelteZoDbContext();
                // An existing record with the same RawSelteZo stops the import before anything is
                // added.
                if (await context.KeysMetadata.CountAsync(d => d.RawSelteZo == key.RawSelteZo) > 0)
                    throw new EncryptionServiceException(ErrorResource.SelteZoAlreadyExist);

                var selteZoArray = Convert.FromBase64String(container.SelteZo);
                var encryptionKey1 = Convert.FromBase64String(container.EncryptionKeys.Key1);
                var encryptionKey2 = Convert.FromBase64String(container.EncryptionKeys.Key2);
                // These checks run before AddAsync, so an empty decoded value leaves the database
                // unchanged.
                if (!selteZoArray.Any() || !encryptionKey1.Any() || !encryptionKey2.Any())
                {
                    throw new EncryptionServiceException(ErrorResource.EncryptionKeysNotFound);
                }

                key.Key = selteZoArray;

                await context.KeysMetadata.AddAsync(key);
                await context.CommitAsync();

                // Keys are stored only when the commit produced a positive Id; Id 7 gives the
                // prefix "7_enKey".
                if (key.Id > 0)
                    await SetPrivateKeys($"{key.Id}_enKey", encryptionKey1, encryptionKey2);
            }
        }

        /// <summary>
        /// Rotates in place: count 0 returns early and larger counts wrap. With length 64 and count
        /// 66, count becomes 2, the last two elements are saved, the other 62 move right by two,
        /// and the saved pair goes to the front.
        /// </summary>
        private void RotateArrayRight<T>(T[] array, int count)
        {
            if (count < 0)
                throw new ArgumentOutOfRangeException(nameof(count));
            if (count == 0)
                return;
            count %= array.Length;
            var tmp = new T[count];
            Array.Copy(array, array.Length - count, tmp, 0, count);
            // Array.Copy handles this overlapping copy within one array correctly.
            Array.Copy(array, 0, array, count, array.Length - count);
            Array.Copy(tmp, array, count);
        }
    }
}
