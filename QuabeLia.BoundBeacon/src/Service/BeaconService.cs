/*
 * Exposes the Java class org.altbeacon.beacon.service.BeaconService (an Android Service) and its
 * nested BeaconBinder to managed code, and surfaces the Java message-code and tag constants under
 * their Java names. Each wrapped Java method appears twice. A managed virtual member turns its
 * arguments into JNI handles and invokes the Java method through the shared _members table. A
 * static n_ method is what Java calls when a managed subclass overrides that member; it is reached
 * through a delegate that a Get…Handler method, named in the member's Register attribute, builds
 * once and caches in a cb_ field. Object arguments go to Java as borrowed handles, with null sent
 * as a zero handle, and GC.KeepAlive keeps them alive until the Java call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

using QuabeLia.BoundBeacon.Service.Scanner;

namespace QuabeLia.BoundBeacon.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/BeaconService", DoNotGenerateAcw=true)]
	public class BeaconService : global::Android.App.Service {
		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']/field[@name='MSG_SET_SCAN_PERIODS']"
		[Register ("MSG_SET_SCAN_PERIODS")]
		public const int MsgSetScanPeriods = (int) 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']/field[@name='MSG_START_MONITORING']"
		[Register ("MSG_START_MONITORING")]
		public const int MsgStartMonitoring = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']/field[@name='MSG_START_RANGING']"
		[Register ("MSG_START_RANGING")]
		public const int MsgStartRanging = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']/field[@name='MSG_STOP_MONITORING']"
		[Register ("MSG_STOP_MONITORING")]
		public const int MsgStopMonitoring = (int) 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']/field[@name='MSG_STOP_RANGING']"
		[Register ("MSG_STOP_RANGING")]
		public const int MsgStopRanging = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']/field[@name='MSG_SYNC_SETTINGS']"
		[Register ("MSG_SYNC_SETTINGS")]
		public const int MsgSyncSettings = (int) 7;
		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']/field[@name='TAG']"
		[Register ("TAG")]
		public const string Tag = "BeaconService";

		/// <summary>
		/// Per-class lookup table keyed on the Java class name and the managed type. It resolves
		/// and caches the constructor and method IDs named by the __id strings below, and every
		/// BeaconService member dispatches through it; the nested BeaconBinder has a separate
		/// table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/BeaconService", typeof (BeaconService));

		/// <summary>
		/// Declared with new so that code naming this type gets the JNI handle of BeaconService's
		/// own Java class, not the class_ref inherited from Android's Service.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returning this class's table lets the InvokeVirtual… helpers compare a caller's runtime
		/// type with BeaconService. For an instance of a managed subclass they call the Java method
		/// non-virtually, so an override that calls base reaches the Java code instead of looping
		/// back through its own n_ callback.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports BeaconService's Java class, read from _members so it always matches the class
		/// the table resolves against.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type registered in _members, which is BeaconService itself.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a managed wrapper is needed for a Java object that already exists, for
		/// instance by GetObject in the n_ methods; transfer says whether this wrapper takes over
		/// the given JNI reference. It creates no Java object.
		/// </summary>
		protected BeaconService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']/constructor[@name='BeaconService' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BeaconService () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the no-argument Java constructor.
			const string __id = "()V";
			// A non-zero handle means a Java object is already attached, as when the runtime
			// activates this managed peer for a service Java created; building a second Java
			// instance here would orphan the first.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Passing the runtime type rather than BeaconService lets a managed subclass get
				// an instance of its own Java class. StartCreateInstance yields the new object as
				// a local reference, SetHandle hands that reference over to this wrapper, and
				// FinishCreateInstance completes construction; the three must run in this order.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Holds the connector delegate for getCycledLeScanCallback; null until
		/// GetGetCycledLeScanCallbackHandler first runs, then reused for every later registration.
		/// </summary>
		static Delegate? cb_getCycledLeScanCallback;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on CycledLeScanCallback. The runtime uses it to bind the
		/// Java method to n_GetCycledLeScanCallback for managed subclasses, and JNINativeWrapper
		/// wraps that method so a managed exception is handled rather than crossing into Java
		/// unguarded.
		/// </summary>
		static Delegate GetGetCycledLeScanCallbackHandler ()
		{
			if (cb_getCycledLeScanCallback == null)
				cb_getCycledLeScanCallback = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCycledLeScanCallback);
			return cb_getCycledLeScanCallback;
		}

		/// <summary>
		/// Runs when Java calls getCycledLeScanCallback on a managed subclass. It looks up the
		/// managed object behind native__this without taking its reference, calls the override, and
		/// returns the result as a fresh local JNI reference for Java to own.
		/// </summary>
		static IntPtr n_GetCycledLeScanCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.BeaconService __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.BeaconService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CycledLeScanCallback);
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected, so only subclasses can read or override it. The getter calls the Java method
		/// and takes ownership of the returned local reference; if Java returns null the property
		/// yields null despite its non-nullable type.
		/// </summary>
		protected virtual unsafe global::QuabeLia.BoundBeacon.Service.Scanner.ICycledLeScanCallback CycledLeScanCallback {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']/method[@name='getCycledLeScanCallback' and count(parameter)=0]"
			[Register ("getCycledLeScanCallback", "()Lorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;", "GetGetCycledLeScanCallbackHandler")]
			get {
				const string __id = "getCycledLeScanCallback.()Lorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.Scanner.ICycledLeScanCallback> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the onBind connector delegate, created on first request and then reused.
		/// </summary>
		static Delegate? cb_onBind_Landroid_content_Intent_;
#pragma warning disable 0169
		static Delegate GetOnBind_Landroid_content_Intent_Handler ()
		{
			if (cb_onBind_Landroid_content_Intent_ == null)
				cb_onBind_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_OnBind_Landroid_content_Intent_);
			return cb_onBind_Landroid_content_Intent_;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides OnBind. The intent handle is borrowed
		/// (DoNotTransfer), so Java keeps its own reference, and a zero handle becomes a null
		/// intent. Whatever binder the override returns, including null, goes back as a new local
		/// reference.
		/// </summary>
		static IntPtr n_OnBind_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_intent)
		{
			global::QuabeLia.BoundBeacon.Service.BeaconService __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.BeaconService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Intent? intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intent, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.OnBind (intent));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']/method[@name='onBind' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[Register ("onBind", "(Landroid/content/Intent;)Landroid/os/IBinder;", "GetOnBind_Landroid_content_Intent_Handler")]
		public override unsafe global::Android.OS.IBinder? OnBind (global::Android.Content.Intent? intent)
		{
			// Calls the Java onBind implementation with the intent as a borrowed handle, null
			// becoming a zero handle; the binder Java returns is wrapped with ownership of its
			// local reference and may be null.
			const string __id = "onBind.(Landroid/content/Intent;)Landroid/os/IBinder;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the raw handle was passed, so the wrapper must stay reachable until the
				// Java call returns, or the collector could release the Java intent mid-call.
				global::System.GC.KeepAlive (intent);
			}
		}

		/// <summary>
		/// Holds the reloadParsers connector delegate, created on first request.
		/// </summary>
		static Delegate? cb_reloadParsers;
#pragma warning disable 0169
		static Delegate GetReloadParsersHandler ()
		{
			if (cb_reloadParsers == null)
				cb_reloadParsers = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ReloadParsers);
			return cb_reloadParsers;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides ReloadParsers. Nothing is returned or
		/// marshalled beyond locating the managed object.
		/// </summary>
		static void n_ReloadParsers (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.BeaconService __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.BeaconService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ReloadParsers ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']/method[@name='reloadParsers' and count(parameter)=0]"
		[Register ("reloadParsers", "()V", "GetReloadParsersHandler")]
		public virtual unsafe void ReloadParsers ()
		{
			const string __id = "reloadParsers.()V";
			try {
				// Dispatch example: on a plain BeaconService this is an ordinary virtual Java
				// call; on a managed subclass whose override calls base.ReloadParsers(), the call
				// is made non-virtually to BeaconService's Java method, so it does not re-enter
				// n_ReloadParsers.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Holds the setScanPeriods connector delegate, created on first request.
		/// </summary>
		static Delegate? cb_setScanPeriods_JJZ;
#pragma warning disable 0169
		static Delegate GetSetScanPeriods_JJZHandler ()
		{
			if (cb_setScanPeriods_JJZ == null)
				cb_setScanPeriods_JJZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJJZ_V) n_SetScanPeriods_JJZ);
			return cb_setScanPeriods_JJZ;
		}

		/// <summary>
		/// The two periods and the flag arrive as plain JNI primitives, so they are passed on
		/// without conversion or reference handling.
		/// </summary>
		static void n_SetScanPeriods_JJZ (IntPtr jnienv, IntPtr native__this, long scanPeriod, long betweenScanPeriod, bool backgroundFlag)
		{
			global::QuabeLia.BoundBeacon.Service.BeaconService __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.BeaconService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetScanPeriods (scanPeriod, betweenScanPeriod, backgroundFlag);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']/method[@name='setScanPeriods' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='boolean']]"
		[Register ("setScanPeriods", "(JJZ)V", "GetSetScanPeriods_JJZHandler")]
		public virtual unsafe void SetScanPeriods (long scanPeriod, long betweenScanPeriod, bool backgroundFlag)
		{
			const string __id = "setScanPeriods.(JJZ)V";
			try {
				// Slot order must match the JNI signature (JJZ)V: scanPeriod and betweenScanPeriod
				// as Java longs, then backgroundFlag as a Java boolean. Swapping the first two
				// would still compile and run, but with the periods reversed.
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (scanPeriod);
				__args [1] = new JniArgumentValue (betweenScanPeriod);
				__args [2] = new JniArgumentValue (backgroundFlag);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the startMonitoringBeaconsInRegion connector delegate, created on first request.
		/// </summary>
		static Delegate? cb_startMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_;
#pragma warning disable 0169
		static Delegate GetStartMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_Handler ()
		{
			if (cb_startMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_ == null)
				cb_startMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_StartMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_);
			return cb_startMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides StartMonitoringBeaconsInRegion. Region
		/// and callback handles are borrowed, and either may arrive as zero and reach the override
		/// as null.
		/// </summary>
		static void n_StartMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region, IntPtr native__callback)
		{
			global::QuabeLia.BoundBeacon.Service.BeaconService __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.BeaconService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::QuabeLia.BoundBeacon.Region? region = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			global::QuabeLia.BoundBeacon.Service.Callback? _callback = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.Callback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.StartMonitoringBeaconsInRegion (region, _callback);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']/method[@name='startMonitoringBeaconsInRegion' and count(parameter)=2 and parameter[1][@type='org.altbeacon.beacon.Region'] and parameter[2][@type='org.altbeacon.beacon.service.Callback']]"
		[Register ("startMonitoringBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;Lorg/altbeacon/beacon/service/Callback;)V", "GetStartMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_Handler")]
		public virtual unsafe void StartMonitoringBeaconsInRegion (global::QuabeLia.BoundBeacon.Region? region, global::QuabeLia.BoundBeacon.Service.Callback? callback)
		{
			const string __id = "startMonitoringBeaconsInRegion.(Lorg/altbeacon/beacon/Region;Lorg/altbeacon/beacon/service/Callback;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				// The handles refer to the Java objects the wrappers already hold, so Java
				// receives those objects themselves; a null region or callback is sent as a zero
				// handle.
				__args [0] = new JniArgumentValue ((region == null) ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both wrappers stay reachable until the call returns. Anything Java keeps after
				// that relies on its own references, not on these wrappers.
				global::System.GC.KeepAlive (region);
				global::System.GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Holds the startRangingBeaconsInRegion connector delegate, created on first request.
		/// </summary>
		static Delegate? cb_startRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_;
#pragma warning disable 0169
		static Delegate GetStartRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_Handler ()
		{
			if (cb_startRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_ == null)
				cb_startRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_StartRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_);
			return cb_startRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_;
		}

		/// <summary>
		/// Same marshalling as the monitoring callback: borrowed region and callback handles, with
		/// zero becoming null before the override runs.
		/// </summary>
		static void n_StartRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region, IntPtr native__callback)
		{
			global::QuabeLia.BoundBeacon.Service.BeaconService __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.BeaconService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::QuabeLia.BoundBeacon.Region? region = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			global::QuabeLia.BoundBeacon.Service.Callback? _callback = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.Callback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.StartRangingBeaconsInRegion (region, _callback);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']/method[@name='startRangingBeaconsInRegion' and count(parameter)=2 and parameter[1][@type='org.altbeacon.beacon.Region'] and parameter[2][@type='org.altbeacon.beacon.service.Callback']]"
		[Register ("startRangingBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;Lorg/altbeacon/beacon/service/Callback;)V", "GetStartRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_Handler")]
		public virtual unsafe void StartRangingBeaconsInRegion (global::QuabeLia.BoundBeacon.Region? region, global::QuabeLia.BoundBeacon.Service.Callback? callback)
		{
			const string __id = "startRangingBeaconsInRegion.(Lorg/altbeacon/beacon/Region;Lorg/altbeacon/beacon/service/Callback;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				// Region and callback are passed exactly as in StartMonitoringBeaconsInRegion;
				// only the Java method invoked differs.
				__args [0] = new JniArgumentValue ((region == null) ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (region);
				global::System.GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Holds the stopMonitoringBeaconsInRegion connector delegate, created on first request.
		/// </summary>
		static Delegate? cb_stopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		static Delegate GetStopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_stopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ == null)
				cb_stopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_StopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_);
			return cb_stopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides StopMonitoringBeaconsInRegion; the
		/// region handle is borrowed and a zero handle becomes null.
		/// </summary>
		static void n_StopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			global::QuabeLia.BoundBeacon.Service.BeaconService __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.BeaconService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::QuabeLia.BoundBeacon.Region? region = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			__this.StopMonitoringBeaconsInRegion (region);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']/method[@name='stopMonitoringBeaconsInRegion' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("stopMonitoringBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V", "GetStopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Handler")]
		public virtual unsafe void StopMonitoringBeaconsInRegion (global::QuabeLia.BoundBeacon.Region? region)
		{
			const string __id = "stopMonitoringBeaconsInRegion.(Lorg/altbeacon/beacon/Region;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Only the region is sent, with no callback; null is sent as a zero handle.
				__args [0] = new JniArgumentValue ((region == null) ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the region wrapper alive until Java has finished with the raw handle.
				global::System.GC.KeepAlive (region);
			}
		}

		/// <summary>
		/// Holds the stopRangingBeaconsInRegion connector delegate, created on first request.
		/// </summary>
		static Delegate? cb_stopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		static Delegate GetStopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_stopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ == null)
				cb_stopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_StopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_);
			return cb_stopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides StopRangingBeaconsInRegion; the region
		/// handle is borrowed, not owned.
		/// </summary>
		static void n_StopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			global::QuabeLia.BoundBeacon.Service.BeaconService __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.BeaconService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::QuabeLia.BoundBeacon.Region? region = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			__this.StopRangingBeaconsInRegion (region);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']/method[@name='stopRangingBeaconsInRegion' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("stopRangingBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V", "GetStopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Handler")]
		public virtual unsafe void StopRangingBeaconsInRegion (global::QuabeLia.BoundBeacon.Region? region)
		{
			const string __id = "stopRangingBeaconsInRegion.(Lorg/altbeacon/beacon/Region;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Mirrors StopMonitoringBeaconsInRegion, differing only in the Java method it
				// calls.
				__args [0] = new JniArgumentValue ((region == null) ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (region);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']/class[@name='BeaconBinder']"
		[global::Android.Runtime.Register ("org/altbeacon/beacon/service/BeaconService$BeaconBinder", DoNotGenerateAcw=true)]
		public class BeaconBinder : global::Android.OS.Binder {
			/// <summary>
			/// Separate table for the nested Java class BeaconService$BeaconBinder, so binder
			/// members resolve against that class and not against the outer service.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/BeaconService$BeaconBinder", typeof (BeaconBinder));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle; }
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

			/// <summary>
			/// Lets GetObject wrap a Java binder that has no managed peer yet, without creating a
			/// new Java object.
			/// </summary>
			protected BeaconBinder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']/class[@name='BeaconBinder']/constructor[@name='BeaconService.BeaconBinder' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.service.BeaconService']]"
			[Register (".ctor", "(Lorg/altbeacon/beacon/service/BeaconService;)V", "")]
			public unsafe BeaconBinder (global::QuabeLia.BoundBeacon.Service.BeaconService __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Built at run time from the JNI name of the type enclosing the runtime type. For
				// BeaconBinder itself that is BeaconService, giving
				// "(Lorg/altbeacon/beacon/service/BeaconService;)V", a constructor taking the
				// outer service.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				// Skips creation when a Java object is already attached, as in the outer service's
				// constructor.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				try {
					var __args = stackalloc JniArgumentValue [1];
					// The outer service becomes the Java constructor's only argument; a null
					// __self is sent as a zero handle.
					__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Keeps the service wrapper alive through both construction steps, which use
					// only its raw handle.
					global::System.GC.KeepAlive (__self);
				}
			}
			/// <summary>
			/// Holds the getService connector delegate, created on first request.
			/// </summary>
			static Delegate? cb_getService;
#pragma warning disable 0169
			static Delegate GetGetServiceHandler ()
			{
				if (cb_getService == null)
					cb_getService = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetService);
				return cb_getService;
			}

			/// <summary>
			/// Java calls this when a managed subclass overrides Service; the service it returns
			/// goes back as a new local reference.
			/// </summary>
			static IntPtr n_GetService (IntPtr jnienv, IntPtr native__this)
			{
				global::QuabeLia.BoundBeacon.Service.BeaconService.BeaconBinder __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.BeaconService.BeaconBinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Service);
			}
#pragma warning restore 0169

			public virtual unsafe global::QuabeLia.BoundBeacon.Service.BeaconService Service {
				// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']/class[@name='BeaconBinder']/method[@name='getService' and count(parameter)=0]"
				[Register ("getService", "()Lorg/altbeacon/beacon/service/BeaconService;", "GetGetServiceHandler")]
				get {
					const string __id = "getService.()Lorg/altbeacon/beacon/service/BeaconService;";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						// Takes ownership of the returned reference and yields the service's
						// existing managed peer, or a new wrapper built through the protected
						// BeaconService constructor; a null result from Java passes through
						// despite the non-nullable type.
						return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.BeaconService> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
					} finally {
					}
				}
			}

		}
	}
}
