/*
 * Contract for air readers over BLE. StartBleScanning looks for readers and DeviceDiscovered
 * reports each device found. InitializeReader takes a discovered device and a key and returns an
 * initialize result. Open sends a command to a reader by id and mode and returns the reader's
 * result code.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.EventArgs;
using QuadeMex.Enums.AirKeys;
using QuadeMex.Models.AirKeys;

namespace QuadeMex.Interfaces.AirKeys
{
    public interface IBluetoothManager
    {
        bool IsBleAvailable { get; }
        Task<AirKeyInitializeResult> InitializeReader(IDevice device, byte[] key, CancellationToken cancellationToken = default);
        Task<BleCommandResult> Open(int readerId, OpenByMode mode, CancellationToken cancellationToken = default);
        Task StartBleScanning(CancellationToken cancellationToken = default);
        event EventHandler<DeviceEventArgs> DeviceDiscovered;
    }
}
