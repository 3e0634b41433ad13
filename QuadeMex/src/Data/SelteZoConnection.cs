/*
 * SQLite connection built from a file path, using the configured database path when none is given.
 */
using Microsoft.Data.Sqlite;
using QuadeMex.Constants;

namespace QuadeMex.Data
{
    public class SelteZoConnection : SqliteConnection
    {
        public SelteZoConnection(string connectionString = default) : base("Filename=" + (connectionString ?? Constants.Constants.DatabasePath))
        { }
    }
}
