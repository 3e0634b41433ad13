// Stand-in for the Java beacon library behind QuabeLia.BoundBeacon (org.altbeacon.beacon), written for this build. Install() registers,
// with JavaSide, the Java side of the calls the app's BeaconService makes through QuabeLia.BoundBeacon (state kept here, in the Java
// objects' own field names); Range(...) is the radio: one scan that sees one iBeacon frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Java.Interop;
using QuabeLia.BoundBeacon;

namespace Beacons
{
    public static class BeaconRadio
    {
        const string P = "org/altbeacon/beacon/", Manager = P + "BeaconManager", Id = P + "Identifier", B = P + "Beacon";
        // Distance: log-distance path loss, d = 10^((TxPower - rssi) / (10 n)) with n = 2 (free space) and the
        // measured power TxPower = -59 dBm, the RSSI at 1 m that iBeacons commonly advertise.
        public const int TxPower = -59;
        static readonly object gate = new object();
        static IntPtr manager;
        // The library starts with an AltBeacon parser; this radio sends only iBeacon frames, which that one ignores.
        static readonly List<BeaconParser> parsers = new List<BeaconParser>();
        static readonly List<object> rangeNotifiers = new List<object>();
        static readonly Dictionary<string, Region> ranging = new Dictionary<string, Region>(); // Region.equals: unique id
        public static long SampleExpirationMilliseconds { get; private set; }
        public static long BackgroundScanPeriod { get; private set; }
        public static long BackgroundBetweenScanPeriod { get; private set; }
        public static bool ScheduledScanJobs { get; private set; }
        public static bool ForegroundServiceScanning { get; private set; }
        public static int ForegroundNotificationId { get; private set; }
        public static IReadOnlyList<BeaconParser> Parsers { get { lock (gate) return parsers.ToArray(); } }
        public static IReadOnlyList<Region> RangedRegions { get { lock (gate) return ranging.Values.ToArray(); } }

        static void On(string type, string member, Func<object, object[], object> f) => JavaSide.Register(type, member, new JavaMember((s, a) => { lock (gate) return f(s, a); }));
        static object Field(object self, string name) => JavaSide.GetFieldValue(self, name);

        // Registers the Java side and starts from the library's defaults (no parsers, notifiers or ranged regions).
        public static void Install()
        {
            lock (gate)
            {
                parsers.Clear(); rangeNotifiers.Clear(); ranging.Clear();
                SampleExpirationMilliseconds = 20000; BackgroundScanPeriod = 10000; BackgroundBetweenScanPeriod = 300000;
                ScheduledScanJobs = true; ForegroundServiceScanning = false; ForegroundNotificationId = 0;
            }
            On(Manager, "getInstanceForApplication.(Landroid/content/Context;)Lorg/altbeacon/beacon/BeaconManager;", (s, a) => manager != IntPtr.Zero ? manager : manager = JavaSide.NewObject(Manager));
            On(Manager, "getBeaconParsers.()Ljava/util/List;", (s, a) => parsers);
            On(Manager, "isAnyConsumerBound.()Z", (s, a) => ranging.Count > 0); // ranging binds the library's own consumer
            On(Manager, "enableForegroundServiceScanning.(Landroid/app/Notification;I)V", (s, a) => { ForegroundServiceScanning = true; return ForegroundNotificationId = (int)a[1]; });
            On(Manager, "disableForegroundServiceScanning.()V", (s, a) => ForegroundServiceScanning = false);
            On(Manager, "setEnableScheduledScanJobs.(Z)V", (s, a) => ScheduledScanJobs = (bool)a[0]);
            On(Manager, "setBackgroundScanPeriod.(J)V", (s, a) => BackgroundScanPeriod = (long)a[0]);
            On(Manager, "setBackgroundBetweenScanPeriod.(J)V", (s, a) => BackgroundBetweenScanPeriod = (long)a[0]);
            On(Manager, "removeAllRangeNotifiers.()V", (s, a) => { rangeNotifiers.Clear(); return null; });
            On(Manager, "addRangeNotifier.(Lorg/altbeacon/beacon/RangeNotifier;)V", (s, a) => { if (a[0] != null && !rangeNotifiers.Contains(a[0])) rangeNotifiers.Add(a[0]); return null; });
            On(Manager, "startRangingBeacons.(Lorg/altbeacon/beacon/Region;)V", (s, a) => ranging[(string)Field(a[0], "mUniqueId")] = (Region)a[0]);
            On(Manager, "stopRangingBeacons.(Lorg/altbeacon/beacon/Region;)V", (s, a) => ranging.Remove((string)Field(a[0], "mUniqueId")));
            On(P + "service/RunningAverageRssiFilter", "setSampleExpirationMilliseconds.(J)V", (s, a) => SampleExpirationMilliseconds = (long)a[0]);
            On(P + "BeaconParser", "setBeaconLayout.(Ljava/lang/String;)Lorg/altbeacon/beacon/BeaconParser;", (s, a) => { JavaSide.SetFieldValue(s, "mBeaconLayout", a[0]); return s; });
            On(P + "Region", "<init>.(Ljava/lang/String;Lorg/altbeacon/beacon/Identifier;Lorg/altbeacon/beacon/Identifier;Lorg/altbeacon/beacon/Identifier;)V", (s, a) =>
            {
                JavaSide.SetFieldValue(s, "mUniqueId", a[0] ?? throw new Java.Lang.RuntimeException("uniqueId may not be null"));
                JavaSide.SetFieldValue(s, "mIdentifiers", a.Skip(1).Cast<Identifier>().ToList());
                return null;
            });
            foreach (var (name, i) in new[] { ("getId1", 0), ("getId2", 1), ("getId3", 2) })
                On(B, name + ".()Lorg/altbeacon/beacon/Identifier;", (s, a) => ((List<Identifier>)Field(s, "mIdentifiers")).ElementAtOrDefault(i));
            On(B, "getRssi.()I", (s, a) => Field(s, "mRssi"));
            On(B, "getBluetoothAddress.()Ljava/lang/String;", (s, a) => Field(s, "mBluetoothAddress"));
            On(B, "getDistance.()D", (s, a) => ((Java.Lang.Double)Field(s, "mDistance")).DoubleValue());
            On(Id, "parse.(Ljava/lang/String;)Lorg/altbeacon/beacon/Identifier;", (s, a) => Parse((string)a[0]));
            On(Id, "toByteArray.()[B", (s, a) => ((byte[])Field(s, "mValue")).Clone());
            On(Id, "toUuid.()Ljava/util/UUID;", (s, a) =>
            {
                var v = (byte[])Field(s, "mValue");
                if (v.Length != 16) throw new Java.Lang.RuntimeException("Only Identifiers backed by a byte array with length of exactly 16 can be UUIDs.");
                var uuid = JavaSide.NewPeer<Java.Util.UUID>("java/util/UUID");
                JavaSide.SetFieldValue(uuid, "value", Convert.ToHexString(v).ToLowerInvariant().Insert(20, "-").Insert(16, "-").Insert(12, "-").Insert(8, "-"));
                return uuid;
            });
            On("java/util/UUID", "toString.()Ljava/lang/String;", (s, a) => Field(s, "value"));
        }

