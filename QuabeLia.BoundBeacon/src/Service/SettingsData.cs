/*
 * Wraps a Java settings object so managed code can call its apply, collect and toBundle methods
 * and the static fromBundle, and so Java can reach managed overrides of the three instance
 * methods. Each managed call packs its arguments into a stack-allocated JNI argument array and
 * invokes the Java method through _members by name and signature. Any returned reference is then
 * wrapped as a managed peer. Each n_ method runs the other way: it finds the managed peers for the
 * raw handles Java passes and forwards to the virtual method whose Register attribute names its
 * handler getter.
 */
#nullable restore
using System;
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='SettingsData']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/SettingsData", DoNotGenerateAcw=true)]
	public partial class SettingsData : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Ties every JNI lookup in this class to the Java class name. Each call below names its
		/// Java member by a "name.signature" string, so a signature that does not match the Java
		/// method shows up only when that call runs, not at build time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/SettingsData", typeof (SettingsData));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this wrapper binds. The virtual invokes use them to tell an instance of
		/// exactly this type from one of a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists, such as a result passed
		/// to GetObject. The transfer value says whether the wrapper takes over the reference.
		/// </summary>
		protected SettingsData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='SettingsData']/constructor[@name='SettingsData' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SettingsData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java instance is already attached to this object, as when Java itself created
			// it, a second one must not be made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference o;
			// StartCreateInstance allocates the Java object for the runtime type, and SetHandle
			// adopts that local reference. Only then does FinishCreateInstance run the Java
			// constructor, so the peer is already linked if that constructor calls back into
			// managed overrides.
			o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of apply, built on the first request to the getter
		/// below and reused afterwards.
		/// </summary>
		static Delegate? cb_apply_Lorg_altbeacon_beacon_service_BeaconService_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Apply; the runtime asks for it when a managed
		/// subclass overrides Apply and Java must route apply to managed code.
		/// </summary>
		static Delegate GetApply_Lorg_altbeacon_beacon_service_BeaconService_Handler ()
		{
			if (cb_apply_Lorg_altbeacon_beacon_service_BeaconService_ == null)
				cb_apply_Lorg_altbeacon_beacon_service_BeaconService_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Apply_Lorg_altbeacon_beacon_service_BeaconService_);
			return cb_apply_Lorg_altbeacon_beacon_service_BeaconService_;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute (typeof (_JniMarshal_PPL_V))]
		static void n_Apply_Lorg_altbeacon_beacon_service_BeaconService_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scanService)
		{
			// Java owns both incoming references, so DoNotTransfer leaves them alone. The
			// null-forgiving operators only silence nullable warnings and do not check for null.
			var __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.SettingsData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var scanService = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.BeaconService> (native_scanService, JniHandleOwnership.DoNotTransfer)!;
			__this.Apply (scanService);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='SettingsData']/method[@name='apply' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.service.BeaconService']]"
		[global::Android.Runtime.Register ("apply", "(Lorg/altbeacon/beacon/service/BeaconService;)V", "GetApply_Lorg_altbeacon_beacon_service_BeaconService_Handler")]
		public virtual unsafe void Apply (global::QuabeLia.BoundBeacon.Service.BeaconService? scanService)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null service reaches Java as a null reference.
				__args [0] = new JniArgumentValue ((scanService == null) ? IntPtr.Zero : ((global::Java.Lang.Object) scanService).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("apply.(Lorg/altbeacon/beacon/service/BeaconService;)V", this, __args);
			} finally {
				// Keeps the managed wrapper reachable until the Java call returns, so a collection
				// cannot release its handle mid-call.
				global::System.GC.KeepAlive (scanService);
			}
		}

		static Delegate? cb_collect_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetCollect_Landroid_content_Context_Handler ()
		{
			if (cb_collect_Landroid_content_Context_ == null)
				cb_collect_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Collect_Landroid_content_Context_);
			return cb_collect_Landroid_content_Context_;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute (typeof (_JniMarshal_PPL_L))]
		static IntPtr n_Collect_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.SettingsData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle hands Java a new local reference to the returned peer, or zero when
			// Collect returns null.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Collect (context));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='SettingsData']/method[@name='collect' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("collect", "(Landroid/content/Context;)Lorg/altbeacon/beacon/service/SettingsData;", "GetCollect_Landroid_content_Context_Handler")]
		public virtual unsafe global::QuabeLia.BoundBeacon.Service.SettingsData? Collect (global::Android.Content.Context? context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("collect.(Landroid/content/Context;)Lorg/altbeacon/beacon/service/SettingsData;", this, __args);
				// TransferLocalRef lets the wrapper take over and free the local reference Java
				// returned; a null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.SettingsData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='SettingsData']/method[@name='fromBundle' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[global::Android.Runtime.Register ("fromBundle", "(Landroid/os/Bundle;)Lorg/altbeacon/beacon/service/SettingsData;", "")]
		public static unsafe global::QuabeLia.BoundBeacon.Service.SettingsData? FromBundle (global::Android.OS.Bundle? bundle)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((bundle == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bundle).Handle);
				// Static call with no instance and no virtual dispatch; its Register attribute
				// names no handler, so managed code cannot override fromBundle.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromBundle.(Landroid/os/Bundle;)Lorg/altbeacon/beacon/service/SettingsData;", __args);
				return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.SettingsData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (bundle);
			}
		}

		static Delegate? cb_toBundle;
#pragma warning disable 0169
		static Delegate GetToBundleHandler ()
		{
			if (cb_toBundle == null)
				cb_toBundle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToBundle);
			return cb_toBundle;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute (typeof (_JniMarshal_PP_L))]
		static IntPtr n_ToBundle (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.SettingsData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ToBundle ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='SettingsData']/method[@name='toBundle' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toBundle", "()Landroid/os/Bundle;", "GetToBundleHandler")]
		public virtual unsafe global::Android.OS.Bundle? ToBundle ()
		{
			const string __id = "toBundle.()Landroid/os/Bundle;";
			// There are no arguments, so there is no argument array and nothing to keep alive; the
			// returned Bundle reference is handed to its wrapper as in Collect.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
