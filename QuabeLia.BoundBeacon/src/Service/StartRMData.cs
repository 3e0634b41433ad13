/*
 * Wraps a Java object that carries a region, a callback package name, a scan period, a
 * between-scan period and a background flag. Managed code can build one through three constructors
 * and read each value back through a property. The object can be turned into a Bundle, rebuilt
 * from one with the static FromBundle, and written to a Parcel; the static Creator gives the
 * Parcelable creator Android uses to read a parcel back. Every property read and method call
 * crosses JNI through _members by name and signature. Each n_ method forwards a call from Java to
 * the managed virtual member it names, so managed subclasses can override it.
 */
#nullable restore
using System;
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/StartRMData", DoNotGenerateAcw=true)]
	public partial class StartRMData : global::Java.Lang.Object, global::Android.OS.IParcelable, global::Java.IO.ISerializable {

		/// <summary>
		/// Android's Parcelable contract reads this static field to rebuild objects from a parcel.
		/// </summary>
		[global::Android.Runtime.Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator? Creator {
			get {
				// Reads the Java static CREATOR field on every access without caching.
				// TransferLocalRef hands the field's local reference to the returned wrapper.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator>(_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Ties every JNI lookup in this class to the Java class name. Each call below then names
		/// its Java member as "name.signature".
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/StartRMData", typeof (StartRMData));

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
		/// Used when the runtime wraps a Java object that already exists, for example the results
		/// of FromBundle or RegionData's counterpart calls; transfer says whether the wrapper takes
		/// over the reference.
		/// </summary>
		protected StartRMData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']/constructor[@name='StartRMData' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(JJZ)V", "")]
		public unsafe StartRMData (long scanPeriod, long betweenScanPeriod, bool backgroundFlag) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java instance is already attached to this object, as when Java itself created
			// it, a second one must not be made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The JNI signature takes two longs (J), then one boolean (Z), and returns void. Both
			// periods are long, so swapping scanPeriod and betweenScanPeriod in __args would still
			// compile but would hand each value to the wrong Java parameter.
			const string __id = "(JJZ)V";

			// Only primitive values are passed, so there is no local reference or wrapper for the
			// finally block to release.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (scanPeriod);
				__args [1] = new JniArgumentValue (betweenScanPeriod);
				__args [2] = new JniArgumentValue (backgroundFlag);
				// Same order as in every constructor here: create the Java object, adopt its local
				// reference with SetHandle, then run the Java constructor with the same arguments
				// so the peer is linked before any callback.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']/constructor[@name='StartRMData' and count(parameter)=2 and parameter[1][@type='org.altbeacon.beacon.Region'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/altbeacon/beacon/Region;Ljava/lang/String;)V", "")]
		public unsafe StartRMData (global::QuabeLia.BoundBeacon.Region region, string callbackPackageName) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Creates a Java string as a local reference. It must outlive the Java constructor
			// call, so it is deleted only in the finally block.
			var native_callbackPackageName = JNIEnv.NewString (callbackPackageName);
			const string __id = "(Lorg/altbeacon/beacon/Region;Ljava/lang/String;)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null region reaches Java as a null reference even though the parameter type is
				// non-nullable.
				__args [0] = new JniArgumentValue ((region == null) ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				__args [1] = new JniArgumentValue (native_callbackPackageName);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Frees the string's local reference even if the constructor throws. KeepAlive
				// holds the region wrapper until the Java constructor is done with its handle.
				JNIEnv.DeleteLocalRef (native_callbackPackageName);
				global::System.GC.KeepAlive (region);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']/constructor[@name='StartRMData' and count(parameter)=5 and parameter[1][@type='org.altbeacon.beacon.Region'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='long'] and parameter[4][@type='long'] and parameter[5][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/altbeacon/beacon/Region;Ljava/lang/String;JJZ)V", "")]
		public unsafe StartRMData (global::QuabeLia.BoundBeacon.Region region, string callbackPackageName, long scanPeriod, long betweenScanPeriod, bool backgroundFlag) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Same steps as the two-argument constructor, with the three primitive values appended
			// after the region and string.
			var native_callbackPackageName = JNIEnv.NewString (callbackPackageName);
			const string __id = "(Lorg/altbeacon/beacon/Region;Ljava/lang/String;JJZ)V";

			try {
				// There are five slots, ordered to match __id: region object, string, long, long,
				// boolean. Each slot must stay at its position in the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((region == null) ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				__args [1] = new JniArgumentValue (native_callbackPackageName);
				__args [2] = new JniArgumentValue (scanPeriod);
				__args [3] = new JniArgumentValue (betweenScanPeriod);
				__args [4] = new JniArgumentValue (backgroundFlag);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_callbackPackageName);
				global::System.GC.KeepAlive (region);
			}
		}

		/// <summary>
		/// Delegate that lets Java reach a managed override of getBackgroundFlag; it is created on
		/// the first request to the getter below and reused afterwards.
		/// </summary>
		static Delegate? cb_getBackgroundFlag;
#pragma warning disable 0169
		static Delegate GetGetBackgroundFlagHandler ()
		{
			if (cb_getBackgroundFlag == null)
				cb_getBackgroundFlag = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetBackgroundFlag);
			return cb_getBackgroundFlag;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute (typeof (_JniMarshal_PP_Z))]
		static bool n_GetBackgroundFlag (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.StartRMData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the property rather than the field, so Java sees whatever a managed override
			// returns.
			return __this.BackgroundFlag;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']/method[@name='getBackgroundFlag' and count(parameter)=0]"
		public virtual unsafe bool BackgroundFlag {
			// Each read is a fresh JNI call with no caching, so it reflects the Java object's
			// value at that moment.
			[global::Android.Runtime.Register ("getBackgroundFlag", "()Z", "GetGetBackgroundFlagHandler")]
			get {
				const string __id = "getBackgroundFlag.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate for Java calls of getBetweenScanPeriod, built on first request and reused.
		/// </summary>
		static Delegate? cb_getBetweenScanPeriod;
#pragma warning disable 0169
		static Delegate GetGetBetweenScanPeriodHandler ()
		{
			if (cb_getBetweenScanPeriod == null)
				cb_getBetweenScanPeriod = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetBetweenScanPeriod);
			return cb_getBetweenScanPeriod;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute (typeof (_JniMarshal_PP_J))]
		static long n_GetBetweenScanPeriod (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.StartRMData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BetweenScanPeriod;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']/method[@name='getBetweenScanPeriod' and count(parameter)=0]"
		public virtual unsafe long BetweenScanPeriod {
			[global::Android.Runtime.Register ("getBetweenScanPeriod", "()J", "GetGetBetweenScanPeriodHandler")]
			get {
				const string __id = "getBetweenScanPeriod.()J";
				// A Java long maps to a 64-bit C# long, so the value is returned unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate for Java calls of getCallbackPackageName, built on first request and reused.
		/// </summary>
		static Delegate? cb_getCallbackPackageName;
#pragma warning disable 0169
		static Delegate GetGetCallbackPackageNameHandler ()
		{
			if (cb_getCallbackPackageName == null)
				cb_getCallbackPackageName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCallbackPackageName);
			return cb_getCallbackPackageName;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute (typeof (_JniMarshal_PP_L))]
		static IntPtr n_GetCallbackPackageName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.StartRMData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString builds a new Java string as a local reference, which Java receives as the
			// return value.
			return JNIEnv.NewString (__this.CallbackPackageName);
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']/method[@name='getCallbackPackageName' and count(parameter)=0]"
		public virtual unsafe string? CallbackPackageName {
			[global::Android.Runtime.Register ("getCallbackPackageName", "()Ljava/lang/String;", "GetGetCallbackPackageNameHandler")]
			get {
				const string __id = "getCallbackPackageName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString copies the Java string into a managed string and, with
				// TransferLocalRef, frees the local reference; a null Java string gives null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for Java calls of getRegionData, built on first request and reused.
		/// </summary>
		static Delegate? cb_getRegionData;
#pragma warning disable 0169
		static Delegate GetGetRegionDataHandler ()
		{
			if (cb_getRegionData == null)
				cb_getRegionData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRegionData);
			return cb_getRegionData;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute (typeof (_JniMarshal_PP_L))]
		static IntPtr n_GetRegionData (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.StartRMData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle returns a new local reference to the region's Java object, or zero
			// when the property is null.
			return JNIEnv.ToLocalJniHandle (__this.RegionData);
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']/method[@name='getRegionData' and count(parameter)=0]"
		public virtual unsafe global::QuabeLia.BoundBeacon.Region? RegionData {
			[global::Android.Runtime.Register ("getRegionData", "()Lorg/altbeacon/beacon/Region;", "GetGetRegionDataHandler")]
			get {
				const string __id = "getRegionData.()Lorg/altbeacon/beacon/Region;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned region and takes over its local reference; a null Java result
				// gives null.
				return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Region> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for Java calls of getScanPeriod, built on first request and reused.
		/// </summary>
		static Delegate? cb_getScanPeriod;
#pragma warning disable 0169
		static Delegate GetGetScanPeriodHandler ()
		{
			if (cb_getScanPeriod == null)
				cb_getScanPeriod = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetScanPeriod);
			return cb_getScanPeriod;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute (typeof (_JniMarshal_PP_J))]
		static long n_GetScanPeriod (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.StartRMData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ScanPeriod;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']/method[@name='getScanPeriod' and count(parameter)=0]"
		public virtual unsafe long ScanPeriod {
			[global::Android.Runtime.Register ("getScanPeriod", "()J", "GetGetScanPeriodHandler")]
			get {
				const string __id = "getScanPeriod.()J";
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				// Like BetweenScanPeriod, a fresh JNI call on every read.
				return __rm;
			}
		}

		/// <summary>
		/// Delegate for Java calls of describeContents, built on first request and reused.
		/// </summary>
		static Delegate? cb_describeContents;
#pragma warning disable 0169
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_DescribeContents);
			return cb_describeContents;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute (typeof (_JniMarshal_PP_I))]
		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.StartRMData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DescribeContents ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']/method[@name='describeContents' and count(parameter)=0]"
		[global::Android.Runtime.Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			const string __id = "describeContents.()I";
			// Part of the Parcelable contract; the int is returned exactly as the Java method
			// gives it.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']/method[@name='fromBundle' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[global::Android.Runtime.Register ("fromBundle", "(Landroid/os/Bundle;)Lorg/altbeacon/beacon/service/StartRMData;", "")]
		public static unsafe global::QuabeLia.BoundBeacon.Service.StartRMData? FromBundle (global::Android.OS.Bundle? bundle)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((bundle == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bundle).Handle);
				// Static, so it names no handler and cannot be overridden from managed code.
				// Together with ToBundle it lets the object round-trip through a Bundle.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromBundle.(Landroid/os/Bundle;)Lorg/altbeacon/beacon/service/StartRMData;", __args);
				return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.StartRMData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (bundle);
			}
		}

		/// <summary>
		/// Caches this class's own toBundle callback delegate, built on first request and reused.
		/// </summary>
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
			var __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.StartRMData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java receives a new local reference to the Bundle, or zero when ToBundle returns
			// null.
			return JNIEnv.ToLocalJniHandle (__this.ToBundle ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']/method[@name='toBundle' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toBundle", "()Landroid/os/Bundle;", "GetToBundleHandler")]
		public virtual unsafe global::Android.OS.Bundle? ToBundle ()
		{
			const string __id = "toBundle.()Landroid/os/Bundle;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Takes over the returned Bundle's local reference; a null result gives null.
			return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for Java calls of writeToParcel, built on first request and reused.
		/// </summary>
		static Delegate? cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute (typeof (_JniMarshal_PPLI_V))]
		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native__out, int native_flags)
		{
			var __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.StartRMData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var @out = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native__out, JniHandleOwnership.DoNotTransfer)!;
			// Java passes the flags as a plain int. The cast keeps every bit, including ones with
			// no named ParcelableWriteFlags value.
			var flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
			__this.WriteToParcel (@out, flags);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel @out, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((@out == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @out).Handle);
				__args [1] = new JniArgumentValue ((int) flags);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, __args);
			} finally {
				// Keeps the Parcel wrapper reachable until the Java write has finished using its
				// handle.
				global::System.GC.KeepAlive (@out);
			}
		}

	}
}
