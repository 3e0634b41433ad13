/*
 * Immutable beacon sighting with address, signal strength, distance and proximity. It derives a
 * 32-bit serial from the two-byte major and minor values.
 */
using System;
using System.Linq;

namespace QuadeMex.Models.Beacons
{
    public class MacsBeacon
    {
        public MacsBeacon(string id, string bluetoothAddress, int rssi, double distance, byte[] major, byte[] minor,
            long proximity = 0)
        {
            Id = id;
            BluetoothAddress = bluetoothAddress;
            Rssi = rssi;
            Distance = distance;
            Proximity = proximity;
            
            SetSerialSafe(major, minor);
        }

        public string BluetoothAddress { get; }
        public int Rssi { get; }
        public double Distance { get; }
        public string Id { get; }
        public uint Serial { get; private set; }
        public long Proximity { get; }

        
        private void SetSerialSafe(byte[] major, byte[] minor)
        {
            // Unless both arrays are exactly two bytes long, Serial stays 0.
            if (major == null || major.Length != 2 || minor == null || minor.Length != 2)
                return;

            var bytes = new byte[2 * 2];
            Array.Copy(major, 0, bytes, 0, major.Length);
            Array.Copy(minor, 0, bytes, 2, minor.Length);

            // Bytes are laid out as major then minor, high byte first. Reversing them on
            // little-endian hosts makes ToUInt32 read them big-endian, so major {0x00,0x01} and
            // minor {0x00,0x02} give 0x00010002, which is 65538.
            if (BitConverter.IsLittleEndian) Array.Reverse(bytes);

            Serial = BitConverter.ToUInt32(bytes);
        }
    }
}
