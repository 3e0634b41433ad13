/*
 * Drives BLE air-key readers. It pairs with a newly found reader to learn its serial, supported
 * open modes and name, opens a stored reader on request, and scans for nearby readers. It also
 * opens readers on its own when the beacon service reports one close enough. Every exchange uses
 * one GATT service: a 32-byte packet (command byte, negated RSSI byte, 30-byte key) is written to
 * a write characteristic, and a reply with the same layout (echoed command, result byte, 30
 * content bytes) is read back from a read characteristic. A device is put into the Connected state
 * with an MTU request before any command, and Disconnect runs in finally blocks afterward. Beacon
 * handling shares the _isConnecting flag and a locked list of recently opened serials, while the
 * sensor path shares _sensorConfirmationTcs with the notification handler that completes it.
 */
using System;
using System.Text;
using System.Linq;
using System.Runtime;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;

using Xamarin.Forms;

using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

using Polly;
using Plugin.BLE;
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.EventArgs;
using Plugin.BLE.Abstractions.Exceptions;

using QuadeMex.Enums.AirKeys;
using QuadeMex.Exceptions;
using QuadeMex.Entities;
using QuadeMex.Interfaces;
using QuadeMex.Helpers;
using QuadeMex.Interfaces.SqLite;
using QuadeMex.Interfaces.AirKeys;
using QuadeMex.Models.AirKeys;
using QuadeMex.Models.Beacons;

using IDevice = Plugin.BLE.Abstractions.Contracts.IDevice;

namespace QuadeMex.Services.AirKeys
{
    /// <summary>
    /// Implements IBluetoothManager on top of the plugin's current adapter; all database access
    /// goes through short-lived contexts from the injected factory.
    /// </summary>
    public class BluetoothManager : IBluetoothManager
    {
        #region Const

        /// <summary>
        /// Upper bound for each single BLE step: service lookup, connect, write, read, RSSI update
        /// and scan. Each step builds its own linked token source with this delay, so one full
        /// command can take several multiples of it.
        /// </summary>
        private static readonly TimeSpan BleTimeout = TimeSpan.FromSeconds(10);
        /// <summary>
        /// Minimum pause in SendCommand between writing the command packet and reading the reply.
        /// </summary>
        private static readonly TimeSpan WriteReadDelay = TimeSpan.FromMilliseconds(100);

        #endregion

        #region Constructor

