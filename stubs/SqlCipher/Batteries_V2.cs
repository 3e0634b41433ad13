// Stand-in for SQLitePCLRaw's SQLCipher bundle, written for this build: the app opens its database with a password,
// which needs SQLCipher; here the provider's "sqlite3" library is resolved to the system's libsqlcipher.
using System;
using System.Runtime.InteropServices;

namespace SQLitePCL
{
    public static class Batteries_V2
    {
        private static bool _done;

        public static void Init()
        {
            if (_done) return;
            _done = true;
            NativeLibrary.SetDllImportResolver(typeof(SQLite3Provider_sqlite3).Assembly, (name, assembly, path) =>
                name == "sqlite3" && NativeLibrary.TryLoad("libsqlcipher.so.0", out var handle) ? handle : IntPtr.Zero);
            raw.SetProvider(new SQLite3Provider_sqlite3());
        }
    }
}
