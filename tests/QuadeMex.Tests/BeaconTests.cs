// Test written for this build: BeaconService's calls through QuabeLia.BoundBeacon's binding, answered by the beacon stand-in (stubs/Beacons).
using System.Collections.Generic;
using Beacons;
using QuabeLia.BoundBeacon;
using QuabeLia.BoundBeacon.Service;
using Xunit;

namespace QuadeMex.Tests
{
    public class BeaconTests
    {
        /// <summary>
        /// Records every beacon reported to it, in order, so the test can count deliveries.
        /// </summary>
        sealed class Notifier : Java.Lang.Object, IRangeNotifier
        {
            public readonly List<Beacon> Seen = new List<Beacon>();
            public void DidRangeBeaconsInRegion(ICollection<Beacon> beacons, Region region) => Seen.AddRange(beacons);
        }

        [Fact]
        public void RangedBeaconReachesTheNotifierUntilRangingStops()
        {
            BeaconRadio.Install();
            var manager = BeaconManager.GetInstanceForApplication(null);
            // Clearing first leaves this layout as the only parser: a 0215 matcher at bytes 2–3, a
            // 16-byte first id, two 2-byte ids and the power byte at 24.
            manager.BeaconParsers.Clear();
            manager.BeaconParsers.Add(new BeaconParser().SetBeaconLayout("m:2-3=0215,i:4-19,i:20-21,i:22-23,p:24-24"));
            // Only the first id is fixed; the null second and third ids match any value.
            var region = new Region("macs-monitoring", Identifier.Parse("030013AC-4202-2985-EB11-1CAffE6D767D"), null, null);
            var notifier = new Notifier();
            RunningAverageRssiFilter.SetSampleExpirationMilliseconds(1500);
            // The manager from GetInstanceForApplication is a shared instance, so notifiers added
            // earlier are dropped first.
            manager.RemoveAllRangeNotifiers();
            manager.AddRangeNotifier(notifier);
            manager.StartRangingBeacons(region);

            // Major 3001 is 0x0BB9 and minor 7 is 0x0007, the byte forms asserted below.
            BeaconRadio.Range("030013ac-4202-2985-eb11-1caffe6d767d", 3001, 7, -65, "C0:FF:EE:00:0B:B9");
            BeaconRadio.Range("11111111-2222-3333-4444-555555555555", 1, 1, -50, "C0:FF:EE:00:00:01"); // not in the region
            var beacon = Assert.Single(notifier.Seen);
            // The id is reported in lower case, although the region's id was parsed from
            // upper-case text.
            Assert.Equal("030013ac-4202-2985-eb11-1caffe6d767d", beacon.Id1.ToUuid().ToString());
            Assert.Equal(new byte[] { 0x0B, 0xB9 }, beacon.Id2.ToByteArray());
            Assert.Equal(new byte[] { 0, 7 }, beacon.Id3.ToByteArray());
            Assert.Equal((-65, "C0:FF:EE:00:0B:B9"), (beacon.Rssi, beacon.BluetoothAddress));
            Assert.InRange(beacon.Distance, 1.99, 2.0); // 6 dB below the 1 m power
            Assert.True(manager.IsAnyConsumerBound);

            manager.StopRangingBeacons(region);
            // After ranging stops, the same advertisement is not delivered, so the notifier still
            // holds one beacon.
            BeaconRadio.Range("030013ac-4202-2985-eb11-1caffe6d767d", 3001, 7, -65, "C0:FF:EE:00:0B:B9");
            Assert.Single(notifier.Seen);
            Assert.False(manager.IsAnyConsumerBound);
            Assert.Equal(1500, BeaconRadio.SampleExpirationMilliseconds);
        }
    }
}
