/*
 * Describes an Entity Framework data context that exposes entity sets for control points, key
 * metadata and usage history, plus the same three kinds of records for air keys and readers.
 */
using FourTwenty.Core.Data.Interfaces;
using Microsoft.EntityFrameworkCore;
using QuadeMex.Entities;

namespace QuadeMex.Interfaces.SqLite
{
    public interface ISeltezoDbContext : IDataContext, IEfDataContext
    {
        public DbSet<ControlPoint> ControlPoints { get; set; }

        public DbSet<KeyMetadata> KeysMetadata { get; set; }

        public DbSet<UsedHistoryRecord> UsedHistoryRecords { get; set; }
        /// <summary>
        /// The air-key sets have only getters here, so callers cannot replace them through this
        /// interface.
        /// </summary>
        public DbSet<AirKeyMetadata> AirKeysMetadata { get; }
        public DbSet<AirReader> AirReaders { get; }
        public DbSet<AirKeyUsedHistoryRecord> AirKeysUsedHistoryRecords { get; }
    }
}
