/*
 * Wraps the Java class org.altbeacon.beacon.utils.DozeDetector so managed code can create it, read
 * its light idle mode change action string, and ask three doze questions about a Context: doze,
 * full doze and light doze. It can also register a BroadcastReceiver for doze callbacks.
 * Managed-to-Java calls put their arguments into a stack array, invoke the Java method through the
 * shared _members table by name and JNI signature, and convert the result back. The static cb_
 * delegates and n_ methods carry the reverse path. When a managed subclass overrides a member,
 * Java reaches that override through the handler named in the member's Register attribute, which
 * wraps the raw JNI handles in managed objects before calling the virtual member.
 */
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon.Utils;

// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='DozeDetector']"
[global::Android.Runtime.Register ("org/altbeacon/beacon/utils/DozeDetector", DoNotGenerateAcw=true)]
public class DozeDetector : global::Java.Lang.Object {
	/// <summary>
	/// Holds the JNI class lookup for org/altbeacon/beacon/utils/DozeDetector paired with this
	/// managed type. The constructor, every instance call and the handle properties below resolve
	/// their Java member through this one table, using a name and JNI signature string.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/utils/DozeDetector", typeof (DozeDetector));

	/// <summary>
	/// Raw JNI handle of the Java class itself, read from the member table, for code that needs the
	/// class reference rather than an instance.
	/// </summary>
	internal static new nint class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Exposes the shared member table. The InvokeVirtual calls compare the object's runtime type
	/// with the type recorded there. For a managed subclass they call this class's Java
	/// implementation non-virtually, so an override that calls base does not recurse into itself.
	/// </summary>
	public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

	/// <summary>
	/// ThresholdClass and ThresholdType report the Java class handle and the managed type this
	/// wrapper was declared for. Both are read from _members.
	/// </summary>
	protected override nint ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Used by the runtime to wrap a Java object that already exists; transfer says whether this
	/// wrapper takes over the passed reference or leaves it with the caller.
	/// </summary>
	protected DozeDetector (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='DozeDetector']/constructor[@name='DozeDetector' and count(parameter)=0]"
	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe DozeDetector () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero handle means a Java object already backs this instance. This happens when the
		// Java side constructed the object first and the runtime is now building its managed peer,
		// so a second Java object must not be created.
		if (Handle != global::System.IntPtr.Zero)
			return;

		// Allocates the Java object for the actual runtime type from GetType(), so a managed
		// subclass gets its own Java counterpart. The returned local reference is only valid in
		// the current JNI frame.
		global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		// This wrapper takes ownership of the local reference before FinishCreateInstance runs.
		// FinishCreateInstance needs the handle set so it can run the Java constructor on the
		// allocated object.
		SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		// Completes construction with the same "()V" signature used to start it; the two signature
		// strings must match.
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

#pragma warning disable 0169

	/// <summary>
	/// Delegate for the Java-to-managed path of LightIdleModeChangeAction. It is built on the first
	/// request and reused afterwards.
	/// </summary>
	static global::System.Delegate? cb_getLightIdleModeChangeAction;

	static global::System.Delegate GetGetLightIdleModeChangeActionHandler ()
	{
		// The first request wraps n_GetLightIdleModeChangeAction in a delegate of the JNI
		// marshalling shape (env, this) returning a reference, for use as a native method.
		if (cb_getLightIdleModeChangeAction == null)
			cb_getLightIdleModeChangeAction = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLightIdleModeChangeAction);

		return cb_getLightIdleModeChangeAction;
	}

	/// <summary>
	/// Entry point Java calls with the raw JNI environment and this object's reference. It finds
	/// the managed peer, reads the possibly overridden property and returns a new Java string, or a
	/// zero handle when the property is null.
	/// </summary>
	static global::System.IntPtr n_GetLightIdleModeChangeAction (nint jnienv, nint native__this)
	{
		// DoNotTransfer leaves the reference owned by Java. The null-forgiving operator assumes a
		// managed peer can always be found for it.
		var __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Utils.DozeDetector>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.LightIdleModeChangeAction);
	}

#pragma warning restore 0169

	public virtual unsafe global::System.String? LightIdleModeChangeAction {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='DozeDetector']/method[@name='getLightIdleModeChangeAction' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getLightIdleModeChangeAction", "()Ljava/lang/String;", "GetGetLightIdleModeChangeActionHandler")]
		get {
			// Calls getLightIdleModeChangeAction and copies the Java string into a managed string.
			// TransferLocalRef releases the returned local reference after the copy, and a null
			// Java result gives null.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getLightIdleModeChangeAction.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

#pragma warning disable 0169

	/// <summary>
	/// Each cb_ field below follows the same pattern: it caches the marshalling delegate for one
	/// overridable member and is filled the first time its handler getter is asked for.
	/// </summary>
	static global::System.Delegate? cb_isInDozeMode_Landroid_content_Context_;

	static global::System.Delegate GetIsInDozeMode_Landroid_content_Context_Handler ()
	{
		if (cb_isInDozeMode_Landroid_content_Context_ == null)
			cb_isInDozeMode_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsInDozeMode_Landroid_content_Context_);

		return cb_isInDozeMode_Landroid_content_Context_;
	}

	/// <summary>
	/// Java enters here with three handles. The object and the context are both wrapped without
	/// taking ownership, and the bool from the managed override goes straight back to Java as the
	/// result.
	/// </summary>
	static bool n_IsInDozeMode_Landroid_content_Context_ (nint jnienv, nint native__this, nint native_context)
	{
		var __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Utils.DozeDetector>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
		bool __ret = __this.IsInDozeMode (context);
		return __ret;
	}

#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='DozeDetector']/method[@name='isInDozeMode' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[global::Android.Runtime.Register ("isInDozeMode", "(Landroid/content/Context;)Z", "GetIsInDozeMode_Landroid_content_Context_Handler")]
	public virtual unsafe bool IsInDozeMode (global::Android.Content.Context? context)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null context becomes a zero handle, which Java receives as null. Any other Context
			// is passed by its existing handle.
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);

			// Calls isInDozeMode on this object, dispatched as described at JniPeerMembers, and
			// returns the boolean unchanged.
			bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isInDozeMode.(Landroid/content/Context;)Z", this, __args);
			return __rm;
		} finally {
			// Keeps the managed context wrapper reachable until the call returns, so garbage
			// collection cannot release the handle while Java is still using it.
			global::System.GC.KeepAlive (context);
		}
	}