        /// <summary>
        /// Hooks beacon detections into OnBeaconsDetected, which is the entry point for automatic
        /// opening through HandleBeacon.
        /// </summary>
        public BluetoothManager(
            IMacsBeaconService macsBeaconService,
            ILoggerFactory loggerProvider,
            ISeltezoDbContextFactory dbContextFactory,
            IHistoryRepo historyRepo,
            IAppSettingsService appSettingsService)
        {
            _logger = loggerProvider.CreateLogger("BluetoothManager");
            _dbContextFactory = dbContextFactory;
            _historyRepo = historyRepo;
            _appSettingsService = appSettingsService;
            _beaconService = macsBeaconService;
            // Removing the handler before adding it keeps this instance's handler attached to the
            // beacon service only once.
            macsBeaconService.BeaconsDetected -= OnBeaconsDetected;
            macsBeaconService.BeaconsDetected += OnBeaconsDetected;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Resolved from the plugin's current instance on every access rather than cached.
        /// </summary>
        private IBluetoothLE Ble => CrossBluetoothLE.Current;
        private IAdapter Adapter => Ble.Adapter;

        /// <summary>
        /// True only when the adapter is available, reports itself on, and its state is On or
        /// TurningOn. The public entry points and HandleBeacon check it before touching the
        /// adapter.
        /// </summary>
        public bool IsBleAvailable => Ble.IsAvailable
            && Ble.IsOn
            && (Ble.State == BluetoothState.On || Ble.State == BluetoothState.TurningOn);

        #endregion

        #region Fields

        /// <summary>
        /// Set while HandleBeacon runs so that OnBeaconsDetected and HandleBeacon drop further
        /// beacons; it is reset in HandleBeacon's finally block.
        /// </summary>
        private bool _isConnecting;
        /// <summary>
        /// Serials of readers opened by beacon handling within the last 20 seconds. Duplicates are
        /// allowed, and each PreventMultiOpening call removes the one entry it added. All access
        /// goes through the three helpers that lock _openedDevicesLocker.
        /// </summary>
        private readonly List<long> _openedDevicesList = new List<long>();
        private readonly object _openedDevicesLocker = new object();

        private readonly ISeltezoDbContextFactory _dbContextFactory;
        private readonly IHistoryRepo _historyRepo;
        private readonly ILogger _logger;
        private readonly IAppSettingsService _appSettingsService;
        private readonly IMacsBeaconService _beaconService;
        
        /// <summary>
        /// Both request and reply packets must be exactly this long, and the same value is
        /// requested as the MTU after connecting.
        /// </summary>
        private const int PacketLength = 32;
        /// <summary>
        /// Header size. Byte 0 carries the command (echoed back in replies); byte 1 carries the
        /// negated RSSI in requests and the result code in replies.
        /// </summary>
        private const int SysDataLength = 2;
        /// <summary>
        /// 30 bytes: the exact key length BuildCommand requires and the size of what GetContent
        /// returns for a valid reply.
        /// </summary>
        private const int ContentLength = PacketLength - SysDataLength;
        /// <summary>
        /// Total time allowed for one beacon-triggered open, covering the database lookup, the
        /// connection policy and the command itself.
        /// </summary>
        private const int HandleBeaconTimeoutInSeconds = 35;
        /// <summary>
        /// Completed by ReadCharacteristicOnValueUpdated when a nonzero notification arrives. Each
        /// SensorConfirmationAsync call replaces it with a fresh instance.
        /// </summary>
        private TaskCompletionSource<byte[]> _sensorConfirmationTcs;

        #endregion

        #region Methods

        /// <summary>
        /// Pairs with a newly found reader. It connects, asks for a visual signal confirmed through
        /// the sensor path, reads the serial and supported modes by command, and reads the name
        /// from a characteristic. Every failure surfaces as an exception, and the device is
        /// disconnected whether or not pairing succeeded.
        /// </summary>
        public async Task<AirKeyInitializeResult> InitializeReader(IDevice device, byte[] key, CancellationToken cancellationToken = default)
        {
            // The outer try exists so that Disconnect runs after the inner catch has wrapped any
            // plugin connection error.
            try
            {
                try
                {
                    if (!IsBleAvailable)
                    {
                        throw new SelteZoBleException(BleErrorCode.BleDisabled);
                    }
                    
                    //Connect
                    await ConnectAsync(device, cancellationToken);

                    //SendVisualSignal
                    var sendVisualSignalResponse = await SensorConfirmationAsync(device, BleCommand.SendVisualSignal, key, cancellationToken);
                    // A reply is accepted only when it has the right length and echoes the
                    // command, and only then is its result byte checked for Success. The same pair
                    // of checks repeats for each command below. Because the visual signal goes
                    // through the sensor path, this step waits for a nonzero notification, bounded
                    // only by the caller's token.
                    if (!ValidateResponse(BleCommand.SendVisualSignal, sendVisualSignalResponse))
                    {
                        throw new SelteZoBleException(BleCommand.SendVisualSignal.ToString(), BleErrorCode.CommandResponseFailed);
                    }
                    var visualSignalResult = GetResult(sendVisualSignalResponse);
                    if (visualSignalResult != BleCommandResult.Success)
                    {
                        throw new SelteZoBleException(string.Format("{0} - {1}", BleCommand.SendVisualSignal, visualSignalResult), BleErrorCode.CommandResultResponseFailed);
                    }

                    //GetSerial
                    var serialResponse = await SendCommand(
                        device,
                        BleCommand.GetSerial,
                        key,
                        cancellationToken: cancellationToken);
                    if (!ValidateResponse(BleCommand.GetSerial, serialResponse))
                    {
                        throw new SelteZoBleException(BleCommand.GetSerial.ToString(), BleErrorCode.CommandResponseFailed);
                    }
                    var commandResult = GetResult(serialResponse);
                    if (commandResult != BleCommandResult.Success)
                    {
                        throw new SelteZoBleException(string.Format("{0} - {1}", BleCommand.GetSerial, commandResult), BleErrorCode.CommandResultResponseFailed);
                    }
                    // The serial is the first four content bytes, most significant first. On
                    // little-endian hosts they are reversed so BitConverter reads them correctly:
                    // content 00 00 01 02 becomes 02 01 00 00, giving 0x00000102 = 258.
                    byte[] serial = new byte[4];
                    Array.Copy(GetContent(serialResponse), 0, serial, 0, serial.Length);
                    if (BitConverter.IsLittleEndian)
                    {
                        Array.Reverse(serial);
                    }

                    //GetSupportedModes
                    var modesResponse = await SendCommand(
                        device,
                        BleCommand.GetSupportedModes,
                        key,
                        cancellationToken: cancellationToken);
                    if (!ValidateResponse(BleCommand.GetSupportedModes, modesResponse))
                    {
                        throw new SelteZoBleException(BleCommand.GetSupportedModes.ToString(), BleErrorCode.CommandResponseFailed);
                    }
                    if (GetResult(modesResponse) != BleCommandResult.Success)
                    {
                        throw new SelteZoBleException(string.Format("{0} - {1}", BleCommand.GetSupportedModes, GetResult(modesResponse)), BleErrorCode.CommandResultResponseFailed);
                    }
                    OpenByMode finalModes = OpenByMode.None;
                    // Each mode flag gets one content byte, in flag order. The count is the number
                    // of OpenByMode names minus one, which leaves out None.
                    int count = Enum.GetNames(typeof(OpenByMode)).Length - 1;
                    byte[] supportedModes = GetContent(modesResponse).Take(count).ToArray();
                    for (int i = 1; i <= count; i++)
                    {
                        // Byte i-1 maps to the flag 1 << (i-1), and any nonzero byte enables it.
                        // For example, with four modes the bytes 01 00 01 00 set the flags with
                        // values 1 and 4.
                        OpenByMode mode = (OpenByMode)(1 << (i - 1));

                        if (Convert.ToBoolean(supportedModes[i - 1]))
                        {
                            finalModes |= mode;
                        }
                    }
                    
                    //Read Characteristics
                    string deviceName = null;
                    // The name is read from a separate characteristic on the same service. A null
                    // or empty read leaves deviceName null, and trailing NUL padding is trimmed
                    // from the decoded UTF-8 text.
                    using (var bleService = await GetService(device, cancellationToken))
                    {
                        var deviceNameValue = await ReadCharacteristic(bleService, Guid.Parse("b3a6434b-07b7-40b3-a4f1-afb3a962ba4b"), cancellationToken);
                        if (deviceNameValue != null && deviceNameValue.Length > 0)
                        {
                            deviceName = Encoding.UTF8.GetString(deviceNameValue).TrimEnd('\0');
                        }
                    }

                    // BitConverter.ToUInt32 reads the four reordered bytes as host-order serial;
                    // the device's Id is returned alongside the modes and name.
                    return new AirKeyInitializeResult(BitConverter.ToUInt32(serial), finalModes, device.Id, deviceName);
                }
                catch (DeviceConnectionException e)
                {
                    _logger.LogError(e, "Ble pairing failed");
                    throw new SelteZoBleException("Ble pairing failed", e, BleErrorCode.BluetoothDeviceConnectionException);
                }
            }
            finally
            {
                //Disconnect
                await Disconnect(device);
            }
        }
        
        /// <summary>
        /// Opens a reader stored in the database by its Id, using the given mode, which must be
        /// among the reader's AllowedModes. The reply is checked for length and echoed command, but
        /// its result code is returned rather than checked, so a non-Success result does not throw
        /// here.
        /// </summary>
        public async Task<BleCommandResult> Open(int readerId, OpenByMode mode, CancellationToken cancellationToken)
        {
            if (!IsBleAvailable)
            {
                throw new SelteZoBleException(BleErrorCode.BleDisabled);
            }
            
            AirReader deviceToOpen;
            // The context is disposed before any BLE work starts.
            await using (var context = _dbContextFactory.CreateSelteZoDbContext())
            {
                deviceToOpen = await context.AirReaders
                    .Include(d => d.AirKeyMetadata)
                    .FirstOrDefaultAsync(d => d.Id == readerId, cancellationToken);
            }

            if (deviceToOpen == null)
            {
                throw new SelteZoBleException(BleErrorCode.DeviceNotFound);
            }
            if (!deviceToOpen.AllowedModes.HasFlag(mode))
            {
                throw new SelteZoBleException(BleErrorCode.DeviceDoesNotSupportThisMode);
            }

            // ConnectToKnownAsync returns null instead of throwing when the device does not end up
            // Connected. That case is turned into a connection error inside the try, so finally
            // still runs Disconnect, which ignores null.
            using var device = await ConnectToKnownAsync(deviceToOpen.DeviceId, cancellationToken);
            try
            {
                if (device == null)
                {
                    throw new SelteZoBleException(BleErrorCode.BluetoothDeviceConnectionException);
                }
                
                //Open
                var command = mode switch
                {
                    OpenByMode.Screen => BleCommand.OpenByScreen,
                    OpenByMode.AppButton => BleCommand.OpenByAppButton,
                    OpenByMode.Distance => BleCommand.OpenByDistance,
                    OpenByMode.DistanceWithSensor => BleCommand.OpenByDistanceWithSensor,
                    _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null)
                };
                _logger.LogInformation("Open - sending command");
                var openResponse = await SendCommand(
                    device,
                    command,
                    deviceToOpen.AirKeyMetadata.Key,
                    cancellationToken: cancellationToken);
                if (!ValidateResponse(command, openResponse))
                {
                    throw new SelteZoBleException(command.ToString(), BleErrorCode.CommandResponseFailed);
                }

                return GetResult(openResponse);
            }
            catch (DeviceConnectionException e)
            {
                _logger.LogError(e, "Ble pairing failed");
                throw new SelteZoBleException("Ble pairing failed", e, BleErrorCode.BluetoothDeviceConnectionException);
            }
            finally
            {
                await Disconnect(device);
            }
        }

