/*
 * Describes a SQLite SQL provider whose connection can be closed explicitly or released by sync or
 * async disposal.
 */
using FourTwenty.Core.Data.Interfaces;
using Microsoft.Data.Sqlite;
using System;
using System.Threading.Tasks;

namespace QuadeMex.Interfaces.SqLite
{
    public interface ISeltezoSqlProvider : ISqlProvider<SqliteConnection>, IDisposable, IAsyncDisposable
    {
        public Task CloseConnection();
    }
}
