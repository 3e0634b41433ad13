/*
 * Extends a DataDbContext factory with a method that returns the Seltezo context interface.
 */
using Microsoft.EntityFrameworkCore;
using QuadeMex.Data;

namespace QuadeMex.Interfaces.SqLite
{
    public interface ISeltezoDbContextFactory : IDbContextFactory<DataDbContext>
    {
        public ISeltezoDbContext CreateSelteZoDbContext();
    }
}
