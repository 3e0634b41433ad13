/*
 * Binds a Java interface whose one member, a read-only Beacons list, lets an implementer hand
 * beacons to the Java library. IBeaconSimulatorInvoker does the work of moving calls across the
 * runtime boundary.
 */
using System;
using Android.Runtime;
using QuabeLia.BoundBeacon;
using System.Collections.Generic;

namespace QuabeLia.BoundBeacon.Simulator {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon.simulator']/interface[@name='BeaconSimulator']"
	[Register ("org/altbeacon/beacon/simulator/BeaconSimulator", "", "QuabeLia.BoundBeacon.Simulator.IBeaconSimulatorInvoker")]
	public interface IBeaconSimulator : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.simulator']/interface[@name='BeaconSimulator']/method[@name='getBeacons' and count(parameter)=0]"
		IList<global::QuabeLia.BoundBeacon.Beacon> Beacons {
			// The JNI signature returns a raw java.util.List, so the Beacon element type is set
			// only by this C# declaration.
			[Register ("getBeacons", "()Ljava/util/List;", "GetGetBeaconsHandler:QuabeLia.BoundBeacon.Simulator.IBeaconSimulatorInvoker, AndroidAltBeaconLibrary")]
				get;
		}

	}
}
