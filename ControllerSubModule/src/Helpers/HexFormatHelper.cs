/*
 * Converts between byte arrays and uppercase hex strings. Lookup32 holds, for each byte value, its
 * two hex characters packed into one uint, with the first character in the low 16 bits and the
 * second in the high 16. For example, 0xAB maps to 'A' | 'B' << 16, and EncodeToHex unpacks the
 * two chars with a cast and a shift.
 */
using System;

namespace ControllerSubModule.Helpers
{
    public static class HexFormatHelper
    {
        // ReSharper disable once InconsistentNaming
        private static readonly uint[] Lookup32 = CreateLookup32();
        private static uint[] CreateLookup32()
        {
            var result = new uint[256];
            for (int i = 0; i < 256; i++)
            {
                string s = i.ToString("X2");
                result[i] = s[0] + ((uint)s[1] << 16);
            }
            return result;
        }

        public static string EncodeToHex(byte[] bytes)
        {
            var lookup32 = Lookup32;
            var result = new char[bytes.Length * 2];
            for (var i = 0; i < bytes.Length; i++)
            {
                uint val = lookup32[bytes[i]];
                result[2 * i] = (char)val;
                result[2 * i + 1] = (char)(val >> 16);
            }
            return new string(result);
        }

        /// <summary>
        /// Expects a non-null string of even length. Each pair is parsed in base 16 regardless of
        /// case, so "0aFF" gives {0x0A, 0xFF}, and a pair that is not hex throws FormatException.
        /// </summary>
        public static byte[] DecodeFromHex(string hex)
        {
            int hexLength = hex.Length;
            byte[] result = new byte[hexLength / 2];

            for (int i = 0; i < hexLength; i += 2)
            {
                result[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            }
            return result;
        }
    }
}
