/*
 * Event payload carrying a list snapshot of the beacons plus a screen-activation flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuadeMex.Models.Beacons
{
    public class MacsBeaconEventArgs : EventArgs
    {
        public MacsBeaconEventArgs(IEnumerable<MacsBeacon> beacons, bool screenActivation)
        {
            // A null sequence leaves Beacons null rather than empty.
            Beacons = beacons?.ToList();
            ScreenActivation = screenActivation;
        }

        public bool ScreenActivation { get; }
        public IList<MacsBeacon> Beacons { get; }

      
    }
}
