/*
 * Lets managed code and a Java object implementing the bootstrap notifier interface call each
 * other. The managed-to-Java members are ApplicationContext, DidDetermineStateForRegion,
 * DidEnterRegion and DidExitRegion. On first call each one looks up its Java method ID against the
 * object's runtime class, caches it in a per-instance field, and passes arguments through a
 * stack-allocated JValue array. The Java-to-managed paths go through static n_ methods, which find
 * the managed peer for the Java this and forward to the managed member; their delegates are
 * created lazily and kept in static fields. The constructor must run Validate and capture
 * class_ref before any member call, and Dispose releases that class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace QuabeLia.BoundBeacon.Startup {
	[global::Android.Runtime.RegisterAttribute ("org/altbeacon/beacon/startup/BootstrapNotifier", DoNotGenerateAcw=true)]
	internal class IBootstrapNotifierInvoker : global::Java.Lang.Object, global::QuabeLia.BoundBeacon.Startup.IBootstrapNotifier {
		static IntPtr java_class_ref {
			get {
				// Handle for the Java interface type; Validate tests incoming objects against it.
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

		public static new global::QuabeLia.BoundBeacon.Startup.IBootstrapNotifier? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Startup.IBootstrapNotifier> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Checked before the base constructor stores the handle, so an object of another Java
			// type throws InvalidCastException naming its actual class instead of failing on a
			// later method call.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "org.altbeacon.beacon.startup.BootstrapNotifier"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// class_ref is a global reference owned by this instance; it is freed and then zeroed
			// so a second Dispose does not delete it again.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBootstrapNotifierInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Every method ID lookup below uses this global reference to the object's own class.
			// The temporary local reference from GetObjectClass is deleted right away.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getApplicationContext;
#pragma warning disable 0169
		static Delegate GetGetApplicationContextHandler ()
		{
			// Built on first request and reused afterwards.
			if (cb_getApplicationContext == null)
				cb_getApplicationContext = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetApplicationContext);
			return cb_getApplicationContext;
		}

		static IntPtr n_GetApplicationContext (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Startup.IBootstrapNotifier __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Startup.IBootstrapNotifier> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The managed context is handed back to the Java caller as a local reference.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ApplicationContext);
		}
#pragma warning restore 0169

		IntPtr id_getApplicationContext;
		public global::Android.Content.Context? ApplicationContext {
			get {
				if (id_getApplicationContext == IntPtr.Zero)
					id_getApplicationContext = JNIEnv.GetMethodID (class_ref, "getApplicationContext", "()Landroid/content/Context;");
				// CallObjectMethod returns a local reference; TransferLocalRef lets the Context
				// wrapper take ownership of it.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getApplicationContext), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_didDetermineStateForRegion_ILorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		static Delegate GetDidDetermineStateForRegion_ILorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_didDetermineStateForRegion_ILorg_altbeacon_beacon_Region_ == null)
				cb_didDetermineStateForRegion_ILorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_DidDetermineStateForRegion_ILorg_altbeacon_beacon_Region_);
			return cb_didDetermineStateForRegion_ILorg_altbeacon_beacon_Region_;
		}

		static void n_DidDetermineStateForRegion_ILorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, int state, IntPtr native_region)
		{
			// Both handles belong to the Java caller, so they are resolved with DoNotTransfer. The
			// region comes back null when Java passed null.
			global::QuabeLia.BoundBeacon.Startup.IBootstrapNotifier __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Startup.IBootstrapNotifier> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::QuabeLia.BoundBeacon.Region? region = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Region> (native_region, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.DidDetermineStateForRegion (state, region);
		}
#pragma warning restore 0169

		IntPtr id_didDetermineStateForRegion_ILorg_altbeacon_beacon_Region_;
		public unsafe void DidDetermineStateForRegion (int state, global::QuabeLia.BoundBeacon.Region? region)
		{
			// The signature (ILorg/altbeacon/beacon/Region;)V is an int and a Region argument with
			// a void result. The ID is cached after the first call.
			if (id_didDetermineStateForRegion_ILorg_altbeacon_beacon_Region_ == IntPtr.Zero)
				id_didDetermineStateForRegion_ILorg_altbeacon_beacon_Region_ = JNIEnv.GetMethodID (class_ref, "didDetermineStateForRegion", "(ILorg/altbeacon/beacon/Region;)V");
			// Two slots in Java parameter order, state first and then the region handle. For
			// example, state 1 with a null region sends 1 and IntPtr.Zero, which Java receives as
			// null.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (state);
			__args [1] = new JValue (region == null ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_didDetermineStateForRegion_ILorg_altbeacon_beacon_Region_, __args);
		}

		static Delegate cb_didEnterRegion_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		static Delegate GetDidEnterRegion_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_didEnterRegion_Lorg_altbeacon_beacon_Region_ == null)
				cb_didEnterRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DidEnterRegion_Lorg_altbeacon_beacon_Region_);
			return cb_didEnterRegion_Lorg_altbeacon_beacon_Region_;
		}

		static void n_DidEnterRegion_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			// Same forwarding as the state callback, with only the region argument.
			global::QuabeLia.BoundBeacon.Startup.IBootstrapNotifier __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Startup.IBootstrapNotifier> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::QuabeLia.BoundBeacon.Region? region = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Region> (native_region, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.DidEnterRegion (region);
		}
#pragma warning restore 0169

		IntPtr id_didEnterRegion_Lorg_altbeacon_beacon_Region_;
		public unsafe void DidEnterRegion (global::QuabeLia.BoundBeacon.Region? region)
		{
			if (id_didEnterRegion_Lorg_altbeacon_beacon_Region_ == IntPtr.Zero)
				id_didEnterRegion_Lorg_altbeacon_beacon_Region_ = JNIEnv.GetMethodID (class_ref, "didEnterRegion", "(Lorg/altbeacon/beacon/Region;)V");
			// A null region is passed as IntPtr.Zero, which Java sees as null.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (region == null ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_didEnterRegion_Lorg_altbeacon_beacon_Region_, __args);
		}

		static Delegate cb_didExitRegion_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		static Delegate GetDidExitRegion_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_didExitRegion_Lorg_altbeacon_beacon_Region_ == null)
				cb_didExitRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DidExitRegion_Lorg_altbeacon_beacon_Region_);
			return cb_didExitRegion_Lorg_altbeacon_beacon_Region_;
		}

		static void n_DidExitRegion_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			// Java-to-managed path for didExitRegion, resolved the same borrowed way as the enter
			// callback.
			global::QuabeLia.BoundBeacon.Startup.IBootstrapNotifier __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Startup.IBootstrapNotifier> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::QuabeLia.BoundBeacon.Region? region = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Region> (native_region, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.DidExitRegion (region);
		}
#pragma warning restore 0169

		IntPtr id_didExitRegion_Lorg_altbeacon_beacon_Region_;
		public unsafe void DidExitRegion (global::QuabeLia.BoundBeacon.Region? region)
		{
			// Looked up on the object's runtime class, so the object's own didExitRegion
			// implementation runs.
			if (id_didExitRegion_Lorg_altbeacon_beacon_Region_ == IntPtr.Zero)
				id_didExitRegion_Lorg_altbeacon_beacon_Region_ = JNIEnv.GetMethodID (class_ref, "didExitRegion", "(Lorg/altbeacon/beacon/Region;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (region == null ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_didExitRegion_Lorg_altbeacon_beacon_Region_, __args);
		}

		/// <summary>
		/// Static peer description of the Java interface, shared by all instances; JniPeerMembers,
		/// ThresholdType and java_class_ref all read from it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/startup/BootstrapNotifier", typeof (IBootstrapNotifierInvoker));
	}
}
#pragma warning restore 1591