        /// <summary>
        /// Scans for up to BleTimeout, or until the caller cancels, and raises DeviceDiscovered for
        /// advertised devices whose name contains AIR in any letter case. Timeout and cancellation
        /// end the scan normally; plugin discovery and connection failures are rethrown as
        /// SelteZoBleException.
        /// </summary>
        public async Task StartBleScanning(CancellationToken cancellationToken = default)
        {
            if (!IsBleAvailable)
            {
                _logger.LogInformation("BLE disabled");
                throw new SelteZoBleException("BLE disabled", BleErrorCode.BleDisabled);
            }

            try
            {
                using var innerCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
                innerCts.CancelAfter(BleTimeout);
                
                // Inside the class, DeviceDiscovered refers to the delegate currently stored in
                // the event, so the handlers subscribed at this moment are the ones forwarded.
                // Handlers added during the scan are not, and with no subscribers nothing is
                // attached. The finally block detaches the same delegate.
                Adapter.DeviceDiscovered += DeviceDiscovered;

                await Adapter.StartScanningForDevicesAsync(
                    cancellationToken: innerCts.Token,
                    deviceFilter: device => device.Name?.Contains("AIR", StringComparison.OrdinalIgnoreCase) == true
                );
            }
            catch (DeviceConnectionException e)
            {
                _logger.LogError(e, "Ble pairing failed");
                throw new SelteZoBleException("Ble pairing failed", e, BleErrorCode.BluetoothDeviceConnectionException);
            }
            catch (DeviceDiscoverException e)
            {
                _logger.LogError(e, "Ble discover failed");
                throw new SelteZoBleException("Ble discover failed", e, BleErrorCode.BluetoothDeviceDiscoverException);
            }
            catch (TaskCanceledException)
            {
                // Cancellation, including BleTimeout expiring, is the normal way a scan ends, so
                // it returns instead of throwing.
                return;
            }
            finally
            {
                Adapter.DeviceDiscovered -= DeviceDiscovered;
            }
        }

