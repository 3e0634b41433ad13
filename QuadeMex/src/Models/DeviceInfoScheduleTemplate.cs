/*
 * Device info entry that wraps a single schedule item for display.
 */
using QuadeMex.Interfaces;

namespace QuadeMex.Models
{
    public class DeviceInfoScheduleTemplate : IBaseDeviceInfo
    {
        public ScheduleItemVm Schedule { get; set; }

        public DeviceInfoScheduleTemplate() { }

        public DeviceInfoScheduleTemplate(ScheduleItemVm schedule) => Schedule = schedule;
    }
}
