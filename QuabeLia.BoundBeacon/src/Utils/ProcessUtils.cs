/*
 * Wraps the Java class org.altbeacon.beacon.utils.ProcessUtils, which is built from an Android
 * Context. It exposes read-only IsMainProcess, PackageName, Pid and ProcessName values taken from
 * the Java object. Its only public constructor takes an argument, so the Context handle is passed
 * into both halves of Java object creation. Each property getter calls its Java getter by JNI
 * signature and converts the result: bool and int come back directly, while strings are copied and
 * their local references released. The cb_ delegates and n_ methods let Java call overrides of
 * these getters in a managed subclass.
 */
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon.Utils;

// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='ProcessUtils']"
[global::Android.Runtime.Register ("org/altbeacon/beacon/utils/ProcessUtils", DoNotGenerateAcw=true)]
public class ProcessUtils : global::Java.Lang.Object {
	/// <summary>
	/// Member table for this Java class; the constructor and all four getters resolve their Java
	/// members through it.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/utils/ProcessUtils", typeof (ProcessUtils));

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

	protected ProcessUtils (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='ProcessUtils']/constructor[@name='ProcessUtils' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
	public unsafe ProcessUtils (global::Android.Content.Context? context) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		// When the runtime has already attached a Java object, Java creation is skipped and the
		// context argument is not used.
		if (Handle != global::System.IntPtr.Zero)
			return;

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null context is sent as a zero handle, which the Java constructor receives as
			// null.
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);

			// The same argument array goes to both StartCreateInstance and FinishCreateInstance,
			// so whichever step actually runs the Java constructor receives the context.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
		} finally {
			// Keeps the context wrapper reachable until the Java constructor has finished with its
			// handle.
			global::System.GC.KeepAlive (context);
		}
	}

#pragma warning disable 0169

	/// <summary>
	/// Cached on first use, like the other cb_ fields in this class.
	/// </summary>
	static global::System.Delegate? cb_isMainProcess;

	static global::System.Delegate GetIsMainProcessHandler ()
	{
		if (cb_isMainProcess == null)
			cb_isMainProcess = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsMainProcess);

		return cb_isMainProcess;
	}

	/// <summary>
	/// Java receives the override's bool directly; a primitive result needs no conversion or
	/// reference handling.
	/// </summary>
	static bool n_IsMainProcess (nint jnienv, nint native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Utils.ProcessUtils>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return __this.IsMainProcess;
	}

#pragma warning restore 0169

	public virtual unsafe bool IsMainProcess {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='ProcessUtils']/method[@name='isMainProcess' and count(parameter)=0]"
		[global::Android.Runtime.Register ("isMainProcess", "()Z", "GetIsMainProcessHandler")]
		get {
			const string __id = "isMainProcess.()Z";
			// isMainProcess takes no arguments, hence the null argument pointer.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}
	}

#pragma warning disable 0169

	static global::System.Delegate? cb_getPackageName;

	static global::System.Delegate GetGetPackageNameHandler ()
	{
		if (cb_getPackageName == null)
			cb_getPackageName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPackageName);

		return cb_getPackageName;
	}

	static nint n_GetPackageName (nint jnienv, nint native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Utils.ProcessUtils>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		// Copies the override's string into a new Java string returned as a local reference, which
		// JNI frees when this native call returns to Java.
		return JNIEnv.NewString (__this.PackageName);
	}

#pragma warning restore 0169

	public virtual unsafe global::System.String? PackageName {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='ProcessUtils']/method[@name='getPackageName' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getPackageName", "()Ljava/lang/String;", "GetGetPackageNameHandler")]
		get {
			return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPackageName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

#pragma warning disable 0169

	static global::System.Delegate? cb_getPid;

	static global::System.Delegate GetGetPidHandler ()
	{
		if (cb_getPid == null)
			cb_getPid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPid);

		return cb_getPid;
	}

	/// <summary>
	/// Int handler: the managed Pid value goes back to Java unchanged.
	/// </summary>
	static int n_GetPid (nint jnienv, nint native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Utils.ProcessUtils>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return __this.Pid;
	}

#pragma warning restore 0169

	public virtual unsafe int Pid {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='ProcessUtils']/method[@name='getPid' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getPid", "()I", "GetGetPidHandler")]
		get {
			const string __id = "getPid.()I";
			// Returns Java's int as is, with no range mapping or validation applied here.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}
	}

#pragma warning disable 0169

	static global::System.Delegate? cb_getProcessName;

	static global::System.Delegate GetGetProcessNameHandler ()
	{
		if (cb_getProcessName == null)
			cb_getProcessName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProcessName);

		return cb_getProcessName;
	}

	static nint n_GetProcessName (nint jnienv, nint native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Utils.ProcessUtils>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.ProcessName);
	}

#pragma warning restore 0169

	public virtual unsafe global::System.String? ProcessName {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='ProcessUtils']/method[@name='getProcessName' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getProcessName", "()Ljava/lang/String;", "GetGetProcessNameHandler")]
		get {
			// Same string conversion as PackageName: the local reference is released after
			// copying, and a null Java result gives null.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getProcessName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
