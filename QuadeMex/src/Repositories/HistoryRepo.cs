/*
 * Writes and reads usage history for control points and air keys. Each call opens its own context
 * from the factory and disposes it on return. A write first checks that the owner exists. It then
 * stages a record stamped with local time, trims that owner's older rows and commits. Reads return
 * the owner's ten newest records, newest first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using QuadeMex.Entities;
using QuadeMex.Enums;
using QuadeMex.Enums.AirKeys;
using QuadeMex.Interfaces;
using QuadeMex.Interfaces.SqLite;

namespace QuadeMex.Repositories
{
    public class HistoryRepo : IHistoryRepo
    {
        private readonly ISeltezoDbContextFactory _contextFactory;

        public HistoryRepo(ISeltezoDbContextFactory contextFactory)
        {
            _contextFactory = contextFactory;
        }

        public async Task AddRecord(int controlPointId, DeviceStatus status)
        {
            await using var context = _contextFactory.CreateSelteZoDbContext();

            // An unknown control point id makes the call do nothing: no record is added and
            // nothing is committed.
            if (await context.ControlPoints.AnyAsync(x => x.Id == controlPointId))
            {
                var data = new UsedHistoryRecord()
                {
                    ControlPointId = controlPointId,
                    Date = DateTime.Now,
                    Status = status,
                };

                await context.UsedHistoryRecords.AddAsync(data);

                // CountAsync counts stored rows of every control point, and the pending record is
                // not yet among them. The removal then targets only this control point. Example:
                // with 12 stored rows for it, Skip(9) returns the 3 oldest, leaving 9 plus the new
                // one.
                if (await context.UsedHistoryRecords.CountAsync() >= 10)
                {
                    var removeItems = await context.UsedHistoryRecords.Where(d => d.ControlPointId == controlPointId)
                        .OrderByDescending(d => d.Date).Skip(9).ToListAsync();
                    context.UsedHistoryRecords.RemoveRange(removeItems);
                }

                await context.CommitAsync();
            }
        }

        public async Task AddAirKeyRecord(int airKeyId, BleCommandResult status, OpenByMode mode)
        {
            await using var context = _contextFactory.CreateSelteZoDbContext();

            // An unknown air key id makes the call do nothing.
            if (await context.AirKeysMetadata.AnyAsync(x => x.Id == airKeyId))
            {
                var data = new AirKeyUsedHistoryRecord()
                {
                    AirKeyId = airKeyId,
                    Date = DateTime.Now,
                    Status = status,
                    Mode = mode 
                };

                await context.AirKeysUsedHistoryRecords.AddAsync(data);

                // Same trimming as AddRecord, keyed by air key: the nine newest stored rows stay
                // beside the new one.
                if (await context.AirKeysUsedHistoryRecords.CountAsync() >= 10)
                {
                    var removeItems = await context.AirKeysUsedHistoryRecords.Where(d => d.AirKeyId == airKeyId)
                        .OrderByDescending(d => d.Date).Skip(9).ToListAsync();
                    context.AirKeysUsedHistoryRecords.RemoveRange(removeItems);
                }

                await context.CommitAsync();
            }
        }

        public async Task<List<UsedHistoryRecord>> GetRecords(int controlPointId)
        {
            await using var context = _contextFactory.CreateSelteZoDbContext();
            // Newest first and capped at ten, the same number the trimming keeps.
            return await context.UsedHistoryRecords.Where(d => d.ControlPointId == controlPointId)
                .OrderByDescending(d => d.Date).Take(10).ToListAsync();
        }

        public async Task<List<AirKeyUsedHistoryRecord>> GetAirRecords(int airKeyId)
        {
            await using var context = _contextFactory.CreateSelteZoDbContext();
            return await context.AirKeysUsedHistoryRecords.Where(d => d.AirKeyId == airKeyId)
                .OrderByDescending(d => d.Date).Take(10).ToListAsync();
        }
    }
}
