/*
 * Exposes the Java class org.altbeacon.beacon.service.RangingData to C#; it is built from a
 * collection of Beacon objects and a Region, and converts to and from an Android Bundle. The
 * constructor turns the managed collection into a Java collection for the call and releases that
 * temporary reference afterwards. Beacons and Region read values through the Java getters,
 * ToBundle calls the Java instance method, and the static FromBundle calls a Java factory. Unlike
 * the other two classes here, it does not implement ISerializable.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon.Service
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangingData']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/RangingData", DoNotGenerateAcw=true)]
	public class RangingData : global::Java.Lang.Object {
		/// <summary>
		/// Caches method IDs for org/altbeacon/beacon/service/RangingData; all calls below resolve
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/RangingData", typeof (RangingData));

		internal static IntPtr class_ref {
			get {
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

		/// <summary>
		/// Lets the runtime wrap an existing Java RangingData, such as the one FromBundle returns.
		/// </summary>
		protected RangingData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangingData']/constructor[@name='RangingData' and count(parameter)=2 and parameter[1][@type='java.util.Collection&lt;org.altbeacon.beacon.Beacon&gt;'] and parameter[2][@type='org.altbeacon.beacon.Region']]"
		[Register (".ctor", "(Ljava/util/Collection;Lorg/altbeacon/beacon/Region;)V", "")]
		public unsafe RangingData (global::System.Collections.Generic.ICollection<global::QuabeLia.BoundBeacon.Beacon> beacons, global::QuabeLia.BoundBeacon.Region region)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When Handle is already set, the Java side is building this peer, and the collection
			// conversion below is skipped along with object creation.
			if (Handle != IntPtr.Zero)
				return;

			// The managed collection becomes a Java collection before the try, so the finally
			// block below always has this handle to delete.
			IntPtr native_beacons = global::Android.Runtime.JavaCollection<global::QuabeLia.BoundBeacon.Beacon>.ToLocalJniHandle (beacons);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_beacons);
				// A null region is sent as a zero handle, which Java receives as null.
				__args [1] = new JniArgumentValue ((object) region == null ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				// The Java object is made for the runtime type of this, and SetHandle binds it
				// before FinishCreateInstance runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/Collection;Lorg/altbeacon/beacon/Region;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/Collection;Lorg/altbeacon/beacon/Region;)V", this, __args);
			} finally {
				// The Java object keeps its own reference to what it received, so the temporary
				// local reference to the converted collection is deleted even when construction
				// throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_beacons);
				// Both managed arguments stay reachable until the JNI calls have finished with
				// their handles.
				GC.KeepAlive (beacons);
				GC.KeepAlive (region);
			}
		}

		static Delegate cb_getBeacons;
#pragma warning disable 0169
		static Delegate GetGetBeaconsHandler ()
		{
			if (cb_getBeacons == null)
				cb_getBeacons = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBeacons);
			return cb_getBeacons;
		}

		/// <summary>
		/// The managed Beacons collection, which may come from an override, is converted to a Java
		/// collection handle that JNI takes over.
		/// </summary>
		static IntPtr n_GetBeacons (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.RangingData __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.RangingData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaCollection<global::QuabeLia.BoundBeacon.Beacon>.ToLocalJniHandle (__this.Beacons);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangingData']/method[@name='getBeacons' and count(parameter)=0]"
		public unsafe virtual global::System.Collections.Generic.ICollection<global::QuabeLia.BoundBeacon.Beacon> Beacons {
			[Register ("getBeacons", "()Ljava/util/Collection;", "GetGetBeaconsHandler")]
			get {
				// The returned java.util.Collection is wrapped as an ICollection of Beacon, and
				// the wrapper takes ownership of the local reference.
				return global::Android.Runtime.JavaCollection<global::QuabeLia.BoundBeacon.Beacon>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getBeacons.()Ljava/util/Collection;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getRegion;
#pragma warning disable 0169
		static Delegate GetGetRegionHandler ()
		{
			if (cb_getRegion == null)
				cb_getRegion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRegion);
			return cb_getRegion;
		}

		/// <summary>
		/// Returns a new local reference to the Region from the virtual property, which JNI owns
		/// once it has it.
		/// </summary>
		static IntPtr n_GetRegion (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.RangingData __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.RangingData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Region);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangingData']/method[@name='getRegion' and count(parameter)=0]"
		public unsafe virtual global::QuabeLia.BoundBeacon.Region Region {
			[Register ("getRegion", "()Lorg/altbeacon/beacon/Region;", "GetGetRegionHandler")]
			get {
				// TransferLocalRef hands the Java Region's local reference to the returned
				// wrapper.
				return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Region> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getRegion.()Lorg/altbeacon/beacon/Region;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangingData']/method[@name='fromBundle' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("fromBundle", "(Landroid/os/Bundle;)Lorg/altbeacon/beacon/service/RangingData;", "")]
		public static unsafe global::QuabeLia.BoundBeacon.Service.RangingData FromBundle (global::Android.OS.Bundle bundle)
		{
			// This is a static call with an empty connector, so it cannot be overridden; a null
			// bundle is sent as Java null.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((object) bundle == null ? IntPtr.Zero : ((global::Java.Lang.Object) bundle).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromBundle.(Landroid/os/Bundle;)Lorg/altbeacon/beacon/service/RangingData;", __args);
				// The Java factory's result is wrapped as a RangingData that takes over its local
				// reference.
				return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.RangingData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (bundle);
			}
		}

		static Delegate cb_toBundle;
#pragma warning disable 0169
		static Delegate GetToBundleHandler ()
		{
			if (cb_toBundle == null)
				cb_toBundle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToBundle);
			return cb_toBundle;
		}

		/// <summary>
		/// Java's call to toBundle on a managed subclass reaches the virtual ToBundle, and the
		/// Bundle goes back as a new local reference.
		/// </summary>
		static IntPtr n_ToBundle (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.RangingData __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.RangingData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ToBundle ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangingData']/method[@name='toBundle' and count(parameter)=0]"
		[Register ("toBundle", "()Landroid/os/Bundle;", "GetToBundleHandler")]
		public unsafe virtual global::Android.OS.Bundle ToBundle ()
		{
			// The Bundle that Java returns is wrapped as an Android.OS.Bundle under
			// TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (_members.InstanceMethods.InvokeVirtualObjectMethod ("toBundle.()Landroid/os/Bundle;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