        /// <summary>
        /// Sends a command that needs physical confirmation at the reader. It subscribes to
        /// notifications on the read characteristic, writes the packet, and waits for a
        /// notification with any nonzero byte. It then reads the characteristic once more and
        /// returns that value. Unlike SendCommand, it neither clears the buffer nor refreshes RSSI
        /// before writing.
        /// </summary>
        private async Task<byte[]> SensorConfirmationAsync(
            IDevice device,
            BleCommand command,
            byte[] key,
            CancellationToken cancellationToken)
        {
            if (device == null)
            {
                throw new ArgumentNullException(nameof(device));
            }

            // This token bounds only the service lookup; the write and the final read each build
            // their own timeout.
            using var cts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            cts.CancelAfter(BleTimeout);

            using var bleService = await device.GetServiceAsync(Guid.Parse("be94340e-a5e4-41cb-b358-0102d46f47a7"), cts.Token);
            if (bleService == null)
            {
                throw new SelteZoBleException(BleErrorCode.ServiceNotFound);
            }

            // Created before subscribing, so an early notification already has a task to complete.
            // A second call replaces the shared field, and the handler then completes only the
            // newer task.
            _sensorConfirmationTcs = new TaskCompletionSource<byte[]>();

            var readCharacteristic = await bleService.GetCharacteristicAsync(Guid.Parse("3848d740-f957-4b7a-aabc-a073b6fac0a9"));
            if (!readCharacteristic.CanRead)
            {
                throw new SelteZoBleException(BleErrorCode.CharacteristicCanNotRead);
            }

            // Subscribing and starting updates are both undone in finally, even when a later step
            // throws.
            readCharacteristic.ValueUpdated += ReadCharacteristicOnValueUpdated;
            try
            {
                await readCharacteristic.StartUpdatesAsync();

                var writeCharacteristic = await bleService.GetCharacteristicAsync(Guid.Parse("e8c086d1-9b69-4b83-bda8-d9e7e3e2045f"));
                if (!writeCharacteristic.CanWrite)
                {
                    throw new SelteZoBleException(BleErrorCode.CharacteristicCanNotWrite);
                }

                // Uses whatever RSSI is already stored on the device; a zero value becomes byte 0
                // of the RSSI slot.
                var packet = BuildCommand(command, device.Rssi, key);

                using (var writeCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken))
                {
                    writeCts.CancelAfter(BleTimeout);

                    if (!await writeCharacteristic.WriteAsync(packet, writeCts.Token))
                    {
                        throw new SelteZoBleException(BleErrorCode.CharacteristicCanNotWrite);
                    }
                }

                // Only a nonzero notification or the caller's token ends this wait, not
                // BleTimeout. With a token that never cancels, it waits until such a notification
                // arrives.
                await using (cancellationToken.Register(() => { _sensorConfirmationTcs?.TrySetCanceled(); }))
                {
                    await _sensorConfirmationTcs.Task;
                }

                using var readCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
                readCts.CancelAfter(BleTimeout);

                // The returned packet comes from a fresh read, not from the notification value
                // that completed the wait.
                return await readCharacteristic.ReadAsync(readCts.Token);
            }
            finally
            {
                readCharacteristic.ValueUpdated -= ReadCharacteristicOnValueUpdated;
                await readCharacteristic.StopUpdatesAsync();
            }
        }

        /// <summary>
        /// All-zero values are ignored, so only a filled reply ends the wait in
        /// SensorConfirmationAsync. TrySetResult turns later notifications into no-ops, and a null
        /// field is skipped.
        /// </summary>
        private void ReadCharacteristicOnValueUpdated(object sender, CharacteristicUpdatedEventArgs e)
        {
            var value = e.Characteristic.Value;
            if (value.Any(b => b != 0))
            {
                _sensorConfirmationTcs?.TrySetResult(value);
            }
        }

        /// <summary>
        /// Connects to a previously known device by Guid and returns it only once it is Connected
        /// and the MTU has been requested. Any other end state returns null, while plugin
        /// connection failures throw SelteZoBleException.
        /// </summary>
        private async Task<IDevice> ConnectToKnownAsync(Guid guid, CancellationToken cancellationToken = default)
        {
            using var foundCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            foundCts.CancelAfter(BleTimeout);

            try
            {
                _logger.LogInformation("Starting connecting to known device");
                var device = await Adapter.ConnectToKnownDeviceAsync(guid, new ConnectParameters(true, true), foundCts.Token);
                if (device == null)
                {
                    _logger.LogInformation("Device not connected. Returned null");
                    return null;
                }

                // A known device can come back disconnected or limited; in that case one explicit
                // connect is attempted under a fresh BleTimeout.
                if (device.State is DeviceState.Disconnected or DeviceState.Limited)
                {
                    _logger.LogInformation("Device not connected. Trying connect to not known  device");
                    using var connectionCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
                    connectionCts.CancelAfter(BleTimeout);
                    await Adapter.ConnectToDeviceAsync(device, new ConnectParameters(true, true), connectionCts.Token);
                }

                // A device still connecting gets a single 500 ms grace period. If it is not
                // Connected after that, the method returns null rather than waiting longer.
                if (device.State == DeviceState.Connecting)
                {
                    _logger.LogInformation("Device connecting");
                    await Task.Delay(500, cancellationToken);
                }

                if (device.State == DeviceState.Connected)
                {
                    _logger.LogInformation("Device connected. Requesting MTU");
                    // Requests an MTU equal to PacketLength; the outcome of the request is not
                    // checked before the device is returned.
                    await device.RequestMtuAsync(PacketLength);
                    _logger.LogInformation("Device connected. MTU Updated");

                    return device;
                }

                _logger.LogWarning($"BLE Connection failed. State: {device.State}");
                return null;
            }
            catch (DeviceConnectionException e)
            {
                _logger.LogError(e, "Ble pairing failed");
                throw new SelteZoBleException("Ble pairing failed", e, BleErrorCode.BluetoothDeviceConnectionException);
            }
        }

