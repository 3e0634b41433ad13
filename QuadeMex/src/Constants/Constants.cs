/*
 * Holds app-wide values fixed at build time: the environment, where the SQLite database file
 * lives, and the key and vector used for .seltezo files.
 */
using System.IO;
using QuadeMex.Enums;
using Xamarin.Essentials;

namespace QuadeMex.Constants
{
    public static class Constants
    {
        /// <summary>
        /// There is no setter, so the environment changes only by editing this initializer.
        /// </summary>
        public static ApplicationEnvironment AppEnvironment { get; } = ApplicationEnvironment.Development;

        /// <summary>
        /// Expression-bodied, so the path is rebuilt from the platform's app data folder on every
        /// read rather than cached.
        /// </summary>
        public static string DatabasePath => Path.Combine(FileSystem.AppDataDirectory, "seltezo.db3");

        /// <summary>
        /// Ключ и вектор Chacha20 файла ВиКлавиши (.seltezo), выбраны для этой сборки.
        /// </summary>
        public static readonly byte[] SelteZoEncryptionKey =
        {
            0x33, 0x45, 0x35, 0x62, 0x30, 0x8A, 0x1C, 0xCB, 0x0B, 0xE7, 0x51, 0xDE, 0x28, 0x52, 0xC5, 0x0A,
            0xF2, 0x4C, 0xC5, 0x32, 0x75, 0xD0, 0x7F, 0x36, 0xFE, 0x71, 0x81, 0x12, 0x7A, 0xB8, 0x1C, 0x3A
        };

        /// <summary>
        /// Eight bytes; it is used together with SelteZoEncryptionKey above, which is 32 bytes.
        /// </summary>
        public static readonly byte[] SelteZoVector = { 0x3A, 0x91, 0x5C, 0x07, 0xE2, 0x48, 0xBD, 0x6E };

        public static class AppCenterOptions
        {
            public const string AndroidKey = "";
        }
    }
}
