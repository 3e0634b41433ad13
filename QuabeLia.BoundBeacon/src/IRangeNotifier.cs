/*
 * Binds the Java interface org.altbeacon.beacon.RangeNotifier, whose single callback reports a
 * collection of beacons for a region. It follows the same two-way pattern as the monitor notifier
 * binding. n_DidRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_ carries
 * Java calls into a C# implementation, and IRangeNotifierInvoker carries C# calls to a wrapped
 * Java object. The extra step is marshalling the collection between java.util.Collection and
 * ICollection<Beacon> in each direction.
 */
using System;
using Android.Runtime;

namespace QuabeLia.BoundBeacon {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon']/interface[@name='RangeNotifier']"
	[Register ("org/altbeacon/beacon/RangeNotifier", "", "QuabeLia.BoundBeacon.IRangeNotifierInvoker")]
	public partial interface IRangeNotifier : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/interface[@name='RangeNotifier']/method[@name='didRangeBeaconsInRegion' and count(parameter)=2 and parameter[1][@type='java.util.Collection&lt;org.altbeacon.beacon.Beacon&gt;'] and parameter[2][@type='org.altbeacon.beacon.Region']]"
		[Register ("didRangeBeaconsInRegion", "(Ljava/util/Collection;Lorg/altbeacon/beacon/Region;)V", "GetDidRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_Handler:QuabeLia.BoundBeacon.IRangeNotifierInvoker, QuabeLia.BoundBeacon")]
		void DidRangeBeaconsInRegion (global::System.Collections.Generic.ICollection<global::QuabeLia.BoundBeacon.Beacon>? beacons, global::QuabeLia.BoundBeacon.Region? region);
	}

	[global::Android.Runtime.Register ("org/altbeacon/beacon/RangeNotifier", DoNotGenerateAcw=true)]
	internal class IRangeNotifierInvoker : global::Java.Lang.Object, IRangeNotifier {

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/RangeNotifier", typeof (IRangeNotifierInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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

		/// <summary>
		/// Global reference to the wrapped object's concrete class; ThresholdClass and the method
		/// ID lookup both use it, and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects a handle whose object does not implement RangeNotifier before the base
			// constructor stores it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance (handle), "org.altbeacon.beacon.RangeNotifier"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IRangeNotifierInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one, because the class is needed
			// after this native frame ends.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_didRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		/// <summary>
		/// Java reaches this getter through the name in the interface's Register attribute; the
		/// delegate is built once and reused.
		/// </summary>
		static Delegate GetDidRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_didRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_ == null)
				cb_didRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_DidRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_);
			return cb_didRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_;
		}

		static void n_DidRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beacons, IntPtr native_region)
		{
			var __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.IRangeNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java collection is wrapped as an ICollection<Beacon> without taking ownership of
			// the handle, which stays with Java.
			var beacons = global::Android.Runtime.JavaCollection<global::QuabeLia.BoundBeacon.Beacon>.FromJniHandle (native_beacons, JniHandleOwnership.DoNotTransfer);
			var region = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			__this.DidRangeBeaconsInRegion (beacons, region);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per instance, so each wrapper looks the method up once against its own class.
		/// </summary>
		IntPtr id_didRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_;
		public unsafe void DidRangeBeaconsInRegion (global::System.Collections.Generic.ICollection<global::QuabeLia.BoundBeacon.Beacon>? beacons, global::QuabeLia.BoundBeacon.Region? region)
		{
			if (id_didRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_ == IntPtr.Zero)
				id_didRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_ = JNIEnv.GetMethodID (class_ref, "didRangeBeaconsInRegion", "(Ljava/util/Collection;Lorg/altbeacon/beacon/Region;)V");
			// The managed collection becomes a Java collection local reference, deleted in finally
			// even if the Java call throws.
			IntPtr native_beacons = global::Android.Runtime.JavaCollection<global::QuabeLia.BoundBeacon.Beacon>.ToLocalJniHandle (beacons);
			try {
				JValue* __args = stackalloc JValue [2];
				// Slot order follows the Java signature: beacons, then region, with a null region
				// sent as a zero handle.
				__args [0] = new JValue (native_beacons);
				__args [1] = new JValue (region == null ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_didRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_beacons);
			}
		}
	}
}
