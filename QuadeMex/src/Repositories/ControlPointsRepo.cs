/*
 * Saves the control points of one key, choosing by serial number whether each point is inserted as
 * a new row or updated in place. UpdateKey calls GetIdBySerial once per point, and each lookup
 * opens its own short-lived context. All inserts and updates are then written through one more
 * context in a single commit.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using QuadeMex.Entities;
using QuadeMex.Interfaces;
using QuadeMex.Interfaces.SqLite;

namespace QuadeMex.Repositories
{
    public class ControlPointsRepo : IControlPointsRepo
    {
        private readonly ISeltezoDbContextFactory _contextFactory;

        public ControlPointsRepo(ISeltezoDbContextFactory contextFactory)
        {
            _contextFactory = contextFactory;
        }

        public async Task UpdateKey(int keyId, System.Collections.Generic.List<ControlPoint> points)
        {
            var listToAdd = new System.Collections.Generic.List<ControlPoint>();

            foreach (var point in points)
            {
                // Clearing the navigation keeps the related key entity out of the tracked graph,
                // so the link is carried only by KeyMetadataId.
                point.KeyInfo = null;

                if (string.IsNullOrEmpty(point.Name))
                {
                    point.Name = point.SerialNumber.ToString();
                }

                point.KeyMetadataId = keyId;
                // If no stored row has this serial, the Id becomes 0 and the point is added, e.g.
                // an unseen serial 512 is inserted.
                point.Id = await GetIdBySerial(point.SerialNumber) ?? 0;

                if (point.Id == 0)
                {
                    listToAdd.Add(point);
                }
            }

            await using var context = _contextFactory.CreateSelteZoDbContext();
            context.ControlPoints.AddRange(listToAdd);
            context.ControlPoints.UpdateRange(points.Where(p => p.Id != 0));
            await context.CommitAsync();
        }

        /// <summary>
        /// The projection is to a non-nullable int, so a serial with no match gives 0 rather than
        /// null.
        /// </summary>
        public async Task<int?> GetIdBySerial(int serialNumber)
        {
            await using var context = _contextFactory.CreateSelteZoDbContext();

            return await context.ControlPoints
                        .Where(d => d.SerialNumber == serialNumber)
                        .Select(d => d.Id)
                        .FirstOrDefaultAsync();
        }
    }
}
