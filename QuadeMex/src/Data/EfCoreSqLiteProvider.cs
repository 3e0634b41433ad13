/*
 * Hands out one lazily created, password-configured, already opened SQLite connection and keeps it
 * for reuse until it is replaced, closed or disposed. GetConnection is the only way to obtain it.
 * CloseConnection and both dispose paths close the cached connection and drop it, and after
 * CloseConnection the next GetConnection call opens a fresh one.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;
using QuadeMex.Interfaces.SqLite;

namespace QuadeMex.Data
{
    public class EfCoreSqLiteProvider : ISeltezoSqlProvider
    {
        private bool _disposed;

        protected SqliteConnection AsyncConnection = default;

        /// <summary>
        /// Returns the cached connection when there is one. Passing forceNewConnection true, or
        /// having no connection, opens a new one first and then closes and disposes the old one, so
        /// anyone still holding the previous connection is left with a closed object.
        /// </summary>
        public virtual SqliteConnection GetConnection(bool forceNewConnection = false)
        {
            var connection = AsyncConnection;

            if (!forceNewConnection && AsyncConnection != null)
                return connection;

            connection = CreateConnection();

            AsyncConnection?.Close();
            AsyncConnection?.Dispose();

            return AsyncConnection = connection;
        }

        public async Task CloseConnection()
        {
            if (AsyncConnection == null)
                return;

            await AsyncConnection.CloseAsync();
            await AsyncConnection.DisposeAsync();
            AsyncConnection = null;
        }

        /// <summary>
        /// When databasePath is null the default database path is used. The password is added to
        /// the connection string before Open, because it takes effect when the connection opens.
        /// </summary>
        protected SelteZoConnection CreateConnection(string databasePath = null)
        {
            var connection = new SelteZoConnection(databasePath);

            var connectionStringBuilder = new SqliteConnectionStringBuilder(connection.ConnectionString)
            {
                Password = "<SQL_PASSWORD>"
            };

            connection.ConnectionString = connectionStringBuilder.ToString();

            //To open the connection with password
            connection.Open();

            return connection;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Later calls do nothing. The finally block marks the provider disposed even when
            // there was no connection to close.
            if (_disposed)
                return;

            if (!disposing)
                return;

            try
            {
                if (AsyncConnection == null)
                    return;

                AsyncConnection.Close();
                AsyncConnection.Dispose();
                AsyncConnection = null;
            }
            finally
            {
                _disposed = true;
            }
        }

        public ValueTask DisposeAsync()
        {
            return DisposeAsync(true);
        }

        protected virtual async ValueTask DisposeAsync(bool disposing)
        {
            if (_disposed)
                return;

            if (!disposing)
                return;

            try
            {
                if (AsyncConnection == null)
                    return;

                await AsyncConnection.CloseAsync();
                await AsyncConnection.DisposeAsync();
                AsyncConnection = null;
            }
            finally
            {
                _disposed = true;
            }
        }
    }
}
