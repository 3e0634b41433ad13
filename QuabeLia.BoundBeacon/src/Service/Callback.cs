/*
 * Wraps the serializable Java class org.altbeacon.beacon.service.Callback, built from a package
 * name and exposing one call operation that takes a context, a data name and a Bundle and returns
 * a boolean. The managed Call method invokes the Java implementation, while n_Call lets Java reach
 * a managed override through a lazily cached delegate. Strings are turned into temporary Java
 * strings that are deleted after each call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='Callback']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/Callback", DoNotGenerateAcw=true)]
	public class Callback : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Lookup table for the Java Callback class; the constructor and Call dispatch through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/Callback", typeof (Callback));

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
		/// Used to wrap an existing Java Callback, for example by GetObject in BeaconService's n_
		/// methods; it creates no Java object.
		/// </summary>
		protected Callback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='Callback']/constructor[@name='Callback' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe Callback (string intentPackageName) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/lang/String;)V";
			// Skips creation when a Java object is already attached to this wrapper.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Creates a temporary Java string from the package name; the finally block deletes
			// this local reference once the Java constructor has run, whether or not it succeeded.
			IntPtr native_intentPackageName = JNIEnv.NewString (intentPackageName);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_intentPackageName);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_intentPackageName);
			}
		}

		static Delegate? cb_call_Landroid_content_Context_Ljava_lang_String_Landroid_os_Bundle_;
#pragma warning disable 0169
		/// <summary>
		/// Named in Call's Register attribute; builds and caches the delegate that binds Java's
		/// call to n_Call for managed subclasses.
		/// </summary>
		static Delegate GetCall_Landroid_content_Context_Ljava_lang_String_Landroid_os_Bundle_Handler ()
		{
			if (cb_call_Landroid_content_Context_Ljava_lang_String_Landroid_os_Bundle_ == null)
				cb_call_Landroid_content_Context_Ljava_lang_String_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_Z) n_Call_Landroid_content_Context_Ljava_lang_String_Landroid_os_Bundle_);
			return cb_call_Landroid_content_Context_Ljava_lang_String_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides Call. Context, name and bundle are
		/// read without taking Java's references, so any of them can arrive as null, and the
		/// override's boolean is returned to Java unchanged.
		/// </summary>
		static bool n_Call_Landroid_content_Context_Ljava_lang_String_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_dataName, IntPtr native_data)
		{
			global::QuabeLia.BoundBeacon.Service.Callback __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			string? dataName = JNIEnv.GetString (native_dataName, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle? data = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_data, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Call (context, dataName, data);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='Callback']/method[@name='call' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.os.Bundle']]"
		[Register ("call", "(Landroid/content/Context;Ljava/lang/String;Landroid/os/Bundle;)Z", "GetCall_Landroid_content_Context_Ljava_lang_String_Landroid_os_Bundle_Handler")]
		public virtual unsafe bool Call (global::Android.Content.Context? context, string? dataName, global::Android.OS.Bundle? data)
		{
			const string __id = "call.(Landroid/content/Context;Ljava/lang/String;Landroid/os/Bundle;)Z";
			// The data name is copied into a new Java string that Call owns and deletes in its
			// finally block.
			IntPtr native_dataName = JNIEnv.NewString (dataName);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_dataName);
				__args [2] = new JniArgumentValue ((data == null) ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				// Returns the Java method's boolean result directly.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_dataName);
				// Context and bundle were passed only as raw handles, so their wrappers are kept
				// alive until the Java call has returned.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (data);
			}
		}

	}
}
