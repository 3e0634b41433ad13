// Stand-in for the air reader (a Bluetooth LE door reader, a device), written for this build.
// It is a peripheral on the Plugin.BLE stand-in's simulated radio. Its protocol is the one the app's
// BluetoothManager speaks: 32-byte packets written to the command characteristic,
//   request  [command, -rssi, 30 key bytes]      (the key goes as is; the app encrypts nothing)
//   reply    [command, result, 30 content bytes] (read from the reply characteristic, notified too)
// An all-zero packet clears the reply buffer. SendVisualSignal and OpenByDistanceWithSensor wait for a
// touch on the reader's sensor (ConfirmSensor, or automatic after SensorDelay) and then notify the reply.
// The reader also advertises its name, service and an iBeacon frame whose major/minor carry its serial.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Plugin.BLE;

namespace AirReaderSimulation
{
    [Flags]
    public enum ReaderModes : byte { None = 0, Screen = 1, AppButton = 2, Distance = 4, DistanceWithSensor = 8 }

    /// <summary>An air key the reader holds; Serial and Wiegand codes are for the log only (not sent by radio).</summary>
    public class ReaderKey
    {
        public byte[] Key { get; set; }
        public uint Serial { get; set; }
        public string Wiegand26 { get; set; }
        public string Wiegand34 { get; set; }
    }

    public class ReaderLogEntry
    {
        public DateTimeOffset Time { get; set; }
        public string Command { get; set; }
        public string Result { get; set; }
        public uint KeySerial { get; set; }
        public int Rssi { get; set; }
        public bool DoorOpened { get; set; }
        public override string ToString() =>
            $"{Time:HH:mm:ss} {Command} key {KeySerial} rssi {Rssi}: {Result}{(DoorOpened ? " - door opened" : "")}";
    }

    public class SimulatedAirReader : SimulatedPeripheral
    {
        public static readonly Guid ServiceId = Guid.Parse("be94340e-a5e4-41cb-b358-0102d46f47a7");
        public static readonly Guid CommandId = Guid.Parse("e8c086d1-9b69-4b83-bda8-d9e7e3e2045f");
        public static readonly Guid ReplyId = Guid.Parse("3848d740-f957-4b7a-aabc-a073b6fac0a9");
        public static readonly Guid NameId = Guid.Parse("b3a6434b-07b7-40b3-a4f1-afb3a962ba4b");
        public static readonly Guid BeaconUuid = Guid.Parse("030013AC-4202-2985-EB11-1CAffE6D767D");

        public const int PacketLength = 32;
        public const int KeyLength = PacketLength - 2;

        // Command codes (byte 0) and results (byte 1) of the reader's packets.
        public const byte SendVisualSignal = 1, GetSerial = 2, GetSupportedModes = 3, OpenByScreen = 4,
            OpenByAppButton = 5, OpenByDistance = 6, OpenByDistanceWithSensor = 7;
        public const byte Success = 1, AccessGranted = 2, AccessDenied = 3, UnknownKey = 4, UnknownCommand = 5;

        private static readonly string[] CommandNames =
            { "Clear", "SendVisualSignal", "GetSerial", "GetSupportedModes", "OpenByScreen", "OpenByAppButton", "OpenByDistance", "OpenByDistanceWithSensor" };
        private static readonly string[] ResultNames =
            { "NoContent", "Success", "AccessGranted", "AccessDenied", "UnknownKey", "UnknownCommand" };

        private readonly object _gate = new object();
        private readonly List<ReaderKey> _keys = new List<ReaderKey>();
        private readonly List<ReaderLogEntry> _log = new List<ReaderLogEntry>();
        private byte[] _pendingSensor;

        public SimulatedAirReader(uint serial, string name = null, ReaderModes modes = ReaderModes.Screen | ReaderModes.AppButton | ReaderModes.Distance,
            int rssi = -60, Guid? id = null)
            : base(id ?? Guid.NewGuid(), name ?? $"AIR-{serial}", rssi,
                new SimulatedService(ServiceId,
                    new SimulatedCharacteristic(CommandId, canRead: false, canWrite: true, canUpdate: false),
                    new SimulatedCharacteristic(ReplyId, canRead: true, canWrite: false, canUpdate: true),
                    new SimulatedCharacteristic(NameId, canRead: true, canWrite: false, canUpdate: false)))
        {
            Serial = serial;
            Modes = modes;
            FindCharacteristic(CommandId).WriteHandler = (data, _) => OnWrite(data);
            FindCharacteristic(NameId).ReadHandler = _ => NameValue();
            FindCharacteristic(ReplyId).SetValue(new byte[PacketLength]);
            Advertise();
        }

        public uint Serial { get; }
        /// <summary>Name stored in the reader (name characteristic), shown after initialization.</summary>
        public string DisplayName { get; set; } = "Air reader";
        public ReaderModes Modes { get; set; }
        public bool IsInitialized { get; private set; }
        /// <summary>A confirmed visual signal with a key the reader does not hold stores that key.</summary>
        public bool AcceptsNewKeys { get; set; } = true;
        /// <summary>Sensor touched automatically after this delay; null: wait for ConfirmSensor().</summary>
        public TimeSpan? SensorDelay { get; set; } = TimeSpan.FromMilliseconds(100);

        public IReadOnlyList<ReaderKey> Keys { get { lock (_gate) return _keys.ToList(); } }
        public IReadOnlyList<ReaderLogEntry> Log { get { lock (_gate) return _log.ToList(); } }
        public event Action<ReaderLogEntry> Logged;

        private byte[] NameValue()
        {
            var bytes = Encoding.UTF8.GetBytes(DisplayName ?? "");
            Array.Resize(ref bytes, Math.Max(bytes.Length, 20)); // zero-padded, as the app trims '\0'
            return bytes;
        }

