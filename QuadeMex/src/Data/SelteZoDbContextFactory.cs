/*
 * Builds data contexts that all receive the single provider given at construction, so every
 * context it creates shares that provider's cached connection.
 */
using QuadeMex.Interfaces.SqLite;
using Microsoft.EntityFrameworkCore;

namespace QuadeMex.Data
{
    public class SelteZoDbContextFactory : ISeltezoDbContextFactory
    {
        private readonly ISeltezoSqlProvider _macsSqLiteProvider;

        public SelteZoDbContextFactory(ISeltezoSqlProvider macsSqLiteProvider)
        {
            _macsSqLiteProvider = macsSqLiteProvider;
        }

        public DataDbContext CreateDbContext()
        {
            return new DataDbContext(_macsSqLiteProvider);
        }

        /// <summary>
        /// Returns the same concrete context, typed as the interface.
        /// </summary>
        public ISeltezoDbContext CreateSelteZoDbContext()
        {
            return CreateDbContext();
        }
    }
}
