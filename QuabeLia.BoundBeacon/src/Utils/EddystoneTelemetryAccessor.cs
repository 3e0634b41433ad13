/*
 * Wraps the Java class org.altbeacon.beacon.utils.EddystoneTelemetryAccessor so managed code can
 * read a Beacon's telemetry either as a byte array or as a Base64 string. Each call passes the
 * Beacon's handle, or a zero handle for null, to the Java method named by its JNI signature. It
 * then converts the returned string or array into a managed value. The cb_ delegates and n_
 * methods carry the opposite direction, letting Java reach overrides in a managed subclass.
 * Construction follows the same skip-if-already-backed pattern as DozeDetector.
 */
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon.Utils;

// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='EddystoneTelemetryAccessor']"
[global::Android.Runtime.Register ("org/altbeacon/beacon/utils/EddystoneTelemetryAccessor", DoNotGenerateAcw=true)]
public class EddystoneTelemetryAccessor : global::Java.Lang.Object {
	/// <summary>
	/// Member table for this Java class; the constructor and both methods below look up their Java
	/// members through it by JNI name and signature.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/utils/EddystoneTelemetryAccessor", typeof (EddystoneTelemetryAccessor));

	internal static new nint class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

	protected override nint ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	protected EddystoneTelemetryAccessor (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='EddystoneTelemetryAccessor']/constructor[@name='EddystoneTelemetryAccessor' and count(parameter)=0]"
	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe EddystoneTelemetryAccessor () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != global::System.IntPtr.Zero)
			return;

		// Same creation order as DozeDetector: allocate for the runtime type, take ownership of
		// the reference, then run the Java constructor.
		global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

#pragma warning disable 0169

	static global::System.Delegate? cb_getBase64EncodedTelemetry_Lorg_altbeacon_beacon_Beacon_;

	static global::System.Delegate GetGetBase64EncodedTelemetry_Lorg_altbeacon_beacon_Beacon_Handler ()
	{
		if (cb_getBase64EncodedTelemetry_Lorg_altbeacon_beacon_Beacon_ == null)
			cb_getBase64EncodedTelemetry_Lorg_altbeacon_beacon_Beacon_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetBase64EncodedTelemetry_Lorg_altbeacon_beacon_Beacon_);

		return cb_getBase64EncodedTelemetry_Lorg_altbeacon_beacon_Beacon_;
	}

	/// <summary>
	/// Java passes raw handles for this object and the Beacon. The Beacon is wrapped without taking
	/// ownership, and the managed result becomes a new Java string, or a zero handle for null.
	/// </summary>
	static nint n_GetBase64EncodedTelemetry_Lorg_altbeacon_beacon_Beacon_ (nint jnienv, nint native__this, nint native_beacon)
	{
		var __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Utils.EddystoneTelemetryAccessor>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		var beacon = global::Java.Lang.Object.GetObject<Beacon> (native_beacon, JniHandleOwnership.DoNotTransfer)!;
		nint __ret = JNIEnv.NewString (__this.GetBase64EncodedTelemetry (beacon));
		return __ret;
	}

#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='EddystoneTelemetryAccessor']/method[@name='getBase64EncodedTelemetry' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Beacon']]"
	[global::Android.Runtime.Register ("getBase64EncodedTelemetry", "(Lorg/altbeacon/beacon/Beacon;)Ljava/lang/String;", "GetGetBase64EncodedTelemetry_Lorg_altbeacon_beacon_Beacon_Handler")]
	public virtual unsafe string? GetBase64EncodedTelemetry (Beacon? beacon)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((beacon == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) beacon).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBase64EncodedTelemetry.(Lorg/altbeacon/beacon/Beacon;)Ljava/lang/String;", this, __args);
			// TransferLocalRef lets GetString release the returned local reference after reading
			// the characters; a null Java string comes back as null.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Holds the Beacon wrapper alive across the Java call so its handle stays valid.
			global::System.GC.KeepAlive (beacon);
		}
	}

#pragma warning disable 0169

	static global::System.Delegate? cb_getTelemetryBytes_Lorg_altbeacon_beacon_Beacon_;

	static global::System.Delegate GetGetTelemetryBytes_Lorg_altbeacon_beacon_Beacon_Handler ()
	{
		if (cb_getTelemetryBytes_Lorg_altbeacon_beacon_Beacon_ == null)
			cb_getTelemetryBytes_Lorg_altbeacon_beacon_Beacon_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetTelemetryBytes_Lorg_altbeacon_beacon_Beacon_);

		return cb_getTelemetryBytes_Lorg_altbeacon_beacon_Beacon_;
	}

	static nint n_GetTelemetryBytes_Lorg_altbeacon_beacon_Beacon_ (nint jnienv, nint native__this, nint native_beacon)
	{
		var __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Utils.EddystoneTelemetryAccessor>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		var beacon = global::Java.Lang.Object.GetObject<Beacon> (native_beacon, JniHandleOwnership.DoNotTransfer)!;
		// NewArray builds a new Java byte[] from the managed result; for example, a 14-byte result
		// becomes a 14-element Java array whose local reference is handed back to Java.
		nint __ret = JNIEnv.NewArray (__this.GetTelemetryBytes (beacon));
		return __ret;
	}

#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='EddystoneTelemetryAccessor']/method[@name='getTelemetryBytes' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Beacon']]"
	[global::Android.Runtime.Register ("getTelemetryBytes", "(Lorg/altbeacon/beacon/Beacon;)[B", "GetGetTelemetryBytes_Lorg_altbeacon_beacon_Beacon_Handler")]
	public virtual unsafe byte[]? GetTelemetryBytes (Beacon? beacon)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((beacon == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) beacon).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTelemetryBytes.(Lorg/altbeacon/beacon/Beacon;)[B", this, __args);
			// Converts the returned Java byte[] into a managed byte array and frees the local
			// reference, so nothing is left in the JNI frame.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		} finally {
			global::System.GC.KeepAlive (beacon);
		}
	}
}
