/*
 * Use history: records a status for a control point, or a result and opening mode for an air key,
 * and lists the records of either by its id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using QuadeMex.Entities;
using QuadeMex.Enums;
using QuadeMex.Enums.AirKeys;

namespace QuadeMex.Interfaces
{
    public interface IHistoryRepo
    {
        Task AddRecord(int controlPointId, DeviceStatus status);
        Task AddAirKeyRecord(int airKeyId, BleCommandResult status, OpenByMode mode);
        Task<List<UsedHistoryRecord>> GetRecords(int controlPointId);
        Task<List<AirKeyUsedHistoryRecord>> GetAirRecords(int airKeyId);
    }
}
