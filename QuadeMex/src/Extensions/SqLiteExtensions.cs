/*
 * Prepares the app's SQLite database through Entity Framework Core: it applies pending migrations,
 * queries each main table once, and can seed sample key data. InitDb calls the private
 * CheckDbTables after migrating, so every table is touched before the app uses it.
 */
using FourTwenty.Core.Data.Extensions;
using QuadeMex.Data;
using QuadeMex.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using QuadeMex.Enums;
using Microsoft.EntityFrameworkCore;

namespace QuadeMex.Extensions
{
	public static class SqLiteExtensions
	{
        /// <summary>
        /// seedCount sets all three nesting levels. With the default of 5 it adds 5 keys, each with
        /// 5 control points, and each of those with 5 history records, for 125 records in all.
        /// </summary>
        public static async Task InitDb(this DataDbContext context, bool seed = false, int seedCount = 5)
        {
            if (!context.AllMigrationsApplied())
            {
                await context.Database.MigrateAsync();
            }

            // Each AnyAsync query fails if its table is missing, so a schema mismatch shows up
            // here rather than later.
            await context.CheckDbTables();

            // Seeding runs only when KeysMetadata is empty, so repeated calls do not duplicate the
            // sample data.
            if (seed && !await context.KeysMetadata.AnyAsync())
            {
                for (int i = 0; i < seedCount; i++)
                {
                    var key = new KeyMetadata
                    {
                        CloudUrl = "https://keycloud.example/",
                        DateIssued = DateTime.Now,
                        Key = new byte[6],
                        KeyName = $"Key_{i}",
                        RawSelteZo = 1234567,
                        ValidDue = DateTime.Now.Add(TimeSpan.FromHours(5)),
                        SelteZoPassword = $"{"SelteZoPassword"}_{i}",
                        ControlPoints = new List<ControlPoint> { },
                    };

                    for (int j = 0; j < seedCount; j++)
                    {
                        var cp = new ControlPoint
                        {
                            Name = $"{"ControlPoint"}_{i}_{j}",
                            SerialNumber = 123456,
                            History = new List<UsedHistoryRecord> { }
                        };

                        for (int k = 0; k < seedCount; k++)
                        {
                            // Status is k while k is at most 4 and 2 beyond that, so with
                            // seedCount 5 the records get statuses 0 through 4 cast to
                            // DeviceStatus.
                            cp.History.Add(new UsedHistoryRecord { Date = DateTime.Now, Status = (DeviceStatus)(k > 4 ? 2 : k) });
                        }

                        key.ControlPoints.Add(cp);
                    }

                    await context.KeysMetadata.AddAsync(key);
                }

                // All seeded keys, control points and history records are saved in one CommitAsync
                // call after the loop.
                await context.CommitAsync();
            }
        }

        /// <summary>
        /// Results are discarded; only whether each query succeeds matters.
        /// </summary>
        private static async Task CheckDbTables(this DataDbContext context)
        {
            await context.AirKeysUsedHistoryRecords.AnyAsync();
            await context.AirReaders.AnyAsync();
            await context.AirKeysMetadata.AnyAsync();
            await context.KeysMetadata.AnyAsync();
        }
    }
}
