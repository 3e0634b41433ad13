using QuabeLia.BoundBeacon;
using QuabeLia.BoundBeacon.Client;
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon
{
    [global::Android.Runtime.Register ("org/altbeacon/beacon/BeaconDataNotifier", DoNotGenerateAcw=true)]
	public partial interface IBeaconDataNotifier : IJavaObject {

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/interface[@name='BeaconDataNotifier']/method[@name='beaconDataUpdate' and count(parameter)=3 and parameter[1][@type='org.altbeacon.beacon.Beacon'] and parameter[2][@type='org.altbeacon.beacon.BeaconData'] and parameter[3][@type='org.altbeacon.beacon.client.DataProviderException']]"
        [Register ("beaconDataUpdate", "(Lorg/altbeacon/beacon/Beacon;Lorg/altbeacon/beacon/BeaconData;Lorg/altbeacon/beacon/client/DataProviderException;)V", "GetBeaconDataUpdate_Lorg_altbeacon_beacon_Beacon_Lorg_altbeacon_beacon_BeaconData_Lorg_altbeacon_beacon_client_DataProviderException_Handler")]
        void BeaconDataUpdate (Beacon p0, IBeaconData p1, QuabeLia.BoundBeacon.Client.DataProviderException p2);
	}
}
