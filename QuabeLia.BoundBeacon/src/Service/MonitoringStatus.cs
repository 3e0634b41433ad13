/*
 * Exposes a Java monitoring-status object to managed code and lets managed subclasses override its
 * methods. Each Java method has two paths. A managed wrapper packs the arguments into
 * JniArgumentValue slots, invokes the Java method through the shared _members table and wraps any
 * returned reference. A static n_ callback, once registered with Java, turns a Java call on a
 * managed subclass into a call on the matching virtual member. The Get...Handler methods build
 * these callback delegates on first use and keep them in the cb_ fields. Instances come from the
 * public constructor or GetInstanceForApplication, or from the protected handle constructor when
 * the runtime wraps an existing Java object.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/MonitoringStatus", DoNotGenerateAcw=true)]
	public class MonitoringStatus : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java class that _members resolved from the JNI name
		/// "org/altbeacon/beacon/service/MonitoringStatus". It is the same value ThresholdClass
		/// returns, but other code in this assembly can read it without an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime the one static member table for this type. Every Invoke call below
		/// then looks up its method IDs by "name.signature" keys in this class's cache, not in the
		/// cache of a base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this tells the Java.Lang.Object base which Java class and
		/// managed type this binding stands for. The base uses this to tell a plain instance of
		/// this type from an instance of a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type recorded in _members. It is compared against an object's runtime type
		/// to detect managed subclasses.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists, such as the references
		/// GetObject resolves below. The transfer argument says whether the new wrapper takes over
		/// the passed reference (TransferLocalRef) or leaves it with the caller (DoNotTransfer).
		/// </summary>
		protected MonitoringStatus (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/constructor[@name='MonitoringStatus' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe MonitoringStatus (global::Android.Content.Context context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call leaves Handle at zero for an ordinary managed construction. Handle is
			// already set when Java created the object first and the runtime is now building its
			// managed peer; creating a second Java instance at that point would leave the first
			// without its peer.
			if (((global::Java.Lang.Object) (this)).Handle != IntPtr.Zero)
				return;

			try {
				// One slot per Java parameter. stackalloc keeps the argument block off the managed
				// heap, and the block only has to live until the two JNI calls below return.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context becomes a Java null (IntPtr.Zero). Any other value passes the JNI
				// handle the wrapper already holds.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Passing GetType() rather than the bound type lets a managed subclass get an
				// instance of its own Java-side class. StartCreateInstance only allocates the
				// object; the Java constructor has not run yet.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", ((object) this).GetType (), __args);
				// The handle is attached before FinishCreateInstance runs the Java constructor, so
				// any callback that reaches managed code during construction finds this peer.
				// TransferLocalRef means this wrapper takes over the local reference from __r.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the managed context wrapper reachable until the JNI calls have returned.
				// Without this, a finalizer could release the handle copied into __args while Java
				// still uses it.
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/field[@name='STATUS_PRESERVATION_FILE_NAME']"
		[global::Android.Runtime.Register ("STATUS_PRESERVATION_FILE_NAME")]
		public const string StatusPreservationFileName = (string) "org.altbeacon.beacon.service.monitoring_status_state";

		/// <summary>
		/// Cached delegate for the Java-to-managed callback of isStatePreservationOn. It stays null
		/// until the runtime first asks for it through the handler named in the Register attribute
		/// on the property getter.
		/// </summary>
		static Delegate cb_isStatePreservationOn;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute names this method by string. The runtime calls it when it
		/// registers native methods for a managed subclass, and JNINativeWrapper wraps
		/// n_IsStatePreservationOn so that a managed exception is handled at the JNI boundary
		/// instead of unwinding into Java frames.
		/// </summary>
		static Delegate GetIsStatePreservationOnHandler ()
		{
			// Built on the first call; every later call returns the stored delegate, so the
			// registered callback stays referenced by this static field.
			if (cb_isStatePreservationOn == null)
				cb_isStatePreservationOn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsStatePreservationOn);
			return cb_isStatePreservationOn;
		}

		/// <summary>
		/// Entry point when Java calls isStatePreservationOn on an object whose class is a managed
		/// subclass. native__this is borrowed from the Java caller, hence DoNotTransfer, and
		/// reading the virtual property runs the subclass override if there is one.
		/// </summary>
		static bool n_IsStatePreservationOn (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.MonitoringStatus __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.MonitoringStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsStatePreservationOn;
		}
#pragma warning restore 0169

		/// <summary>
		/// "()Z" means no parameters and a boolean result. InvokeVirtualBooleanMethod picks virtual
		/// dispatch when this object is exactly the bound type and a non-virtual call otherwise.
		/// That way an override that reads base.IsStatePreservationOn reaches the Java
		/// implementation instead of coming straight back into itself through the callback.
		/// </summary>
		public virtual unsafe bool IsStatePreservationOn {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='isStatePreservationOn' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isStatePreservationOn", "()Z", "GetIsStatePreservationOnHandler")]
			get {
				// The lookup key is "javaName.jniSignature". It must match the Java method
				// exactly, because the method ID is resolved by name and signature at the first
				// call, and a mismatch only fails then, at run time.
				const string __id = "isStatePreservationOn.()Z";
				
				try {
					// The arguments pointer is null because the Java method takes no parameters.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for getLastMonitoringStatusUpdateTime, filled the first time
		/// GetGetLastMonitoringStatusUpdateTimeHandler runs.
		/// </summary>
		static Delegate cb_getLastMonitoringStatusUpdateTime;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PP_J spells out the native shape: two pointers (JNI environment and this)
		/// and a jlong result. This matches the "()J" signature registered on the getter.
		/// </summary>
		static Delegate GetGetLastMonitoringStatusUpdateTimeHandler ()
		{
			if (cb_getLastMonitoringStatusUpdateTime == null)
				cb_getLastMonitoringStatusUpdateTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetLastMonitoringStatusUpdateTime);
			return cb_getLastMonitoringStatusUpdateTime;
		}

		static long n_GetLastMonitoringStatusUpdateTime (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.MonitoringStatus __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.MonitoringStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the getter's long to Java as a jlong; no reference is created or released on
			// this path.
			return __this.LastMonitoringStatusUpdateTime;
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected, so only subclasses can read it, and they can override it for Java callers
		/// too. "()J" is a Java long, surfaced unchanged as a 64-bit C# long.
		/// </summary>
		protected virtual unsafe long LastMonitoringStatusUpdateTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='getLastMonitoringStatusUpdateTime' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLastMonitoringStatusUpdateTime", "()J", "GetGetLastMonitoringStatusUpdateTimeHandler")]
			get {
				const string __id = "getLastMonitoringStatusUpdateTime.()J";
				
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for addLocalRegion, filled by the handler named in the Register attribute
		/// on AddLocalRegion.
		/// </summary>
		static Delegate cb_addLocalRegion_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		static Delegate GetAddLocalRegion_Lorg_altbeacon_beacon_Region_Handler ()
		{
			// _JniMarshal_PPL_L is environment, this, one object argument and an object result,
			// matching
			// "(Lorg/altbeacon/beacon/Region;)Lorg/altbeacon/beacon/service/RegionMonitoringState;".
			if (cb_addLocalRegion_Lorg_altbeacon_beacon_Region_ == null)
				cb_addLocalRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddLocalRegion_Lorg_altbeacon_beacon_Region_);
			return cb_addLocalRegion_Lorg_altbeacon_beacon_Region_;
		}

		static IntPtr n_AddLocalRegion_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			global::QuabeLia.BoundBeacon.Service.MonitoringStatus __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.MonitoringStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject maps a zero handle to null. An override of AddLocalRegion can therefore
			// receive null even though its parameter is declared non-nullable.
			global::QuabeLia.BoundBeacon.Region? region = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the override's result, or zero
			// for null. The Java caller owns that reference afterwards.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddLocalRegion (region));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='addLocalRegion' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[global::Android.Runtime.Register ("addLocalRegion", "(Lorg/altbeacon/beacon/Region;)Lorg/altbeacon/beacon/service/RegionMonitoringState;", "GetAddLocalRegion_Lorg_altbeacon_beacon_Region_Handler")]
		public virtual unsafe global::QuabeLia.BoundBeacon.Service.RegionMonitoringState? AddLocalRegion (global::QuabeLia.BoundBeacon.Region region)
		{
			const string __id = "addLocalRegion.(Lorg/altbeacon/beacon/Region;)Lorg/altbeacon/beacon/service/RegionMonitoringState;";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((region == null) ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				// The JniObjectReference holds a local reference to the Java result, which is not
				// yet wrapped.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands that local reference to GetObject, which reuses the
				// managed peer already bound to the Java object or creates one. A Java null comes
				// back as null, so the return type is nullable.
				return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.RegionMonitoringState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps region's wrapper, and so the handle in __args, alive until the Java call
				// has returned.
				GC.KeepAlive (region);
			}
		}

		/// <summary>
		/// Cache for addRegion's callback. Two object parameters and a void result give the
		/// _JniMarshal_PPLL_V shape.
		/// </summary>
		static Delegate cb_addRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_;
#pragma warning disable 0169
		static Delegate GetAddRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_Handler ()
		{
			if (cb_addRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_ == null)
				cb_addRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_);
			return cb_addRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_;
		}

		static void n_AddRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region, IntPtr native__callback)
		{
			global::QuabeLia.BoundBeacon.Service.MonitoringStatus __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.MonitoringStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::QuabeLia.BoundBeacon.Region? region = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			// The callback argument is resolved the same way as region. Either one is null when
			// Java passed null.
			global::QuabeLia.BoundBeacon.Service.Callback? _callback = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.Callback> (native__callback, JniHandleOwnership.DoNotTransfer);
			// Calling through the virtual method runs the subclass override; addRegion returns
			// nothing, so nothing goes back to Java.
			__this.AddRegion (region, _callback);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='addRegion' and count(parameter)=2 and parameter[1][@type='org.altbeacon.beacon.Region'] and parameter[2][@type='org.altbeacon.beacon.service.Callback']]"
		[global::Android.Runtime.Register ("addRegion", "(Lorg/altbeacon/beacon/Region;Lorg/altbeacon/beacon/service/Callback;)V", "GetAddRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_Handler")]
		public virtual unsafe void AddRegion (global::QuabeLia.BoundBeacon.Region? region, global::QuabeLia.BoundBeacon.Service.Callback? callback)
		{
			const string __id = "addRegion.(Lorg/altbeacon/beacon/Region;Lorg/altbeacon/beacon/service/Callback;)V";
			
			try {
				// Slots follow the Java parameter order: region at 0, callback at 1. Swapping them
				// would hand the Java method objects of the wrong types.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((region == null) ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// One KeepAlive for each reference argument, so both handles stay valid through
				// the call.
				GC.KeepAlive (region);
				GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Cache for the clear callback, which has the simplest shape, _JniMarshal_PP_V: no
		/// arguments beyond environment and this, and no result.
		/// </summary>
		static Delegate cb_clear;
#pragma warning disable 0169
		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Clear);
			return cb_clear;
		}

		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.MonitoringStatus __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.MonitoringStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs Clear, or its override, for a Java caller.
			__this.Clear ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='clear' and count(parameter)=0]"
		[global::Android.Runtime.Register ("clear", "()V", "GetClearHandler")]
		public virtual unsafe void Clear ()
		{
			// "()V" means no parameters and no result.
			const string __id = "clear.()V";
			
			try {
				// The arguments pointer is null and there is no return value to convert.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='getInstanceForApplication' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("getInstanceForApplication", "(Landroid/content/Context;)Lorg/altbeacon/beacon/service/MonitoringStatus;", "")]
		public static unsafe global::QuabeLia.BoundBeacon.Service.MonitoringStatus? GetInstanceForApplication (global::Android.Content.Context context)
		{
			// A static Java method, so the ID is looked up in StaticMethods and the call goes to
			// the class, not an instance. The Register attribute names no handler, so this has no
			// callback path and a managed subclass cannot override it for Java callers.
			const string __id = "getInstanceForApplication.(Landroid/content/Context;)Lorg/altbeacon/beacon/service/MonitoringStatus;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Local reference to the Java MonitoringStatus that the static method returned.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// When the returned Java object already has a managed peer, GetObject returns that
				// peer. Otherwise it builds a new wrapper through the protected handle
				// constructor. A Java null becomes null.
				return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.MonitoringStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps context's wrapper, and so its handle, alive until the static call has
				// returned.
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cache for the insideAnyRegion callback; it has the same _JniMarshal_PP_Z shape as the
		/// isStatePreservationOn callback.
		/// </summary>
		static Delegate cb_insideAnyRegion;
#pragma warning disable 0169
		static Delegate GetInsideAnyRegionHandler ()
		{
			if (cb_insideAnyRegion == null)
				cb_insideAnyRegion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_InsideAnyRegion);
			return cb_insideAnyRegion;
		}

		static bool n_InsideAnyRegion (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.MonitoringStatus __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.MonitoringStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's bool goes back to Java as a jboolean.
			return __this.InsideAnyRegion ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='insideAnyRegion' and count(parameter)=0]"
		[global::Android.Runtime.Register ("insideAnyRegion", "()Z", "GetInsideAnyRegionHandler")]
		public virtual unsafe bool InsideAnyRegion ()
		{
			const string __id = "insideAnyRegion.()Z";
			
			try {
				// Same boolean call path as IsStatePreservationOn, but under a different method
				// key.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cache for the regions callback: no arguments, one object result.
		/// </summary>
		static Delegate cb_regions;
#pragma warning disable 0169
		static Delegate GetRegionsHandler ()
		{
			if (cb_regions == null)
				cb_regions = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Regions);
			return cb_regions;
		}

		static IntPtr n_Regions (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.MonitoringStatus __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.MonitoringStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaSet<Region>.ToLocalJniHandle turns whatever ICollection an override returns into
			// a local reference to a java.util.Set for the Java caller.
			return JavaSet<global::QuabeLia.BoundBeacon.Region>.ToLocalJniHandle (__this.Regions ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='regions' and count(parameter)=0]"
		[global::Android.Runtime.Register ("regions", "()Ljava/util/Set;", "GetRegionsHandler")]
		public virtual unsafe global::System.Collections.Generic.ICollection<global::QuabeLia.BoundBeacon.Region> Regions ()
		{
			// The Java method returns java.util.Set, so the managed signature uses ICollection
			// instead of a concrete set type.
			const string __id = "regions.()Ljava/util/Set;";
			
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// FromJniHandle takes over the local reference and wraps the returned
				// java.util.Set as a JavaSet<Region>. Elements are typed as Region wrappers.
				return JavaSet<global::QuabeLia.BoundBeacon.Region>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the regionsCount callback; _JniMarshal_PP_I returns a 32-bit jint.
		/// </summary>
		static Delegate cb_regionsCount;
#pragma warning disable 0169
		static Delegate GetRegionsCountHandler ()
		{
			if (cb_regionsCount == null)
				cb_regionsCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_RegionsCount);
			return cb_regionsCount;
		}

		static int n_RegionsCount (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.MonitoringStatus __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.MonitoringStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's int goes back to Java unchanged as a jint.
			return __this.RegionsCount ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='regionsCount' and count(parameter)=0]"
		[global::Android.Runtime.Register ("regionsCount", "()I", "GetRegionsCountHandler")]
		public virtual unsafe int RegionsCount ()
		{
			const string __id = "regionsCount.()I";
			
			try {
				// "()I" is a Java int, read as a 32-bit C# int with no conversion.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cache for the removeLocalRegion callback; one object argument and void give
		/// _JniMarshal_PPL_V.
		/// </summary>
		static Delegate cb_removeLocalRegion_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		static Delegate GetRemoveLocalRegion_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_removeLocalRegion_Lorg_altbeacon_beacon_Region_ == null)
				cb_removeLocalRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveLocalRegion_Lorg_altbeacon_beacon_Region_);
			return cb_removeLocalRegion_Lorg_altbeacon_beacon_Region_;
		}

		static void n_RemoveLocalRegion_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			global::QuabeLia.BoundBeacon.Service.MonitoringStatus __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.MonitoringStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::QuabeLia.BoundBeacon.Region? region = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			// region may be null here when Java passed null.
			__this.RemoveLocalRegion (region);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='removeLocalRegion' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[global::Android.Runtime.Register ("removeLocalRegion", "(Lorg/altbeacon/beacon/Region;)V", "GetRemoveLocalRegion_Lorg_altbeacon_beacon_Region_Handler")]
		public virtual unsafe void RemoveLocalRegion (global::QuabeLia.BoundBeacon.Region? region)
		{
			const string __id = "removeLocalRegion.(Lorg/altbeacon/beacon/Region;)V";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null region becomes IntPtr.Zero, so the Java method receives null.
				__args [0] = new JniArgumentValue ((region == null) ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (region);
			}
		}

		/// <summary>
		/// removeRegion has the same shape as removeLocalRegion but is a separate Java method, so
		/// it needs its own cache field and handler.
		/// </summary>
		static Delegate cb_removeRegion_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		static Delegate GetRemoveRegion_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_removeRegion_Lorg_altbeacon_beacon_Region_ == null)
				cb_removeRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveRegion_Lorg_altbeacon_beacon_Region_);
			return cb_removeRegion_Lorg_altbeacon_beacon_Region_;
		}

		static void n_RemoveRegion_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			global::QuabeLia.BoundBeacon.Service.MonitoringStatus __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.MonitoringStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::QuabeLia.BoundBeacon.Region? region = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			__this.RemoveRegion (region);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='removeRegion' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[global::Android.Runtime.Register ("removeRegion", "(Lorg/altbeacon/beacon/Region;)V", "GetRemoveRegion_Lorg_altbeacon_beacon_Region_Handler")]
		public virtual unsafe void RemoveRegion (global::QuabeLia.BoundBeacon.Region? region)
		{
			// The key differs from removeLocalRegion's only in the name. Both have the signature
			// "(Lorg/altbeacon/beacon/Region;)V", so the name alone selects which Java method
			// runs.
			const string __id = "removeRegion.(Lorg/altbeacon/beacon/Region;)V";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((region == null) ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (region);
			}
		}

		/// <summary>
		/// Cache for the restoreMonitoringStatus callback.
		/// </summary>
		static Delegate cb_restoreMonitoringStatus;
#pragma warning disable 0169
		static Delegate GetRestoreMonitoringStatusHandler ()
		{
			if (cb_restoreMonitoringStatus == null)
				cb_restoreMonitoringStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RestoreMonitoringStatus);
			return cb_restoreMonitoringStatus;
		}

		static void n_RestoreMonitoringStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.MonitoringStatus __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.MonitoringStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The static callback can call this protected member because it is declared in the
			// same class. A Java caller therefore reaches a subclass override even though outside
			// managed code cannot call it.
			__this.RestoreMonitoringStatus ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='restoreMonitoringStatus' and count(parameter)=0]"
		[global::Android.Runtime.Register ("restoreMonitoringStatus", "()V", "GetRestoreMonitoringStatusHandler")]
		protected virtual unsafe void RestoreMonitoringStatus ()
		{
			// Protected and virtual: subclasses may override it, and the Java side reaches the
			// override through n_RestoreMonitoringStatus.
			const string __id = "restoreMonitoringStatus.()V";
			
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the saveMonitoringStatusIfOn callback.
		/// </summary>
		static Delegate cb_saveMonitoringStatusIfOn;
#pragma warning disable 0169
		static Delegate GetSaveMonitoringStatusIfOnHandler ()
		{
			if (cb_saveMonitoringStatusIfOn == null)
				cb_saveMonitoringStatusIfOn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SaveMonitoringStatusIfOn);
			return cb_saveMonitoringStatusIfOn;
		}

		static void n_SaveMonitoringStatusIfOn (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.MonitoringStatus __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.MonitoringStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Routes the Java call into the protected virtual member, so a subclass override runs.
			__this.SaveMonitoringStatusIfOn ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='saveMonitoringStatusIfOn' and count(parameter)=0]"
		[global::Android.Runtime.Register ("saveMonitoringStatusIfOn", "()V", "GetSaveMonitoringStatusIfOnHandler")]
		protected virtual unsafe void SaveMonitoringStatusIfOn ()
		{
			// Like the other protected void calls, this has no arguments and no result, and
			// differs from them only in its key.
			const string __id = "saveMonitoringStatusIfOn.()V";
			
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the startStatusPreservation callback.
		/// </summary>
		static Delegate cb_startStatusPreservation;
#pragma warning disable 0169
		static Delegate GetStartStatusPreservationHandler ()
		{
			if (cb_startStatusPreservation == null)
				cb_startStatusPreservation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartStatusPreservation);
			return cb_startStatusPreservation;
		}

		static void n_StartStatusPreservation (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.MonitoringStatus __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.MonitoringStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs StartStatusPreservation, or its override, for a Java caller.
			__this.StartStatusPreservation ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='startStatusPreservation' and count(parameter)=0]"
		[global::Android.Runtime.Register ("startStatusPreservation", "()V", "GetStartStatusPreservationHandler")]
		public virtual unsafe void StartStatusPreservation ()
		{
			// A public void call with no arguments. Unlike the protected members, callers outside
			// the class hierarchy can use it.
			const string __id = "startStatusPreservation.()V";
			
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the stateOf callback; it shares the _JniMarshal_PPL_L shape with
		/// addLocalRegion.
		/// </summary>
		static Delegate cb_stateOf_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		static Delegate GetStateOf_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_stateOf_Lorg_altbeacon_beacon_Region_ == null)
				cb_stateOf_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_StateOf_Lorg_altbeacon_beacon_Region_);
			return cb_stateOf_Lorg_altbeacon_beacon_Region_;
		}

		static IntPtr n_StateOf_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			global::QuabeLia.BoundBeacon.Service.MonitoringStatus __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.MonitoringStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::QuabeLia.BoundBeacon.Region? region = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			// As in the addLocalRegion callback, the returned wrapper is passed to Java as a fresh
			// local reference, or zero for null.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.StateOf (region));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='stateOf' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[global::Android.Runtime.Register ("stateOf", "(Lorg/altbeacon/beacon/Region;)Lorg/altbeacon/beacon/service/RegionMonitoringState;", "GetStateOf_Lorg_altbeacon_beacon_Region_Handler")]
		public virtual unsafe global::QuabeLia.BoundBeacon.Service.RegionMonitoringState? StateOf (global::QuabeLia.BoundBeacon.Region region)
		{
			// Same argument and result types as addLocalRegion; only the Java method name differs,
			// and that name selects which method runs.
			const string __id = "stateOf.(Lorg/altbeacon/beacon/Region;)Lorg/altbeacon/beacon/service/RegionMonitoringState;";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((region == null) ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result is wrapped the same way as in AddLocalRegion, so a Java null returns
				// null.
				return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.RegionMonitoringState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (region);
			}
		}

		/// <summary>
		/// Cache for the stopStatusPreservation callback.
		/// </summary>
		static Delegate cb_stopStatusPreservation;
#pragma warning disable 0169
		static Delegate GetStopStatusPreservationHandler ()
		{
			if (cb_stopStatusPreservation == null)
				cb_stopStatusPreservation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopStatusPreservation);
			return cb_stopStatusPreservation;
		}

		static void n_StopStatusPreservation (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.MonitoringStatus __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.MonitoringStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs StopStatusPreservation, or its override, for a Java caller.
			__this.StopStatusPreservation ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='stopStatusPreservation' and count(parameter)=0]"
		[global::Android.Runtime.Register ("stopStatusPreservation", "()V", "GetStopStatusPreservationHandler")]
		public virtual unsafe void StopStatusPreservation ()
		{
			const string __id = "stopStatusPreservation.()V";
			
			try {
				// Public void call with no arguments, paired in name with StartStatusPreservation.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the updateLocalState callback: two object arguments, void result.
		/// </summary>
		static Delegate cb_updateLocalState_Lorg_altbeacon_beacon_Region_Ljava_lang_Integer_;
#pragma warning disable 0169
		static Delegate GetUpdateLocalState_Lorg_altbeacon_beacon_Region_Ljava_lang_Integer_Handler ()
		{
			if (cb_updateLocalState_Lorg_altbeacon_beacon_Region_Ljava_lang_Integer_ == null)
				cb_updateLocalState_Lorg_altbeacon_beacon_Region_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_UpdateLocalState_Lorg_altbeacon_beacon_Region_Ljava_lang_Integer_);
			return cb_updateLocalState_Lorg_altbeacon_beacon_Region_Ljava_lang_Integer_;
		}

		static void n_UpdateLocalState_Lorg_altbeacon_beacon_Region_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region, IntPtr native_state)
		{
			global::QuabeLia.BoundBeacon.Service.MonitoringStatus __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.MonitoringStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::QuabeLia.BoundBeacon.Region? region = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			// state is a java.lang.Integer, a boxed Java object rather than a primitive int, so
			// Java can pass null and the override then receives null.
			global::Java.Lang.Integer? state = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_state, JniHandleOwnership.DoNotTransfer);
			__this.UpdateLocalState (region, state);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='updateLocalState' and count(parameter)=2 and parameter[1][@type='org.altbeacon.beacon.Region'] and parameter[2][@type='java.lang.Integer']]"
		[global::Android.Runtime.Register ("updateLocalState", "(Lorg/altbeacon/beacon/Region;Ljava/lang/Integer;)V", "GetUpdateLocalState_Lorg_altbeacon_beacon_Region_Ljava_lang_Integer_Handler")]
		public virtual unsafe void UpdateLocalState (global::QuabeLia.BoundBeacon.Region? region, global::Java.Lang.Integer? state)
		{
			// "Ljava/lang/Integer;" marks an object parameter, not the primitive "I". A caller
			// must pass a Java.Lang.Integer wrapper, such as new Java.Lang.Integer(n), rather than
			// a C# int.
			const string __id = "updateLocalState.(Lorg/altbeacon/beacon/Region;Ljava/lang/Integer;)V";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((region == null) ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				// A null state becomes a Java null; otherwise the Integer wrapper's handle fills
				// slot 1, after the region in slot 0.
				__args [1] = new JniArgumentValue ((state == null) ? IntPtr.Zero : ((global::Java.Lang.Object) state).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (region);
				// Both wrapper arguments are kept reachable because both handles were copied into
				// __args.
				GC.KeepAlive (state);
			}
		}

		/// <summary>
		/// Cache for the updateMonitoringStatusTime callback. _JniMarshal_PPJ_V takes a jlong by
		/// value and returns nothing.
		/// </summary>
		static Delegate cb_updateMonitoringStatusTime_J;
#pragma warning disable 0169
		static Delegate GetUpdateMonitoringStatusTime_JHandler ()
		{
			if (cb_updateMonitoringStatusTime_J == null)
				cb_updateMonitoringStatusTime_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_UpdateMonitoringStatusTime_J);
			return cb_updateMonitoringStatusTime_J;
		}

		static void n_UpdateMonitoringStatusTime_J (IntPtr jnienv, IntPtr native__this, long time)
		{
			global::QuabeLia.BoundBeacon.Service.MonitoringStatus __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.MonitoringStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// time arrives as a plain long, so it needs no GetObject lookup before the protected
			// override runs.
			__this.UpdateMonitoringStatusTime (time);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='updateMonitoringStatusTime' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("updateMonitoringStatusTime", "(J)V", "GetUpdateMonitoringStatusTime_JHandler")]
		protected virtual unsafe void UpdateMonitoringStatusTime (long time)
		{
			const string __id = "updateMonitoringStatusTime.(J)V";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// JniArgumentValue(long) stores the jlong itself rather than a handle. That is why
				// the finally block has no KeepAlive here.
				__args [0] = new JniArgumentValue (time);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the updateNewlyInsideInRegionsContaining callback, which takes one Beacon
		/// object.
		/// </summary>
		static Delegate cb_updateNewlyInsideInRegionsContaining_Lorg_altbeacon_beacon_Beacon_;
#pragma warning disable 0169
		static Delegate GetUpdateNewlyInsideInRegionsContaining_Lorg_altbeacon_beacon_Beacon_Handler ()
		{
			if (cb_updateNewlyInsideInRegionsContaining_Lorg_altbeacon_beacon_Beacon_ == null)
				cb_updateNewlyInsideInRegionsContaining_Lorg_altbeacon_beacon_Beacon_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UpdateNewlyInsideInRegionsContaining_Lorg_altbeacon_beacon_Beacon_);
			return cb_updateNewlyInsideInRegionsContaining_Lorg_altbeacon_beacon_Beacon_;
		}

		static void n_UpdateNewlyInsideInRegionsContaining_Lorg_altbeacon_beacon_Beacon_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beacon)
		{
			global::QuabeLia.BoundBeacon.Service.MonitoringStatus __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.MonitoringStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::QuabeLia.BoundBeacon.Beacon? beacon = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (native_beacon, JniHandleOwnership.DoNotTransfer);
			// beacon is null when Java passed null; the override receives it as resolved.
			__this.UpdateNewlyInsideInRegionsContaining (beacon);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='updateNewlyInsideInRegionsContaining' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Beacon']]"
		[global::Android.Runtime.Register ("updateNewlyInsideInRegionsContaining", "(Lorg/altbeacon/beacon/Beacon;)V", "GetUpdateNewlyInsideInRegionsContaining_Lorg_altbeacon_beacon_Beacon_Handler")]
		public virtual unsafe void UpdateNewlyInsideInRegionsContaining (global::QuabeLia.BoundBeacon.Beacon? beacon)
		{
			const string __id = "updateNewlyInsideInRegionsContaining.(Lorg/altbeacon/beacon/Beacon;)V";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null beacon becomes a Java null; otherwise its existing handle is passed.
				__args [0] = new JniArgumentValue ((beacon == null) ? IntPtr.Zero : ((global::Java.Lang.Object) beacon).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Beacon wrapper reachable until the Java method returns.
				GC.KeepAlive (beacon);
			}
		}

		/// <summary>
		/// Cache for the updateNewlyOutside callback, which has the no-argument void shape.
		/// </summary>
		static Delegate cb_updateNewlyOutside;
#pragma warning disable 0169
		static Delegate GetUpdateNewlyOutsideHandler ()
		{
			if (cb_updateNewlyOutside == null)
				cb_updateNewlyOutside = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_UpdateNewlyOutside);
			return cb_updateNewlyOutside;
		}

		static void n_UpdateNewlyOutside (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.MonitoringStatus __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.MonitoringStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs UpdateNewlyOutside, or its override, for a Java caller.
			__this.UpdateNewlyOutside ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='updateNewlyOutside' and count(parameter)=0]"
		[global::Android.Runtime.Register ("updateNewlyOutside", "()V", "GetUpdateNewlyOutsideHandler")]
		public virtual unsafe void UpdateNewlyOutside ()
		{
			const string __id = "updateNewlyOutside.()V";
			
			try {
				// Void call with no arguments; any exception thrown by the Java method surfaces
				// from this call.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// The single member table for the class, keyed by the JNI class name and the managed type.
		/// Every wrapper, both Threshold members and class_ref read it. Its place at the end of the
		/// class does not matter, because the cb_ fields have no initializers and static
		/// initialization runs before first use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/MonitoringStatus", typeof (global::QuabeLia.BoundBeacon.Service.MonitoringStatus));
	}
}
#pragma warning restore 0169
