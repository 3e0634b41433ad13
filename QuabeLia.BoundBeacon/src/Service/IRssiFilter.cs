/*
 * Exposes a Java RSSI filter interface to C#. Each member has a Register attribute that ties it to
 * a Java method name and JNI signature, and names a handler on IRssiFilterInvoker in the
 * AndroidAltBeaconLibrary assembly that carries calls between the two runtimes. Readings go in
 * through AddMeasurement as boxed Java Integer objects, not C# ints. A double result comes back
 * from CalculateRssi. MeasurementCount and NoMeasurementsAvailable take no arguments and return an
 * int and a bool.
 */
using System;
using Android.Runtime;

namespace QuabeLia.BoundBeacon.Service {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon.service']/interface[@name='RssiFilter']"
	[Register ("org/altbeacon/beacon/service/RssiFilter", "", "QuabeLia.BoundBeacon.Service.IRssiFilterInvoker")]
	public interface IRssiFilter : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/interface[@name='RssiFilter']/method[@name='getMeasurementCount' and count(parameter)=0]"
		int MeasurementCount {
			[Register ("getMeasurementCount", "()I", "GetGetMeasurementCountHandler:QuabeLia.BoundBeacon.Service.IRssiFilterInvoker, AndroidAltBeaconLibrary")] get;
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/interface[@name='RssiFilter']/method[@name='addMeasurement' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
		[Register ("addMeasurement", "(Ljava/lang/Integer;)V", "GetAddMeasurement_Ljava_lang_Integer_Handler:QuabeLia.BoundBeacon.Service.IRssiFilterInvoker, AndroidAltBeaconLibrary")]
		void AddMeasurement (global::Java.Lang.Integer p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/interface[@name='RssiFilter']/method[@name='calculateRssi' and count(parameter)=0]"
		[Register ("calculateRssi", "()D", "GetCalculateRssiHandler:QuabeLia.BoundBeacon.Service.IRssiFilterInvoker, AndroidAltBeaconLibrary")]
		double CalculateRssi ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/interface[@name='RssiFilter']/method[@name='noMeasurementsAvailable' and count(parameter)=0]"
		[Register ("noMeasurementsAvailable", "()Z", "GetNoMeasurementsAvailableHandler:QuabeLia.BoundBeacon.Service.IRssiFilterInvoker, AndroidAltBeaconLibrary")]
		bool NoMeasurementsAvailable ();

	}
}
