// Replacement for Plugin.BLE, written for this build: the adapter works over a simulated radio.
// A host or test registers SimulatedPeripheral objects (id, name, rssi, services, characteristics with
// write/read handlers); scanning, connecting, reading, writing and notifications act on those.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.EventArgs;
using Plugin.BLE.Abstractions.Exceptions;

namespace Plugin.BLE.Abstractions
{
    public enum BluetoothState { Unknown, Unavailable, Unauthorized, TurningOn, On, TurningOff, Off }
    public enum DeviceState { Disconnected, Connecting, Connected, Limited }

    public class ConnectParameters
    {
        public ConnectParameters(bool autoConnect = false, bool forceBleTransport = false)
        {
            AutoConnect = autoConnect;
            ForceBleTransport = forceBleTransport;
        }
        public bool AutoConnect { get; }
        public bool ForceBleTransport { get; }
    }
}

namespace Plugin.BLE.Abstractions.Contracts
{
    public interface IBluetoothLE
    {
        BluetoothState State { get; }
        bool IsAvailable { get; }
        bool IsOn { get; }
        IAdapter Adapter { get; }
    }

    public interface IAdapter
    {
        event EventHandler<DeviceEventArgs> DeviceDiscovered;
        bool IsScanning { get; }
        int ScanTimeout { get; set; }
        Task StartScanningForDevicesAsync(Func<IDevice, bool> deviceFilter = null, bool allowDuplicatesKey = false, CancellationToken cancellationToken = default);
        Task ConnectToDeviceAsync(IDevice device, ConnectParameters connectParameters = null, CancellationToken cancellationToken = default);
        Task<IDevice> ConnectToKnownDeviceAsync(Guid deviceGuid, ConnectParameters connectParameters = null, CancellationToken cancellationToken = default);
        Task DisconnectDeviceAsync(IDevice device);
    }

    public interface IDevice : IDisposable
    {
        Guid Id { get; }
        string Name { get; }
        int Rssi { get; }
        DeviceState State { get; }
        Task<IService> GetServiceAsync(Guid id, CancellationToken cancellationToken = default);
        Task<int> RequestMtuAsync(int requestValue);
        Task<bool> UpdateRssiAsync();
    }

    public interface IService : IDisposable
    {
        Guid Id { get; }
        IDevice Device { get; }
        Task<ICharacteristic> GetCharacteristicAsync(Guid id);
    }

    public interface ICharacteristic
    {
        Guid Id { get; }
        byte[] Value { get; }
        bool CanRead { get; }
        bool CanWrite { get; }
        bool CanUpdate { get; }
        event EventHandler<CharacteristicUpdatedEventArgs> ValueUpdated;
        Task<byte[]> ReadAsync(CancellationToken cancellationToken = default);
        Task<bool> WriteAsync(byte[] data, CancellationToken cancellationToken = default);
        Task StartUpdatesAsync(CancellationToken cancellationToken = default);
        Task StopUpdatesAsync(CancellationToken cancellationToken = default);
    }
}

namespace Plugin.BLE.Abstractions.EventArgs
{
    public class DeviceEventArgs : System.EventArgs
    {
        public IDevice Device { get; set; }
    }

    public class CharacteristicUpdatedEventArgs : System.EventArgs
    {
        public CharacteristicUpdatedEventArgs(ICharacteristic characteristic) { Characteristic = characteristic; }
        public ICharacteristic Characteristic { get; }
    }
}

namespace Plugin.BLE.Abstractions.Exceptions
{
    public class DeviceConnectionException : Exception
    {
        public DeviceConnectionException(Guid deviceId, string deviceName, string message) : base(message)
        {
            DeviceId = deviceId;
            DeviceName = deviceName;
        }
        public Guid DeviceId { get; }
        public string DeviceName { get; }
    }

    public class DeviceDiscoverException : Exception
    {
        public DeviceDiscoverException(string message = "Scanning failed") : base(message) { }
    }
}

namespace Plugin.BLE
{
    public static class CrossBluetoothLE
    {
        public static IBluetoothLE Current { get; } = new SimulatedBluetoothLE();
    }

    public static class SimulatedRadio
    {
        private static readonly List<SimulatedPeripheral> Registered = new List<SimulatedPeripheral>();
        public static BluetoothState State { get; set; } = BluetoothState.On;
        public static event Action<SimulatedPeripheral> PeripheralAdded;

        public static IReadOnlyList<SimulatedPeripheral> Peripherals { get { lock (Registered) return Registered.ToList(); } }

        public static void Register(SimulatedPeripheral peripheral)
        {
            lock (Registered)
            {
                Registered.RemoveAll(p => p.Id == peripheral.Id);
                Registered.Add(peripheral);
            }
            PeripheralAdded?.Invoke(peripheral);
        }

