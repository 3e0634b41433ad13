using System;

using QuabeLia.BoundBeacon;
using QuabeLia.BoundBeacon.Client;
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon
{
    [global::Android.Runtime.Register ("org/altbeacon/beacon/BeaconData", DoNotGenerateAcw=true)]
	public partial interface IBeaconData : IJavaObject {

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/interface[@name='BeaconData']/method[@name='get' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("get", "(Ljava/lang/String;)Ljava/lang/String;", "GetGet_Ljava_lang_String_Handler")]
        string Get (string p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/interface[@name='BeaconData']/method[@name='set' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [Register ("set", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSet_Ljava_lang_String_Ljava_lang_String_Handler")]
        void Set (string p0, string p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/interface[@name='BeaconData']/method[@name='sync' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.BeaconDataNotifier']]"
        [Register ("sync", "(Lorg/altbeacon/beacon/BeaconDataNotifier;)V", "GetSync_Lorg_altbeacon_beacon_BeaconDataNotifier_Handler")]
        void Sync (IBeaconDataNotifier p0);
	}
}
