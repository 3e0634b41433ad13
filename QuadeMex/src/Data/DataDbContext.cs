/*
 * Entity Framework Core context over a SQLite store of control points, key metadata, air keys,
 * readers and their usage history. When it is built with a provider, OnConfiguring takes that
 * provider's cached open connection, so contexts sharing one provider share one connection. The
 * model step wires four one-to-many relationships through explicit foreign keys.
 */
using System.Data.Common;
using FourTwenty.Core.Data.Repositories;
using QuadeMex.Entities;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using QuadeMex.Interfaces.SqLite;

namespace QuadeMex.Data
{
    public class DataDbContext : EfDbContext, ISeltezoDbContext
    {
        private readonly ISeltezoSqlProvider _sqlProvider;

        public virtual DbSet<ControlPoint> ControlPoints { get; set; }
        public virtual DbSet<KeyMetadata> KeysMetadata { get; set; }
        public virtual DbSet<UsedHistoryRecord> UsedHistoryRecords { get; set; }
        public virtual DbSet<AirKeyMetadata> AirKeysMetadata { get; set; }
        public virtual DbSet<AirReader> AirReaders { get; set; }
        public virtual DbSet<AirKeyUsedHistoryRecord> AirKeysUsedHistoryRecords { get; set; }

        public DataDbContext()
        {
        }

        public DataDbContext(ISeltezoSqlProvider provider)
        {
            _sqlProvider = provider;
        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            base.OnConfiguring(optionsBuilder);

            // With the parameterless constructor there is no provider, so no SQLite connection is
            // configured here and the options are left to the base class or the caller.
            if (_sqlProvider == null)
                return;

            // The provider returns its existing connection if it has one, so the connection is
            // reused across contexts rather than created for each one.
            var connection = _sqlProvider.GetConnection();

            optionsBuilder.UseSqlite(connection);
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            base.OnModelCreating(modelBuilder);

            // One key metadata row has many control points, and each control point points back to
            // it through KeyMetadataId.
            modelBuilder.Entity<KeyMetadata>()
                .HasMany(x => x.ControlPoints)
                .WithOne(x => x.KeyInfo)
                .HasForeignKey(x => x.KeyMetadataId);

            modelBuilder.Entity<UsedHistoryRecord>()
                .HasOne(x => x.ControlPoint)
                .WithMany(x => x.History)
                .HasForeignKey(x => x.ControlPointId);

            // The air-key side follows the same pattern: readers and history rows each reference
            // their air key by id.
            modelBuilder.Entity<AirKeyMetadata>()
                .HasMany(x => x.Readers)
                .WithOne(x => x.AirKeyMetadata)
                .HasForeignKey(x => x.AirKeyMetadataId);

            modelBuilder.Entity<AirKeyUsedHistoryRecord>()
                .HasOne(x => x.AirKey)
                .WithMany(x => x.History)
                .HasForeignKey(x => x.AirKeyId);
        }
    }
}
