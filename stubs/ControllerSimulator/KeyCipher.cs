// Stand-in for the access controller, written for this build: the controller's side of the key-pair cipher.
// ChaCha20 (BouncyCastle) with the key pair from the key file, rotated by the packet's key index,
// the same way the app's EncryptionService derives its keys.
using System;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;

namespace ControllerSimulation
{
    public class KeyCipher
    {
        static readonly byte[] Vector = { 101, 102, 103, 104, 105, 106, 107, 108 };

        readonly byte[] _first;
        readonly byte[] _second;

        public KeyCipher(byte[] first, byte[] second)
        {
            if (first == null || first.Length < 32 || second == null || second.Length < 32)
                throw new ArgumentException("Each key of the pair must hold at least 32 bytes.");
            _first = (byte[])first.Clone();
            _second = (byte[])second.Clone();
        }

        /// <summary>Reads data the app encrypted with this index.</summary>
        public byte[] FromApp(byte[] data, int index) => ChaCha(data, Derive(index, appEncrypts: true));

        /// <summary>Encrypts data so that the app decrypts it with this index.</summary>
        public byte[] ToApp(byte[] data, int index) => ChaCha(data, Derive(index, appEncrypts: false));

        // first key + reversed second key, rotated right by the index; the app encrypts with the first
        // 32 bytes and decrypts with the last 32 bytes reversed.
        byte[] Derive(int index, bool appEncrypts)
        {
            if (index <= 0) throw new ArgumentOutOfRangeException(nameof(index));
            var second = (byte[])_second.Clone();
            Array.Reverse(second);
            var all = new byte[64];
            Array.Copy(_first, all, 32);
            Array.Copy(second, 0, all, 32, 32);
            var shift = index % all.Length;
            var rotated = new byte[64];
            for (var i = 0; i < all.Length; i++) rotated[(i + shift) % all.Length] = all[i];
            var key = new byte[32];
            Array.Copy(rotated, appEncrypts ? 0 : 32, key, 0, 32);
            if (!appEncrypts) Array.Reverse(key);
            return key;
        }

        static byte[] ChaCha(byte[] data, byte[] key)
        {
            var engine = new ChaChaEngine(20);
            engine.Init(true, new ParametersWithIV(new KeyParameter(key), Vector));
            var output = new byte[data.Length];
            engine.ProcessBytes(data, 0, data.Length, output, 0);
            return output;
        }
    }
}
