using System;
using Android.Runtime;

namespace QuabeLia.BoundBeacon.Distance {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon.distance']/interface[@name='DistanceCalculator']"
	[Register ("org/altbeacon/beacon/distance/DistanceCalculator", "", "QuabeLia.BoundBeacon.Distance.IDistanceCalculatorInvoker")]
	public interface IDistanceCalculator : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {


		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.distance']/interface[@name='DistanceCalculator']/method[@name='calculateDistance' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='double']]"
		[Register ("calculateDistance", "(ID)D", "GetCalculateDistance_IDHandler:QuabeLia.BoundBeacon.Distance.IDistanceCalculatorInvoker, AndroidAltBeaconLibrary")]
		double CalculateDistance (int txPower, double rssi);

	}
}
