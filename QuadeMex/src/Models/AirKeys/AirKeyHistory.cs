/*
 * Record of one air key use: when it happened, the command result and the open mode. It can be
 * built empty or filled in at once, and it exposes a display line.
 */
using System;
using QuadeMex.Enums.AirKeys;
using QuadeMex.Interfaces;

namespace QuadeMex.Models.AirKeys
{
    public class AirKeyHistory : IBaseDeviceInfo
    {
        public AirKeyHistory()
        {
        }

        public AirKeyHistory(DateTime date, BleCommandResult status, OpenByMode mode)
        {
            Date = date;
            Status = status;
            Mode = mode;
        }

        public OpenByMode  Mode { get; set; }
        public BleCommandResult Status { get; set; }

        public DateTime Date { get; set; }

        /// <summary>
        /// Shows the date as dd.MM.yyyy HH:mm, two spaces, then the enum name of Status. Mode is
        /// not part of the string.
        /// </summary>
        public string FormattedString => $"{Date:dd.MM.yyyy HH:mm}  {Status.ToString()}";
    }
}
