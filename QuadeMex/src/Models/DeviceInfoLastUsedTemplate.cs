/*
 * Device history entry pairing a time with a device status. Its display line uses the status
 * description from the GetStatusDescription extension rather than the enum name.
 */
using System;
using QuadeMex.Enums;
using QuadeMex.Extensions;
using QuadeMex.Interfaces;

namespace QuadeMex.Models
{
    public class DeviceInfoLastUsedTemplate : IBaseDeviceInfo
    {
        public DeviceInfoLastUsedTemplate() { }

        public DeviceInfoLastUsedTemplate(DateTime date, DeviceStatus status)
        {
            Date = date;
            Status = status;
        }

        public DeviceStatus Status { get; set; }

        public DateTime Date { get; set; }

        public string FormattedString => $"{Date:dd.MM.yyyy HH:mm}  { Status.GetStatusDescription()}";
    }
}
