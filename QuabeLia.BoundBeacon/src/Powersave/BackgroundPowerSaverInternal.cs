/*
 * Binding for the Java class org.altbeacon.beacon.powersave.BackgroundPowerSaverInternal with no
 * methods exposed to C#, only the peer plumbing every binding here carries. The only constructor
 * is protected and takes an existing handle, so C# code gets instances only through the runtime
 * wrapping a Java object or through a subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon.Powersave {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.powersave']/class[@name='BackgroundPowerSaverInternal']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/powersave/BackgroundPowerSaverInternal", DoNotGenerateAcw=true)]
	public class BackgroundPowerSaverInternal : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/powersave/BackgroundPowerSaverInternal", typeof (BackgroundPowerSaverInternal));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected BackgroundPowerSaverInternal (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