        // Identifier.parse as the library documents it: "0x" hex (any length), a dashed UUID (16 bytes), a decimal
        // 0..65535 (2 bytes, big-endian), or hex without a prefix; anything else is refused.
        static Identifier Parse(string text)
        {
            if (text == null) throw new Java.Lang.RuntimeException("Identifiers cannot be constructed from null pointers but \"stringValue\" is null.");
            string hex = null;
            if (Regex.IsMatch(text, "^0x[0-9A-Fa-f]*$")) hex = text.Substring(2);
            else if (Regex.IsMatch(text, "^[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[0-9A-Fa-f]{4}-[0-9A-Fa-f]{4}-[0-9A-Fa-f]{12}$")) hex = text.Replace("-", "");
            else if (Regex.IsMatch(text, "^(0|[1-9][0-9]*)$"))
            {
                if (!int.TryParse(text, out var n) || n > 65535) throw new Java.Lang.RuntimeException("Identifiers can only be constructed from integers between 0 and 65535 (inclusive).");
                return NewId(new[] { (byte)(n >> 8), (byte)n });
            }
            else if (Regex.IsMatch(text, "^[0-9A-Fa-f]*$")) hex = text;
            else throw new Java.Lang.RuntimeException("Unable to parse Identifier.");
            return NewId(Convert.FromHexString(hex.Length % 2 == 1 ? "0" + hex : hex));
        }

        static Identifier NewId(byte[] value)
        {
            var id = JavaSide.NewPeer<Identifier>(Id);
            JavaSide.SetFieldValue(id, "mValue", value);
            return id;
        }

        static bool Matches(Region region, Beacon beacon)
        {
            var want = (List<Identifier>)Field(region, "mIdentifiers");
            var have = (List<Identifier>)Field(beacon, "mIdentifiers");
            return want.Select((w, i) => w == null || ((byte[])Field(w, "mValue")).SequenceEqual((byte[])Field(have[i], "mValue"))).All(m => m);
        }

        // One scan that sees an iBeacon (uuid, major, minor) at rssi from address: every range notifier hears of it for
        // each ranged region it matches (a null identifier matches all). Returns the number of callbacks made.
        public static int Range(string uuid, int major, int minor, int rssi, string address)
        {
            var beacon = JavaSide.NewPeer<Beacon>(B);
            JavaSide.SetFieldValue(beacon, "mIdentifiers", new List<Identifier> { Parse(uuid), Parse(major.ToString()), Parse(minor.ToString()) });
            JavaSide.SetFieldValue(beacon, "mRssi", rssi);
            JavaSide.SetFieldValue(beacon, "mTxPower", TxPower);
            JavaSide.SetFieldValue(beacon, "mBluetoothAddress", address);
            JavaSide.SetFieldValue(beacon, "mDistance", new Java.Lang.Double(Math.Pow(10, (TxPower - rssi) / 20.0)));
            (Region region, object notifier)[] calls;
            lock (gate)
                calls = parsers.Any(p => ((string)Field(p, "mBeaconLayout"))?.Contains("m:2-3=0215") == true)
                    ? ranging.Values.Where(r => Matches(r, beacon)).SelectMany(r => rangeNotifiers.Select(n => (r, n))).ToArray()
                    : Array.Empty<(Region, object)>();
            foreach (var (region, notifier) in calls)
                JavaSide.Call(notifier, "didRangeBeaconsInRegion", "(Ljava/util/Collection;Lorg/altbeacon/beacon/Region;)V", new List<Beacon> { beacon }, region);
            return calls.Length;
        }
    }
}
