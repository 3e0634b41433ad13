// Stand-in for the access controller, written for this build: the controller's key list entries and schedules.
using System;

namespace ControllerSimulation
{
    /// <summary>Pass-request answer codes (reply byte 14), as the app's KeyStatus reads them.</summary>
    public enum PassStatus : byte
    {
        Granted = 0,
        Denied = 1,
        TimeDenied = 2,
        Expired = 3,
        NotInList = 4,
        KeyIsOut = 5,
        UnknownKey = 6
    }

    public class SimulatedKey
    {
        /// <summary>Key bytes as the app holds them; byte [5] == 2 marks a temporary key.</summary>
        public byte[] Key { get; set; }

        public PassStatus Status { get; set; }

        /// <summary>Schedule sent back for a permanent key; null uses the controller's default.</summary>
        public Schedule Schedule { get; set; }

        /// <summary>For a temporary key: the key handed out on the next granted pass (random when null).</summary>
        public byte[] NextKey { get; set; }

        public bool IsTemporary => Key != null && Key.Length > 5 && Key[5] == 2;
    }

    /// <summary>A weekly schedule: the days it holds and up to two periods of the day.</summary>
    public class Schedule
    {
        public DayOfWeek[] Days { get; set; } = (DayOfWeek[])Enum.GetValues(typeof(DayOfWeek));
        public TimeSpan FirstFrom { get; set; }
        public TimeSpan FirstTo { get; set; } = new TimeSpan(23, 59, 59);
        public TimeSpan SecondFrom { get; set; }
        public TimeSpan SecondTo { get; set; }

        /// <summary>
        /// Reply data layout: [2..8] Sunday..Saturday (non-zero = on), then big-endian seconds of the day at
        /// [9] first from, [13] first to, [17] second from, [21] second to.
        /// </summary>
        public byte[] ToBytes()
        {
            var data = new byte[32];
            foreach (var day in Days) data[2 + (int)day] = 1;
            PutSeconds(data, 9, FirstFrom);
            PutSeconds(data, 13, FirstTo);
            PutSeconds(data, 17, SecondFrom);
            PutSeconds(data, 21, SecondTo);
            return data;
        }

        static void PutSeconds(byte[] data, int offset, TimeSpan time)
        {
            var seconds = (int)time.TotalSeconds;
            data[offset] = (byte)(seconds >> 24);
            data[offset + 1] = (byte)(seconds >> 16);
            data[offset + 2] = (byte)(seconds >> 8);
            data[offset + 3] = (byte)seconds;
        }
    }
}