        /// <summary>
        /// Connects to a device object found by a scan and returns only when it is Connected with
        /// the MTU requested. Unlike ConnectToKnownAsync, every other outcome throws
        /// SelteZoBleException.
        /// </summary>
        private async Task ConnectAsync(IDevice device, CancellationToken cancellationToken = default)
        {
            using var foundCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            foundCts.CancelAfter(BleTimeout);

            _logger.LogInformation("Starting connecting to device");
            await Adapter.ConnectToDeviceAsync(device, new ConnectParameters(true, true), foundCts.Token);
            if (device == null)
            {
                _logger.LogInformation("Device not connected");
                throw new SelteZoBleException(BleErrorCode.BluetoothDeviceConnectionException);
            }

            // Same single 500 ms wait as in ConnectToKnownAsync before the final state check.
            if (device.State == DeviceState.Connecting)
            {
                _logger.LogInformation("Device connecting");
                await Task.Delay(500, cancellationToken);
            }

            if (device.State == DeviceState.Connected)
            {
                _logger.LogInformation("Device connected. Requesting MTU");
                await device.RequestMtuAsync(PacketLength);
                _logger.LogInformation("Device connected. MTU Updated");

                return;
            }

            _logger.LogWarning($"BLE Connection failed. State: {device.State}");
            throw new SelteZoBleException(BleErrorCode.BluetoothDeviceConnectionException);
        }

        /// <summary>
        /// Sends one command and returns the raw reply, in this order: service lookup, write
        /// characteristic, RSSI refresh, a zeroed packet to clear the buffer, the command packet, a
        /// 100 ms pause, then a read of the read characteristic. The reply is not validated here;
        /// callers run ValidateResponse and GetResult.
        /// </summary>
        private async Task<byte[]> SendCommand(
            IDevice device,
            BleCommand command,
            byte[] key,
            TimeSpan? readTimeout = null,
            CancellationToken cancellationToken = default)
        {
            if (device == null)
            {
                throw new ArgumentNullException(nameof(device));
            }

            using var bleService = await GetService(device, cancellationToken);

            _logger.LogInformation("SendCommand ble service found");

            var writeCharacteristic = await bleService.GetCharacteristicAsync(Guid.Parse("e8c086d1-9b69-4b83-bda8-d9e7e3e2045f"));
            if (!writeCharacteristic.CanWrite)
            {
                throw new SelteZoBleException(BleErrorCode.CharacteristicCanNotWrite);
            }

            // RSSI goes into byte 1 of the packet, so it is refreshed first when the plugin holds
            // none (zero).
            await UpdateRssi(device, cancellationToken);
            _logger.LogInformation("SendCommand RSSI updated");

            var packet = BuildCommand(command, device.Rssi, key);

            // Both writes below share this one BleTimeout budget.
            using var writeCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            writeCts.CancelAfter(BleTimeout);

            _logger.LogInformation("SendCommand Clearing buffer");
            if (!await writeCharacteristic.WriteAsync(new byte[PacketLength], writeCts.Token))
            {
                throw new SelteZoBleException(BleErrorCode.CharacteristicCanNotWrite);
            }

            _logger.LogInformation("SendCommand Writing command");
            if (!await writeCharacteristic.WriteAsync(packet, writeCts.Token))
            {
                throw new SelteZoBleException(BleErrorCode.CharacteristicCanNotWrite);
            }

            _logger.LogInformation($"{"SendCommand"} Waiting {WriteReadDelay.TotalMilliseconds} ms before reading");
            //Delay
            await Task.Delay(WriteReadDelay, cancellationToken);

            // The callers here leave readTimeout null, so the read falls back to BleTimeout.
            return await ReadCharacteristic(bleService, Guid.Parse("3848d740-f957-4b7a-aabc-a073b6fac0a9"), cancellationToken, readTimeout);
        }

        /// <summary>
        /// Refreshes RSSI only when it is zero, waiting at most BleTimeout or until the caller
        /// cancels. A timeout or failed update is logged, never thrown, and the update task may
        /// keep running afterward.
        /// </summary>
        private async Task UpdateRssi(IDevice device, CancellationToken cancellationToken)
        {
            if (device.Rssi != 0)
            {
                return;
            }

            using var rssiCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);

            var tcs = new TaskCompletionSource<bool>();
            rssiCts.CancelAfter(BleTimeout);

