/*
 * Exposes the Java class org.altbeacon.beacon.service.RangeState to C#, forwarding its
 * constructor, the Callback getter, the static UseTrackingCache property, AddBeacon, Count and
 * FinalizeBeacons to the Java object through JNI. It follows the same two-way route as
 * RangedBeacon: C# calls go out through the shared _members table, and Java calls into a managed
 * subclass come back through the n_ methods, which call the virtual members. The result of
 * FinalizeBeacons crosses the boundary as a java.util.Collection and is seen in C# as an
 * ICollection of Beacon.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon.Service
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangeState']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/RangeState", DoNotGenerateAcw=true)]
	public class RangeState : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Resolves and caches method IDs for org/altbeacon/beacon/service/RangeState, and its
		/// ManagedPeerType decides between virtual and non-virtual calls in the InvokeVirtual
		/// methods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/RangeState", typeof (RangeState));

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
		/// Used by the runtime to wrap a Java RangeState that already exists rather than create
		/// one.
		/// </summary>
		protected RangeState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangeState']/constructor[@name='RangeState' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.service.Callback']]"
		[Register (".ctor", "(Lorg/altbeacon/beacon/service/Callback;)V", "")]
		public unsafe RangeState (global::QuabeLia.BoundBeacon.Service.Callback c)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A set Handle means the Java side is already building this peer, so no new Java
			// object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null callback is sent as a zero handle; GC.KeepAlive in finally keeps a
				// non-null one alive until construction ends.
				__args [0] = new JniArgumentValue ((object) c == null ? IntPtr.Zero : ((global::Java.Lang.Object) c).Handle);
				// The Java object is made for the runtime type of this, and SetHandle takes
				// ownership of the returned local reference before FinishCreateInstance runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/altbeacon/beacon/service/Callback;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/altbeacon/beacon/service/Callback;)V", this, __args);
			} finally {
				GC.KeepAlive (c);
			}
		}

		static Delegate cb_getCallback;
#pragma warning disable 0169
		static Delegate GetGetCallbackHandler ()
		{
			if (cb_getCallback == null)
				cb_getCallback = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCallback);
			return cb_getCallback;
		}

		/// <summary>
		/// Java's call to getCallback on a managed subclass reaches the virtual Callback property,
		/// and its result goes back as a new local reference that JNI owns.
		/// </summary>
		static IntPtr n_GetCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.RangeState __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.RangeState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Callback);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangeState']/method[@name='getCallback' and count(parameter)=0]"
		public unsafe virtual global::QuabeLia.BoundBeacon.Service.Callback Callback {
			[Register ("getCallback", "()Lorg/altbeacon/beacon/service/Callback;", "GetGetCallbackHandler")]
			get {
				// TransferLocalRef hands the Java result's local reference to the returned
				// Callback wrapper.
				return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.Callback> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCallback.()Lorg/altbeacon/beacon/service/Callback;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangeState']/method[@name='setUseTrackingCache' and count(parameter)=1 and parameter[1][@type='boolean']]"
// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangeState']/method[@name='getUseTrackingCache' and count(parameter)=0]"
		public static unsafe bool UseTrackingCache {
			// A static property with empty connectors, so Java never calls back into C# for it and
			// it cannot be overridden.
			[Register ("getUseTrackingCache", "()Z", "")]
			get {
				return _members.StaticMethods.InvokeBooleanMethod ("getUseTrackingCache.()Z", null);
			}
			[Register ("setUseTrackingCache", "(Z)V", "")]
			set {
				// The bool travels as the one argument of the static setUseTrackingCache call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.StaticMethods.InvokeVoidMethod ("setUseTrackingCache.(Z)V", __args);
			}
		}

		static Delegate cb_addBeacon_Lorg_altbeacon_beacon_Beacon_;
#pragma warning disable 0169
		static Delegate GetAddBeacon_Lorg_altbeacon_beacon_Beacon_Handler ()
		{
			if (cb_addBeacon_Lorg_altbeacon_beacon_Beacon_ == null)
				cb_addBeacon_Lorg_altbeacon_beacon_Beacon_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddBeacon_Lorg_altbeacon_beacon_Beacon_);
			return cb_addBeacon_Lorg_altbeacon_beacon_Beacon_;
		}

		/// <summary>
		/// Both the receiver and the Beacon argument are wrapped without taking over JNI's
		/// references before the virtual AddBeacon runs.
		/// </summary>
		static void n_AddBeacon_Lorg_altbeacon_beacon_Beacon_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beacon)
		{
			global::QuabeLia.BoundBeacon.Service.RangeState __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.RangeState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::QuabeLia.BoundBeacon.Beacon beacon = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (native_beacon, JniHandleOwnership.DoNotTransfer);
			__this.AddBeacon (beacon);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangeState']/method[@name='addBeacon' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Beacon']]"
		[Register ("addBeacon", "(Lorg/altbeacon/beacon/Beacon;)V", "GetAddBeacon_Lorg_altbeacon_beacon_Beacon_Handler")]
		public unsafe virtual void AddBeacon (global::QuabeLia.BoundBeacon.Beacon beacon)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null beacon is sent as Java null, and the wrapper is kept alive until the call
				// returns.
				__args [0] = new JniArgumentValue ((object) beacon == null ? IntPtr.Zero : ((global::Java.Lang.Object) beacon).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addBeacon.(Lorg/altbeacon/beacon/Beacon;)V", this, __args);
			} finally {
				GC.KeepAlive (beacon);
			}
		}

		static Delegate cb_count;
#pragma warning disable 0169
		static Delegate GetCountHandler ()
		{
			if (cb_count == null)
				cb_count = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Count);
			return cb_count;
		}

		/// <summary>
		/// The int that the virtual Count returns goes back to Java unchanged, since primitives
		/// need no reference handling.
		/// </summary>
		static int n_Count (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.RangeState __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.RangeState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Count ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangeState']/method[@name='count' and count(parameter)=0]"
		[Register ("count", "()I", "GetCountHandler")]
		public unsafe virtual int Count ()
		{
			return _members.InstanceMethods.InvokeVirtualInt32Method ("count.()I", this, null);
		}

		static Delegate cb_finalizeBeacons;
#pragma warning disable 0169
		static Delegate GetFinalizeBeaconsHandler ()
		{
			if (cb_finalizeBeacons == null)
				cb_finalizeBeacons = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_FinalizeBeacons);
			return cb_finalizeBeacons;
		}

		/// <summary>
		/// The managed collection from FinalizeBeacons, which may come from an override, is turned
		/// into a Java collection handle that JNI then owns.
		/// </summary>
		static IntPtr n_FinalizeBeacons (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.RangeState __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.RangeState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaCollection<global::QuabeLia.BoundBeacon.Beacon>.ToLocalJniHandle (__this.FinalizeBeacons ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangeState']/method[@name='finalizeBeacons' and count(parameter)=0]"
		[Register ("finalizeBeacons", "()Ljava/util/Collection;", "GetFinalizeBeaconsHandler")]
		public unsafe virtual global::System.Collections.Generic.ICollection<global::QuabeLia.BoundBeacon.Beacon> FinalizeBeacons ()
		{
			// JavaCollection wraps the returned java.util.Collection handle as an ICollection of
			// Beacon and takes over its local reference.
			return global::Android.Runtime.JavaCollection<global::QuabeLia.BoundBeacon.Beacon>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("finalizeBeacons.()Ljava/util/Collection;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
