/*
 * Wraps a Java object that implements the beacon simulator interface so managed code can read its
 * beacon list through JNI, and lets Java reach a managed implementation's Beacons property. The
 * constructor checks the handle's Java type, then keeps the object's runtime class as a global
 * reference. The Beacons getter uses that reference to look up its method ID once and cache it,
 * and Dispose releases it.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace QuabeLia.BoundBeacon.Simulator {
	[global::Android.Runtime.RegisterAttribute ("org/altbeacon/beacon/simulator/BeaconSimulator", DoNotGenerateAcw=true)]
	internal class IBeaconSimulatorInvoker : global::Java.Lang.Object, global::QuabeLia.BoundBeacon.Simulator.IBeaconSimulator {
		static IntPtr java_class_ref {
			get {
				// Handle of the Java interface type, used only by Validate to test incoming
				// objects.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static new global::QuabeLia.BoundBeacon.Simulator.IBeaconSimulator? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Simulator.IBeaconSimulator> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// A handle whose Java object does not implement the interface is rejected before the
			// base constructor takes it, so a wrong cast fails here with the actual Java class
			// name in the message.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "org.altbeacon.beacon.simulator.BeaconSimulator"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBeaconSimulatorInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The object's own runtime class is kept, not the interface, so method IDs looked up
			// on it resolve to the object's implementation. The local reference is promoted to a
			// global one so it stays valid after this JNI frame, and is then freed.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getBeacons;
#pragma warning disable 0169
		static Delegate GetGetBeaconsHandler ()
		{
			// The delegate is built once and reused for every later call from Java.
			if (cb_getBeacons == null)
				cb_getBeacons = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBeacons);
			return cb_getBeacons;
		}

		static IntPtr n_GetBeacons (IntPtr jnienv, IntPtr native__this)
		{
			// Java called getBeacons on a managed implementation: the managed peer is found
			// without taking ownership of the caller's handle, and its list is returned to Java as
			// a Java list local reference.
			global::QuabeLia.BoundBeacon.Simulator.IBeaconSimulator __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Simulator.IBeaconSimulator> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::QuabeLia.BoundBeacon.Beacon>.ToLocalJniHandle (__this.Beacons);
		}
#pragma warning restore 0169

		IntPtr id_getBeacons;
		public global::System.Collections.Generic.IList<global::QuabeLia.BoundBeacon.Beacon>?  Beacons {
			get {
				if (id_getBeacons == IntPtr.Zero)
					id_getBeacons = JNIEnv.GetMethodID (class_ref, "getBeacons", "()Ljava/util/List;");
				// The method ID is cached per instance on first use. The local reference returned
				// by CallObjectMethod is handed to the list wrapper, which takes ownership of it.
				return global::Android.Runtime.JavaList<global::QuabeLia.BoundBeacon.Beacon>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getBeacons), JniHandleOwnership.TransferLocalRef);
			}
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/simulator/BeaconSimulator", typeof (IBeaconSimulatorInvoker));
	}
}
#pragma warning restore 1591