        public void Register() => SimulatedRadio.Register(this);
        public void Unregister() => SimulatedRadio.Unregister(Id);

        public ReaderKey AddKey(byte[] key, uint serial = 0, string wiegand26 = null, string wiegand34 = null)
        {
            if (key == null || key.Length != KeyLength) throw new ArgumentException($"An air key is {KeyLength} bytes", nameof(key));
            var k = new ReaderKey { Key = (byte[])key.Clone(), Serial = serial, Wiegand26 = wiegand26, Wiegand34 = wiegand34 };
            lock (_gate)
            {
                _keys.RemoveAll(x => x.Key.SequenceEqual(key));
                _keys.Add(k);
                IsInitialized = true;
            }
            return k;
        }

        public bool RemoveKey(byte[] key) { lock (_gate) return _keys.RemoveAll(x => x.Key.SequenceEqual(key)) > 0; }

        /// <summary>A touch on the reader's sensor: answers the command waiting for it.</summary>
        public bool ConfirmSensor()
        {
            byte[] packet;
            lock (_gate) { packet = _pendingSensor; _pendingSensor = null; }
            if (packet == null) return false;
            FindCharacteristic(ReplyId).SetValue(Answer(packet, sensorConfirmed: true)); // notifies
            return true;
        }

        private void OnWrite(byte[] packet)
        {
            if (packet.Length == PacketLength && packet.All(b => b == 0))
            {
                FindCharacteristic(ReplyId).SetValue(new byte[PacketLength]); // clears the buffer
                return;
            }
            if (packet.Length == PacketLength && (packet[0] == SendVisualSignal || packet[0] == OpenByDistanceWithSensor))
            {
                lock (_gate) _pendingSensor = packet;
                FindCharacteristic(ReplyId).SetValue(new byte[PacketLength]);
                if (SensorDelay is TimeSpan delay) _ = Task.Delay(delay).ContinueWith(_ => ConfirmSensor(), TaskScheduler.Default);
                return;
            }
            FindCharacteristic(ReplyId).SetValue(Answer(packet, sensorConfirmed: false));
        }

        /// <summary>Works out the reply to one command packet from the key it carries and the reader's state.</summary>
        private byte[] Answer(byte[] packet, bool sensorConfirmed)
        {
            var reply = new byte[PacketLength];
            reply[0] = packet.Length > 0 ? packet[0] : (byte)0;
            if (packet.Length != PacketLength || packet[0] == 0 || packet[0] > OpenByDistanceWithSensor)
            {
                reply[1] = UnknownCommand;
                return Logs(reply, packet, null, false);
            }

            var keyBytes = packet.Skip(2).ToArray();
            ReaderKey key;
            lock (_gate) key = _keys.FirstOrDefault(k => k.Key.SequenceEqual(keyBytes));
            var opened = false;
            switch (packet[0])
            {
                case SendVisualSignal:
                    // The reader blinks; a touch on its sensor lets the sender's key in (initialization).
                    if (key == null && sensorConfirmed && AcceptsNewKeys) key = AddKey(keyBytes);
                    reply[1] = key != null ? Success : UnknownKey;
                    break;
                case GetSerial:
                    reply[1] = key != null ? Success : UnknownKey;
                    if (key != null) { reply[2] = (byte)(Serial >> 24); reply[3] = (byte)(Serial >> 16); reply[4] = (byte)(Serial >> 8); reply[5] = (byte)Serial; }
                    break;
                case GetSupportedModes:
                    reply[1] = key != null ? Success : UnknownKey;
                    if (key != null) for (var i = 0; i < 4; i++) reply[2 + i] = (byte)(((int)Modes >> i) & 1);
                    break;
                default: // OpenBy*: the mode's bit is command - 4
                    var mode = (ReaderModes)(1 << (packet[0] - OpenByScreen));
                    reply[1] = key == null ? UnknownKey : !Modes.HasFlag(mode) ? AccessDenied : Success;
                    opened = reply[1] == Success;
                    break;
            }
            return Logs(reply, packet, key, opened);
        }

        private byte[] Logs(byte[] reply, byte[] packet, ReaderKey key, bool opened)
        {
            var entry = new ReaderLogEntry
            {
                Time = DateTimeOffset.Now,
                Command = reply[0] < CommandNames.Length ? CommandNames[reply[0]] : $"Command {reply[0]}",
                Result = ResultNames[reply[1]],
                KeySerial = key?.Serial ?? 0,
                Rssi = packet.Length > 1 ? -packet[1] : 0,
                DoorOpened = opened,
            };
            lock (_gate) _log.Add(entry);
            Logged?.Invoke(entry);
            return reply;
        }

        private void Advertise()
        {
            AdvertisementRecords.Clear();
            AdvertisementRecords.Add(new KeyValuePair<int, byte[]>(0x09, Encoding.UTF8.GetBytes(Name))); // complete local name
            AdvertisementRecords.Add(new KeyValuePair<int, byte[]>(0x07, ServiceId.ToByteArray(true).Reverse().ToArray())); // 128-bit service
            var beacon = new byte[] { 0x4C, 0x00, 0x02, 0x15 } // iBeacon: major/minor = serial, big-endian
                .Concat(BeaconUuid.ToByteArray(true))
                .Concat(new[] { (byte)(Serial >> 24), (byte)(Serial >> 16), (byte)(Serial >> 8), (byte)Serial, (byte)0xC5 })
                .ToArray();
            AdvertisementRecords.Add(new KeyValuePair<int, byte[]>(0xFF, beacon));
        }
    }
}
