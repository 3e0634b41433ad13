/*
 * Extends IMonitorNotifier with one read-only Context property, so an implementer gets the monitor
 * callbacks and also gives the library an Android application context. The whole interface is
 * marked Obsolete, so any use of it raises a compiler warning.
 */
using System;
using Android.Runtime;
using Android.Content;

namespace QuabeLia.BoundBeacon.Startup {
	/// <summary>This class is obsoleted in this android platform</summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon.startup']/interface[@name='BootstrapNotifier']"
	[Obsolete ("This class is obsoleted in this android platform")]
	[Register ("org/altbeacon/beacon/startup/BootstrapNotifier", "", "QuabeLia.BoundBeacon.Startup.IBootstrapNotifierInvoker")]
	public interface IBootstrapNotifier : global::QuabeLia.BoundBeacon.IMonitorNotifier {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.startup']/interface[@name='BootstrapNotifier']/method[@name='getApplicationContext' and count(parameter)=0]"
		Context ApplicationContext {
			// Maps to the Java method getApplicationContext, which takes no arguments and returns
			// an android.content.Context, seen here as the C# Context type.
			[Register ("getApplicationContext", "()Landroid/content/Context;", "GetGetApplicationContextHandler:QuabeLia.BoundBeacon.Startup.IBootstrapNotifierInvoker, AndroidAltBeaconLibrary")]
					get;
		}

	}
}
