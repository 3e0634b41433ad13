/*
 * Wraps a Java object that pairs a boolean inside flag with a Region, and lets it move to and from
 * an Android Bundle. Managed code builds one with the two-argument constructor or with the static
 * FromBundle. It then reads IsInside and Region or calls ToBundle, and each of these crosses JNI
 * to the Java object, which holds the state. IsInside, Region and ToBundle are virtual and have
 * handler delegates, so a managed subclass can override them, and Java calls reach the override
 * through the static n_ methods. FromBundle accepts the Bundle type that ToBundle returns.
 */
using Android.Runtime;
using System;
using Android.OS;
using Java.Interop;

namespace QuabeLia.BoundBeacon.Service
{
	[Register ("org/altbeacon/beacon/service/MonitoringData", DoNotGenerateAcw=true)]
	public class MonitoringData : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/MonitoringData", typeof (MonitoringData));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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
		/// Used to wrap an existing Java instance; it is protected so subclasses can chain to it.
		/// </summary>
		protected MonitoringData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringData']/constructor[@name='MonitoringData' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='org.altbeacon.beacon.Region']]"
		[Register (".ctor", "(ZLorg/altbeacon/beacon/Region;)V", "")]
		public unsafe MonitoringData (bool inside, global::QuabeLia.BoundBeacon.Region? region) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips allocation if the Java side has already created this object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Two slots, in the order of the "(ZLorg/altbeacon/beacon/Region;)V" signature:
				// first the flag, then the region handle, which is a Java null when region is
				// null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (inside);
				__args [1] = new JniArgumentValue (region == null ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				SetHandle (
						_members.InstanceMethods.StartCreateInstance ("(ZLorg/altbeacon/beacon/Region;)V", GetType (), __args).Handle,
						JniHandleOwnership.TransferLocalRef
				);

				_members.InstanceMethods.FinishCreateInstance ("(ZLorg/altbeacon/beacon/Region;)V", this, __args);
			} finally {
				// Only region needs KeepAlive, because the bool was copied into the argument array
				// by value.
				GC.KeepAlive (region);
			}
		}

		static Delegate cb_isInside;
#pragma warning disable 0169
		/// <summary>
		/// Created on first request and reused afterwards. It is named in the Register attribute on
		/// IsInside, so the runtime can find it when it binds a subclass override.
		/// </summary>
		static Delegate GetIsInsideHandler ()
		{
			if (cb_isInside == null)
				cb_isInside = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsInside);
			return cb_isInside;
		}

		/// <summary>
		/// Runs when Java calls isInside on a managed subclass; reading the virtual IsInside
		/// property reaches the override.
		/// </summary>
		static bool n_IsInside (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.MonitoringData __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.MonitoringData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsInside;
		}
#pragma warning restore 0169

		static Delegate cb_getRegion;
#pragma warning disable 0169
		static Delegate GetGetRegionHandler ()
		{
			if (cb_getRegion == null)
				cb_getRegion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRegion);
			return cb_getRegion;
		}

		static IntPtr n_GetRegion (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.MonitoringData __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.MonitoringData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands Java a new local reference to the managed Region; Java takes ownership of it.
			return JNIEnv.ToLocalJniHandle (__this.Region);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringData']/method[@name='fromBundle' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("fromBundle", "(Landroid/os/Bundle;)Lorg/altbeacon/beacon/service/MonitoringData;", "")]
		public static unsafe global::QuabeLia.BoundBeacon.Service.MonitoringData? FromBundle (global::Android.OS.Bundle? bundle)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A static call with no instance; a null bundle is passed to Java as null.
				__args [0] = new JniArgumentValue (bundle == null ? IntPtr.Zero : ((global::Java.Lang.Object) bundle).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromBundle.(Landroid/os/Bundle;)Lorg/altbeacon/beacon/service/MonitoringData;", __args);
				// Returns null when Java returns null; otherwise the wrapper owns the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.MonitoringData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (bundle);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringData']/method[@name='isInside' and count(parameter)=0]"
		public virtual unsafe bool IsInside {
			[Register ("isInside", "()Z", "GetIsInsideHandler")]
			get {
				const string __id = "isInside.()Z";
				// Virtual JNI dispatch, so a Java subclass override of isInside is the one that
				// runs.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringData']/method[@name='getRegion' and count(parameter)=0]"
		public virtual unsafe global::QuabeLia.BoundBeacon.Region Region {
			[Register ("getRegion", "()Lorg/altbeacon/beacon/Region;", "GetGetRegionHandler")]
			get {
				const string __id = "getRegion.()Lorg/altbeacon/beacon/Region;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned wrapper takes ownership of the local reference from the call.
				return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Region> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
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
		/// Java callback for toBundle on a managed subclass; the managed result goes back as a new
		/// local reference.
		/// </summary>
		static IntPtr n_ToBundle (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.MonitoringData __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.MonitoringData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ToBundle ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringData']/method[@name='toBundle' and count(parameter)=0]"
		[Register ("toBundle", "()Landroid/os/Bundle;", "GetToBundleHandler")]
		public virtual unsafe global::Android.OS.Bundle ToBundle ()
		{
			const string __id = "toBundle.()Landroid/os/Bundle;";
			// Asks Java for a Bundle on every call; nothing is cached on the managed side.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