#pragma warning disable 0169

	static global::System.Delegate? cb_isInFullDozeMode_Landroid_content_Context_;

	static global::System.Delegate GetIsInFullDozeMode_Landroid_content_Context_Handler ()
	{
		if (cb_isInFullDozeMode_Landroid_content_Context_ == null)
			cb_isInFullDozeMode_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsInFullDozeMode_Landroid_content_Context_);

		return cb_isInFullDozeMode_Landroid_content_Context_;
	}

	static bool n_IsInFullDozeMode_Landroid_content_Context_ (nint jnienv, nint native__this, nint native_context)
	{
		var __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Utils.DozeDetector>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
		bool __ret = __this.IsInFullDozeMode (context);
		return __ret;
	}

#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='DozeDetector']/method[@name='isInFullDozeMode' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[global::Android.Runtime.Register ("isInFullDozeMode", "(Landroid/content/Context;)Z", "GetIsInFullDozeMode_Landroid_content_Context_Handler")]
	public virtual unsafe bool IsInFullDozeMode (global::Android.Content.Context? context)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);

			// Same pattern as IsInDozeMode, but against the isInFullDozeMode signature; the
			// signature string must match the Register attribute exactly.
			bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isInFullDozeMode.(Landroid/content/Context;)Z", this, __args);
			return __rm;
		} finally {
			global::System.GC.KeepAlive (context);
		}
	}

#pragma warning disable 0169

	static global::System.Delegate? cb_isInLightDozeMode_Landroid_content_Context_;

	static global::System.Delegate GetIsInLightDozeMode_Landroid_content_Context_Handler ()
	{
		if (cb_isInLightDozeMode_Landroid_content_Context_ == null)
			cb_isInLightDozeMode_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsInLightDozeMode_Landroid_content_Context_);

		return cb_isInLightDozeMode_Landroid_content_Context_;
	}

	static bool n_IsInLightDozeMode_Landroid_content_Context_ (nint jnienv, nint native__this, nint native_context)
	{
		var __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Utils.DozeDetector>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
		bool __ret = __this.IsInLightDozeMode (context);
		return __ret;
	}

#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='DozeDetector']/method[@name='isInLightDozeMode' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[global::Android.Runtime.Register ("isInLightDozeMode", "(Landroid/content/Context;)Z", "GetIsInLightDozeMode_Landroid_content_Context_Handler")]
	public virtual unsafe bool IsInLightDozeMode (global::Android.Content.Context? context)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);

			// Same call shape again, with the isInLightDozeMode signature.
			bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isInLightDozeMode.(Landroid/content/Context;)Z", this, __args);
			return __rm;
		} finally {
			global::System.GC.KeepAlive (context);
		}
	}

#pragma warning disable 0169

	static global::System.Delegate? cb_registerDozeCallbacks_Landroid_content_Context_Landroid_content_BroadcastReceiver_;

	static global::System.Delegate GetRegisterDozeCallbacks_Landroid_content_Context_Landroid_content_BroadcastReceiver_Handler ()
	{
		if (cb_registerDozeCallbacks_Landroid_content_Context_Landroid_content_BroadcastReceiver_ == null)
			cb_registerDozeCallbacks_Landroid_content_Context_Landroid_content_BroadcastReceiver_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_RegisterDozeCallbacks_Landroid_content_Context_Landroid_content_BroadcastReceiver_);

		return cb_registerDozeCallbacks_Landroid_content_Context_Landroid_content_BroadcastReceiver_;
	}

	/// <summary>
	/// Void handler: both Java arguments are wrapped without ownership and passed to the managed
	/// override, and nothing is returned.
	/// </summary>
	static void n_RegisterDozeCallbacks_Landroid_content_Context_Landroid_content_BroadcastReceiver_ (nint jnienv, nint native__this, nint native_context, nint native_receiver)
	{
		var __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Utils.DozeDetector>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
		var receiver = global::Java.Lang.Object.GetObject<global::Android.Content.BroadcastReceiver> (native_receiver, JniHandleOwnership.DoNotTransfer)!;
		__this.RegisterDozeCallbacks (context, receiver);
	}

#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='DozeDetector']/method[@name='registerDozeCallbacks' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.content.BroadcastReceiver']]"
	[global::Android.Runtime.Register ("registerDozeCallbacks", "(Landroid/content/Context;Landroid/content/BroadcastReceiver;)V", "GetRegisterDozeCallbacks_Landroid_content_Context_Landroid_content_BroadcastReceiver_Handler")]
	public virtual unsafe void RegisterDozeCallbacks (global::Android.Content.Context? context, global::Android.Content.BroadcastReceiver? receiver)
	{
		try {
			// Two slots, filled in Java parameter order: context first, then receiver, matching
			// the (Context, BroadcastReceiver) signature string.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((receiver == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) receiver).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("registerDozeCallbacks.(Landroid/content/Context;Landroid/content/BroadcastReceiver;)V", this, __args);
		} finally {
			// Both wrappers are kept alive until after the Java call has finished with their
			// handles.
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (receiver);
		}
	}
}
