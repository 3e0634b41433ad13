/*
 * Binding for the Java class org.altbeacon.bluetooth.BluetoothCrashResolver that exposes no Java
 * methods or public constructors, only the peer plumbing shared with the other bindings. Instances
 * arise when the runtime wraps an existing Java object through the protected handle constructor,
 * or through a subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.Bluetooth {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothCrashResolver']"
	[global::Android.Runtime.Register ("org/altbeacon/bluetooth/BluetoothCrashResolver", DoNotGenerateAcw=true)]
	public class BluetoothCrashResolver : global::Java.Lang.Object {
		/// <summary>
		/// Resolves the Java class by name once per type; class_ref, JniPeerMembers and
		/// ThresholdClass all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/bluetooth/BluetoothCrashResolver", typeof (BluetoothCrashResolver));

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

		protected BluetoothCrashResolver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
