/*
 * Control point repository: replaces a key's points by key id and looks up an id by serial,
 * returning int? so the lookup can come back empty.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using QuadeMex.Entities;

namespace QuadeMex.Interfaces
{
    public interface IControlPointsRepo
    {
        Task UpdateKey(int keyId, List<ControlPoint> points);
        Task<int?> GetIdBySerial(int serialNumber);
    }
}