        public static bool Unregister(Guid id) { lock (Registered) return Registered.RemoveAll(p => p.Id == id) > 0; }

        public static SimulatedPeripheral Find(Guid id) { lock (Registered) return Registered.FirstOrDefault(p => p.Id == id); }
    }

    public class SimulatedBluetoothLE : IBluetoothLE
    {
        public BluetoothState State => SimulatedRadio.State;
        public bool IsAvailable => State != BluetoothState.Unavailable && State != BluetoothState.Unauthorized;
        public bool IsOn => State == BluetoothState.On;
        public IAdapter Adapter { get; } = new SimulatedAdapter();
    }

    public class SimulatedAdapter : IAdapter
    {
        public event EventHandler<DeviceEventArgs> DeviceDiscovered;
        public bool IsScanning { get; private set; }
        public int ScanTimeout { get; set; } = 10000;

        public async Task StartScanningForDevicesAsync(Func<IDevice, bool> deviceFilter = null, bool allowDuplicatesKey = false, CancellationToken cancellationToken = default)
        {
            if (SimulatedRadio.State != BluetoothState.On) throw new DeviceDiscoverException("Bluetooth is not on");
            var seen = new HashSet<Guid>();
            void Offer(SimulatedPeripheral p)
            {
                if (deviceFilter != null && !deviceFilter(p)) return;
                lock (seen) if (!seen.Add(p.Id) && !allowDuplicatesKey) return;
                DeviceDiscovered?.Invoke(this, new DeviceEventArgs { Device = p });
            }
            IsScanning = true;
            SimulatedRadio.PeripheralAdded += Offer;
            try
            {
                foreach (var p in SimulatedRadio.Peripherals) Offer(p);
                await Task.Delay(ScanTimeout, cancellationToken).ContinueWith(_ => { }, TaskScheduler.Default);
            }
            finally
            {
                SimulatedRadio.PeripheralAdded -= Offer;
                IsScanning = false;
            }
        }

        public Task ConnectToDeviceAsync(IDevice device, ConnectParameters connectParameters = null, CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            // connectParameters is not read, so AutoConnect and ForceBleTransport change nothing
            // here, whereas Plugin.BLE passes them on to the Android connection request. The
            // device also becomes Connected at once, with no round trip over a radio.
            var p = device as SimulatedPeripheral ?? throw new ArgumentException("Not a device of this adapter", nameof(device));
            if (SimulatedRadio.State != BluetoothState.On || SimulatedRadio.Find(p.Id) != p || !p.Connectable)
                throw new DeviceConnectionException(p.Id, p.Name, "Device is not reachable");
            p.State = DeviceState.Connected;
            return Task.CompletedTask;
        }

        public async Task<IDevice> ConnectToKnownDeviceAsync(Guid deviceGuid, ConnectParameters connectParameters = null, CancellationToken cancellationToken = default)
        {
            var p = SimulatedRadio.Find(deviceGuid) ?? throw new DeviceConnectionException(deviceGuid, null, "Device not found");
            await ConnectToDeviceAsync(p, connectParameters, cancellationToken);
            return p;
        }

        public Task DisconnectDeviceAsync(IDevice device)
        {
            if (device is SimulatedPeripheral p) p.Disconnect();
            return Task.CompletedTask;
        }
    }

    public class SimulatedPeripheral : IDevice
    {
        public SimulatedPeripheral(Guid id, string name, int rssi, params SimulatedService[] services)
        {
            Id = id;
            Name = name;
            Rssi = rssi;
            Services = services.ToList();
            foreach (var s in Services) s.Device = this;
        }

        public Guid Id { get; }
        public string Name { get; set; }
        public int Rssi { get; set; }
        public bool Connectable { get; set; } = true;
        public int MaxMtu { get; set; } = 512;
        public int Mtu { get; private set; } = 23;
        public DeviceState State { get; internal set; }
        public List<SimulatedService> Services { get; }
        public List<KeyValuePair<int, byte[]>> AdvertisementRecords { get; } = new List<KeyValuePair<int, byte[]>>();

        public SimulatedCharacteristic FindCharacteristic(Guid id) => Services.SelectMany(s => s.Characteristics).FirstOrDefault(c => c.Id == id);

        public void Notify(Guid characteristicId, byte[] value) =>
            (FindCharacteristic(characteristicId) ?? throw new ArgumentException("Unknown characteristic", nameof(characteristicId))).SetValue(value);

        internal void EnsureConnected()
        {
            if (State != DeviceState.Connected) throw new DeviceConnectionException(Id, Name, "Device is not connected");
        }

        internal void Disconnect()
        {
            State = DeviceState.Disconnected;
            foreach (var c in Services.SelectMany(s => s.Characteristics)) c.Updating = false;
        }

