using System;
using Android.Runtime;
using QuabeLia.BoundBeacon;

namespace QuabeLia.BoundBeacon.Client {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon.client']/interface[@name='BeaconDataFactory']"
	[Register ("org/altbeacon/beacon/client/BeaconDataFactory", "", "QuabeLia.BoundBeacon.Client.IBeaconDataFactoryInvoker")]
	public interface IBeaconDataFactory : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {


		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.client']/interface[@name='BeaconDataFactory']/method[@name='requestBeaconData' and count(parameter)=2 and parameter[1][@type='org.altbeacon.beacon.Beacon'] and parameter[2][@type='org.altbeacon.beacon.BeaconDataNotifier']]"
		[Register ("requestBeaconData", "(Lorg/altbeacon/beacon/Beacon;Lorg/altbeacon/beacon/BeaconDataNotifier;)V", "GetRequestBeaconData_Lorg_altbeacon_beacon_Beacon_Lorg_altbeacon_beacon_BeaconDataNotifier_Handler:QuabeLia.BoundBeacon.Client.IBeaconDataFactoryInvoker, AndroidAltBeaconLibrary")]
		void RequestBeaconData (global::QuabeLia.BoundBeacon.Beacon p0, global::QuabeLia.BoundBeacon.IBeaconDataNotifier p1);

	}
}
