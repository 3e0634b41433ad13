/*
 * Gives each test its own database: the constructor points QUADEMEX_DATA at a new temp folder,
 * then builds the context factory, initializes the database synchronously and builds the mapper
 * from QuadeMexProfile.
 */
using System;
using System.IO;
using AutoMapper;
using QuadeMex;
using QuadeMex.Data;
using QuadeMex.Extensions;

namespace QuadeMex.Tests
{
    /// <summary>The app's database and mapper on a fresh data folder.</summary>
    public sealed class AppData
    {
        public AppData()
        {
            Environment.SetEnvironmentVariable("QUADEMEX_DATA", Path.Combine(Path.GetTempPath(), "qm-tests-" + Guid.NewGuid().ToString("N")));
            Factory = new SelteZoDbContextFactory(new EfCoreSqLiteProvider());
            Factory.CreateDbContext().InitDb().GetAwaiter().GetResult();
            Mapper = new MapperConfiguration(c => c.AddProfile<QuadeMexProfile>()).CreateMapper();
        }

        public SelteZoDbContextFactory Factory { get; }
        public IMapper Mapper { get; }
    }
}