        public Task<IService> GetServiceAsync(Guid id, CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            EnsureConnected();
            return Task.FromResult<IService>(Services.FirstOrDefault(s => s.Id == id));
        }

        public Task<int> RequestMtuAsync(int requestValue)
        {
            EnsureConnected();
            Mtu = Math.Min(requestValue, MaxMtu);
            return Task.FromResult(Mtu);
        }

        /// <summary>
        /// Rssi is left unchanged, and the result only reports whether the peripheral is connected.
        /// Plugin.BLE instead asks the radio for a fresh signal reading and updates Rssi from it.
        /// </summary>
        public Task<bool> UpdateRssiAsync() => Task.FromResult(State == DeviceState.Connected);

        public void Dispose() => Disconnect();
        public override string ToString() => Name ?? Id.ToString();
    }

    public class SimulatedService : IService
    {
        public SimulatedService(Guid id, params SimulatedCharacteristic[] characteristics)
        {
            Id = id;
            Characteristics = characteristics.ToList();
            foreach (var c in Characteristics) c.Service = this;
        }

        public Guid Id { get; }
        public IDevice Device { get; internal set; }
        public List<SimulatedCharacteristic> Characteristics { get; }

        public Task<ICharacteristic> GetCharacteristicAsync(Guid id)
        {
            ((SimulatedPeripheral)Device).EnsureConnected();
            return Task.FromResult<ICharacteristic>(Characteristics.FirstOrDefault(c => c.Id == id));
        }

        // A service handle owns nothing: the peripheral keeps the state.
        public void Dispose() { }
    }

    public class SimulatedCharacteristic : ICharacteristic
    {
        private readonly object _gate = new object();
        private byte[] _value = Array.Empty<byte>();

        public SimulatedCharacteristic(Guid id, bool canRead, bool canWrite, bool canUpdate)
        {
            Id = id;
            CanRead = canRead;
            CanWrite = canWrite;
            CanUpdate = canUpdate;
        }

        public Guid Id { get; }
        public bool CanRead { get; }
        public bool CanWrite { get; }
        public bool CanUpdate { get; }
        public SimulatedService Service { get; internal set; }
        public byte[] Value { get { lock (_gate) return _value; } }
        public List<byte[]> Written { get; } = new List<byte[]>();
        public Action<byte[], SimulatedPeripheral> WriteHandler { get; set; }
        public Func<SimulatedPeripheral, byte[]> ReadHandler { get; set; }
        internal bool Updating { get; set; }

        public event EventHandler<CharacteristicUpdatedEventArgs> ValueUpdated;

        private SimulatedPeripheral Peripheral => (SimulatedPeripheral)Service.Device;

        public void SetValue(byte[] value)
        {
            lock (_gate) _value = value ?? Array.Empty<byte>();
            if (Updating) ValueUpdated?.Invoke(this, new CharacteristicUpdatedEventArgs(this));
        }

        public Task<byte[]> ReadAsync(CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            if (!CanRead) throw new InvalidOperationException("Characteristic does not support read");
            Peripheral.EnsureConnected();
            // With no ReadHandler, the read returns whatever SetValue last stored, which is an
            // empty array at first. Plugin.BLE always fetches the value from the peripheral.
            if (ReadHandler != null) lock (_gate) _value = ReadHandler(Peripheral) ?? Array.Empty<byte>();
            return Task.FromResult(Value);
        }

        public Task<bool> WriteAsync(byte[] data, CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            if (!CanWrite) throw new InvalidOperationException("Characteristic does not support write");
            if (Peripheral.State != DeviceState.Connected) return Task.FromResult(false);
            var copy = (byte[])data.Clone();
            lock (Written) Written.Add(copy);
            WriteHandler?.Invoke(copy, Peripheral);
            return Task.FromResult(true);
        }

        /// <summary>
        /// Only a flag is set, so ValueUpdated fires only when the host calls SetValue or Notify
        /// while the flag is on. Plugin.BLE instead writes the characteristic's notification
        /// descriptor on the peripheral and raises ValueUpdated for values the radio sends. The
        /// token is not read.
        /// </summary>
        public Task StartUpdatesAsync(CancellationToken cancellationToken = default)
        {
            if (!CanUpdate) throw new InvalidOperationException("Characteristic does not support notifications");
            Peripheral.EnsureConnected();
            Updating = true;
            return Task.CompletedTask;
        }

        /// <summary>
        /// The token is not read and the connection is not checked; the flag simply drops, as
        /// Disconnect also does for every characteristic. Plugin.BLE writes the notification
        /// descriptor on the peripheral to turn updates off.
        /// </summary>
        public Task StopUpdatesAsync(CancellationToken cancellationToken = default)
        {
            Updating = false;
            return Task.CompletedTask;
        }
    }
}