            await using (rssiCts.Token.Register(() => tcs.TrySetCanceled()))
            {
                var rssiTask = device.UpdateRssiAsync();
                // WhenAny never throws for a faulted or canceled task. Result is read only after
                // IsCompletedSuccessfully, so a faulted update is not rethrown.
                await Task.WhenAny(rssiTask, tcs.Task);
                if (!rssiTask.IsCompletedSuccessfully || !rssiTask.Result)
                {
                    _logger.LogInformation("Rssi not updated");
                }
            }
        }

        /// <summary>
        /// Looks up the reader's command service under its own BleTimeout. A missing service throws
        /// ServiceNotFound instead of returning null, and callers dispose the returned service with
        /// using.
        /// </summary>
        private async Task<IService> GetService(IDevice device, CancellationToken cancellationToken)
        {
            using var serviceCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            serviceCts.CancelAfter(BleTimeout);

            var service = await device.GetServiceAsync(Guid.Parse("be94340e-a5e4-41cb-b358-0102d46f47a7"), serviceCts.Token);
            if (service == null)
            {
                throw new SelteZoBleException(BleErrorCode.ServiceNotFound);
            }

            return service;
        }

        /// <summary>
        /// Reads one characteristic of the service, limited by readTimeout or, when that is null,
        /// by BleTimeout. A characteristic that cannot be read throws before any read is attempted.
        /// </summary>
        private async Task<byte[]> ReadCharacteristic(
            IService bleService,
            Guid characteristicId,
            CancellationToken cancellationToken,
            TimeSpan? readTimeout = null)
        {
            if (bleService == null)
            {
                throw new SelteZoBleException(BleErrorCode.ServiceNotFound);
            }

            var characteristic = await bleService.GetCharacteristicAsync(characteristicId);
            if (!characteristic.CanRead)
            {
                throw new SelteZoBleException(BleErrorCode.CharacteristicCanNotRead);
            }

            using var readCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            readCts.CancelAfter(readTimeout ?? BleTimeout);

            _logger.LogInformation("ReadCharacteristic reading characteristic");
            return await characteristic.ReadAsync(readCts.Token);
        }

        /// <summary>
        /// Builds the 32-byte request: byte 0 is the command code, byte 1 is the RSSI negated into
        /// a byte, and bytes 2 to 31 are the key, which must be exactly 30 bytes. For RSSI -67,
        /// byte 1 is 67. An RSSI above 0 or below -255 makes Convert.ToByte throw
        /// OverflowException.
        /// </summary>
        private byte[] BuildCommand(BleCommand command, int rssi, byte[] key)
        {
            if (key == null || key.Length != ContentLength)
            {
                throw new SelteZoBleException(BleErrorCode.KeyNotFoundOrIvalidSize);
            }

            var packet = new byte[PacketLength];
            Array.Copy(key, 0, packet, SysDataLength, key.Length);

            packet[0] = (byte)command;
            packet[1] = Convert.ToByte(-rssi);

            return packet;
        }

        /// <summary>
        /// Accepts only a 32-byte reply whose first byte echoes the command sent; the result byte
        /// is left to GetResult.
        /// </summary>
        private bool ValidateResponse(BleCommand command, byte[] answer)
        {
            if (answer == null || !answer.Any() || answer.Length != PacketLength)
            {
                return false;
            }

            return answer[0] == (byte)command;
        }

        /// <summary>
        /// Reads the result code from byte 1 without any length check, so call it only after
        /// ValidateResponse has accepted the packet.
        /// </summary>
        private BleCommandResult GetResult(byte[] data)
        {
            return (BleCommandResult)data[1];
        }

        /// <summary>
        /// Returns the 30 bytes after the header for a validated packet, and null for a null
        /// packet.
        /// </summary>
        private byte[] GetContent(byte[] packet)
        {
            if (packet == null)
            {
                return null;
            }

            return packet.Skip(SysDataLength).ToArray();
        }

        /// <summary>
        /// Disconnects only a device that is currently Connected. Null or any other state returns
        /// at once, so it can run in every finally block.
        /// </summary>
        private async Task Disconnect(IDevice device)
        {
            if (device == null || device.State != DeviceState.Connected)
            {
                return;
            }

            _logger.LogInformation("Disconnecting from device");
            await Adapter.DisconnectDeviceAsync(device);
            _logger.LogInformation("Disconnected successfully");
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised for each device the adapter reports during StartBleScanning, through the delegate
        /// attached there.
        /// </summary>
        public event EventHandler<Plugin.BLE.Abstractions.EventArgs.DeviceEventArgs> DeviceDiscovered;
        public event EventHandler BeaconHandled;

        #endregion

        /// <summary>
        /// Picks the nearest beacon from a detection batch. If it is within the configured opening
        /// distance, no beacon is being handled and its serial was not opened recently, it starts
        /// HandleBeacon without awaiting it; HandleBeacon catches its own exceptions.
        /// </summary>
        private void OnBeaconsDetected(object sender, MacsBeaconEventArgs e)
        {
            if (e.Beacons == null || !e.Beacons.Any())
            {
                return;
            }

            // On iOS, beacons with negative distance or no positive proximity are dropped, and the
            // rest are ordered by proximity, then distance; elsewhere only distance counts. For
            // beacons A (proximity 2, 0.5 m) and B (proximity 1, 1.5 m), iOS picks B and other
            // platforms pick A.
            var beacon = Device.RuntimePlatform == "iOS"
                ? e.Beacons
                    .Where(d => d.Distance >= 0 && d.Proximity > 0)
                    .OrderBy(d => d.Proximity)
                    .ThenBy(d => d.Distance)
                    .FirstOrDefault()
                : e.Beacons
                    .Where(d => d.Distance >= 0)
                    .OrderBy(d => d.Distance)
                    .FirstOrDefault();

            // Beacons farther than RangingOpenDistance are ignored, as is every beacon while
            // another is being handled or while its serial is in the 20-second opened list.
            if (beacon == null
                || beacon.Distance > _appSettingsService.RangingOpenDistance
                || _isConnecting
                || IsOpenedDevice(beacon.Serial))
            {
                return;
            }

            _ = HandleBeacon(beacon, e.ScreenActivation);
        }

        /// <summary>
        /// Opens the reader matching the beacon's serial according to the reader's current modes
        /// and writes a history record for each attempted command. Any failure is logged rather
        /// than thrown. The whole run is bounded by HandleBeaconTimeoutInSeconds, and beacons
        /// arriving while _isConnecting is set are dropped.
        /// </summary>
        private async Task HandleBeacon(MacsBeacon beacon, bool screenActivation)
        {
            if (_isConnecting)
            {
                return;
            }

            try
            {
                // Set before the availability check, so even the early returns below clear it in
                // finally.
                _isConnecting = true;

                if (!IsBleAvailable)
                {
                    _logger.LogInformation("BLE disabled");
                    return;
                }

                // One token source covers the database lookup, the connection policy and the
                // command; each of these ends with OperationCanceledException when it fires.
                using var tokenSource =
                    new CancellationTokenSource(TimeSpan.FromSeconds(HandleBeaconTimeoutInSeconds));

                AirReader deviceToOpen;
                await using (var context = _dbContextFactory.CreateSelteZoDbContext())
                {
                    deviceToOpen = await context
                        .AirReaders
                        .Include(d => d.AirKeyMetadata)
                        .FirstOrDefaultAsync(
                            d => d.DeviceSerial == beacon.Serial,
                            tokenSource.Token);
                }

                if (deviceToOpen == null)
                {
                    _logger.LogInformation("Device with specified serial not found");
                    return;
                }

                // CurrentModes is checked here, not AllowedModes as in Open. A reader whose only
                // current mode is AppButton is skipped without connecting.
                if (!deviceToOpen.CurrentModes.HasFlag(OpenByMode.Distance)
                    && !deviceToOpen.CurrentModes.HasFlag(OpenByMode.DistanceWithSensor)
                    && !deviceToOpen.CurrentModes.HasFlag(OpenByMode.Screen))
                {
                    _logger.LogInformation("This device not supports any BLE mode");
                    return;
                }

                using IDevice device =
                    await PollyHelper.GetBlePolicy().ExecuteAsync(ConnectToDevice,
                        tokenSource.Token);

                // Wraps ConnectToKnownAsync so the policy from PollyHelper.GetBlePolicy can call
                // it with the beacon token.
                async Task<IDevice> ConnectToDevice(CancellationToken token)
                {
                    return await ConnectToKnownAsync(deviceToOpen.DeviceId, token);
                }

                // Null means the reader never reached Connected. Handling then ends without a
                // history record, and finally clears _isConnecting.
                if (device == null)
                {
                    return;
                }

                // Failures inside the open branches are kept here so BeaconHandled and Disconnect
                // still run before the exception is rethrown to the outer handlers.
                Exception exception = null;
                try
                {
                    // Screen activation opens only in Screen mode. Distance activation prefers
                    // Distance and falls back to DistanceWithSensor only when Distance is not set.
                    // A reader with no matching mode is disconnected without any command.
                    if (screenActivation)
                    {
                        //Open By Screen Activation
                        if (deviceToOpen.CurrentModes.HasFlag(OpenByMode.Screen))
                        {
                            // Started without awaiting and before the command, so the serial is
                            // blocked for 20 seconds from this point whether or not the open
                            // succeeds.
                            _ = PreventMultiOpening(deviceToOpen.DeviceSerial);

                            _logger.LogInformation("Sending command from beacon for screen activation to device");
                            // Stays NoContent in the history record when the command fails before
                            // a result byte is read.
                            var openByScreenResult = BleCommandResult.NoContent;
                            try
                            {
                                var openByScreenResponse = await SendCommand(
                                    device,
                                    BleCommand.OpenByScreen,
                                    deviceToOpen.AirKeyMetadata.Key,
                                    cancellationToken: tokenSource.Token);

                                if (!ValidateResponse(BleCommand.OpenByScreen, openByScreenResponse))
                                {
                                    _logger.LogWarning("Command response failed");
                                    throw new SelteZoBleException(
                                        BleCommand.OpenByScreen.ToString(),
                                        BleErrorCode.CommandResponseFailed);
                                }

                                openByScreenResult = GetResult(openByScreenResponse);
                                if (openByScreenResult != BleCommandResult.Success)
                                {
                                    _logger.LogWarning("Command result response failed");
                                    throw new SelteZoBleException(
                                        string.Format("{0} - {1}", BleCommand.OpenByScreen, openByScreenResult),
                                        BleErrorCode.CommandResultResponseFailed);
                                }
                            }
                            catch (Exception e)
                            {
                                exception = e;
                            }

                            // The history record is written for every attempt, success or failure,
                            // before the saved exception is rethrown.
                            await _historyRepo.AddAirKeyRecord(
                                deviceToOpen.AirKeyMetadataId,
                                openByScreenResult,
                                OpenByMode.Screen);

                            if (exception != null)
                            {
                                throw exception;
                            }
                        }
                    }
                    else
                    {
                        //Open By Distance Activation
                        if (deviceToOpen.CurrentModes.HasFlag(OpenByMode.Distance))
                        {
                            _ = PreventMultiOpening(deviceToOpen.DeviceSerial);

                            _logger.LogInformation("Sending command from beacon for OpenByDistance to device");
                            var openByBeaconResult = BleCommandResult.NoContent;
                            try
                            {
                                var openByBeaconResponse = await SendCommand(
                                    device,
                                    BleCommand.OpenByDistance,
                                    deviceToOpen.AirKeyMetadata.Key,
                                    cancellationToken: tokenSource.Token);

                                if (!ValidateResponse(BleCommand.OpenByDistance, openByBeaconResponse))
                                {
                                    _logger.LogWarning("Command response failed");
                                    throw new SelteZoBleException(
                                        BleCommand.OpenByDistance.ToString(),
                                        BleErrorCode.CommandResponseFailed);
                                }

                                openByBeaconResult = GetResult(openByBeaconResponse);
                                if (openByBeaconResult != BleCommandResult.Success)
                                {
                                    _logger.LogWarning("Command result response failed");
                                    throw new SelteZoBleException(
                                        string.Format("{0} - {1}", BleCommand.OpenByDistance, openByBeaconResult),
                                        BleErrorCode.CommandResultResponseFailed);
                                }
                            }
                            catch (Exception e)
                            {
                                exception = e;
                            }

                            await _historyRepo.AddAirKeyRecord(
                                deviceToOpen.AirKeyMetadataId,
                                openByBeaconResult,
                                OpenByMode.Distance);

                            if (exception != null)
                            {
                                throw exception;
                            }
                        }
                        else
                        {
                            //Open By Sensor Activation
                            if (deviceToOpen.CurrentModes.HasFlag(OpenByMode.DistanceWithSensor))
                            {
                                _ = PreventMultiOpening(deviceToOpen.DeviceSerial);

                                _logger.LogInformation("Sending command from beacon for DistanceWithSensor to device");
                                var openByBeaconResult = BleCommandResult.NoContent;
                                try
                                {
                                    // This mode waits for the reader's sensor confirmation through
                                    // SensorConfirmationAsync instead of a plain SendCommand.
                                    var openByBeaconResponse = await SensorConfirmationAsync(
                                        device,
                                        BleCommand.OpenByDistanceWithSensor,
                                        deviceToOpen.AirKeyMetadata.Key,
                                        tokenSource.Token);

                                    if (!ValidateResponse(BleCommand.OpenByDistanceWithSensor, openByBeaconResponse))
                                    {
                                        _logger.LogWarning("Command response failed");
                                        throw new SelteZoBleException(
                                            BleCommand.OpenByDistanceWithSensor.ToString(),
                                            BleErrorCode.CommandResponseFailed);
                                    }

                                    openByBeaconResult = GetResult(openByBeaconResponse);
                                    if (openByBeaconResult != BleCommandResult.Success)
                                    {
                                        _logger.LogWarning("Command result response failed");
                                        throw new SelteZoBleException(
                                            string.Format("{0} - {1}", BleCommand.OpenByDistanceWithSensor,
                                                openByBeaconResult),
                                            BleErrorCode.CommandResultResponseFailed);
                                    }
                                }
                                catch (Exception e)
                                {
                                    exception = e;
                                }

                                await _historyRepo.AddAirKeyRecord(
                                    deviceToOpen.AirKeyMetadataId,
                                    openByBeaconResult,
                                    OpenByMode.DistanceWithSensor);

                                if (exception != null)
                                {
                                    throw exception;
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    exception = e;
                }

                // Runs after every connected attempt, whether the open succeeded or failed, and
                // before Disconnect.
                _beaconService?.BeaconHandled();

                await Disconnect(device);
                
                // Rethrown so the catch clauses below log it according to its type.
                if (exception != null)
                {
                    throw exception;
                }
            }
            catch (DeviceConnectionException e)
            {
                // Connection failures, the 35-second timeout, command errors with their code, and
                // all other exceptions are logged here and not rethrown, since OnBeaconsDetected
                // discards this task.
                _logger.LogError(e, "Ble pairing failed");
            }
            catch (OperationCanceledException)
            {
                _logger.LogWarning("Ble pairing timed out");
            }
            catch (SelteZoBleException e)
            {
                _logger.LogError($"{e.Message} - {e.Code}");
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Beacon handling failed");
            }
            finally
            {
                // Cleared on every path, including the early returns, so the next detected beacon
                // can be handled.
                _isConnecting = false;
            }
        }

        /// <summary>
        /// Keeps the serial in the opened list for 20 seconds so OnBeaconsDetected skips that
        /// reader during that time; finally removes the entry.
        /// </summary>
        private async Task PreventMultiOpening(long serial)
        {
            try
            {
                _logger.LogInformation(
                    $"{nameof(PreventMultiOpening)} - locked: {serial}");

                AddOpenedDevice(serial);
                await Task.Delay(TimeSpan.FromSeconds(20));
            }
            finally
            {
                RemoveOpenedDevice(serial);
                _logger.LogInformation(
                    $"{nameof(PreventMultiOpening)} - unlocked: {serial}");
            }
        }

        /// <summary>
        /// Every access to the list goes through this lock because PreventMultiOpening adds and
        /// removes entries from its own continuation while OnBeaconsDetected reads them.
        /// </summary>
        private void AddOpenedDevice(long serial)
        {
            lock (_openedDevicesLocker)
            {
                _openedDevicesList.Add(serial);
            }
        }

        /// <summary>
        /// List.Remove drops one occurrence, so overlapping locks on the same serial each remove
        /// only their own entry.
        /// </summary>
        private void RemoveOpenedDevice(long serial)
        {
            lock (_openedDevicesLocker)
            {
                _openedDevicesList.Remove(serial);
            }
        }

        private bool IsOpenedDevice(long serial)
        {
            lock (_openedDevicesLocker)
            {
                return _openedDevicesList.Contains(serial);
            }
        }
    }
}
