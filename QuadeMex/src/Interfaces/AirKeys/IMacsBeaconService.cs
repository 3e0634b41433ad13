/*
 * Contract for beacon monitoring and screen-state detection, each with a start and stop pair, plus
 * an event that reports detected beacons.
 */
using System;
using System.Threading.Tasks;
using QuadeMex.Models.Beacons;

namespace QuadeMex.Interfaces.AirKeys
{
    public interface IMacsBeaconService
    {
        event EventHandler<MacsBeaconEventArgs> BeaconsDetected;
        bool IsRanging { get; }
        Task StartMonitoring();
        Task StopMonitoring();
        ValueTask StartScreenStateDetection();
        ValueTask StopScreenDetection();
        void BeaconHandled();
    }
}
