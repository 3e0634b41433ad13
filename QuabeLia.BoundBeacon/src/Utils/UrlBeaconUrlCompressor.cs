/*
 * Wraps the static compress and uncompress methods of the Java class
 * org.altbeacon.beacon.utils.UrlBeaconUrlCompressor, converting a URL string to a byte array and
 * back. Both methods turn the managed argument into a new JNI local reference, call the static
 * Java method, and copy the result into a managed value. They delete that reference in a finally
 * block. Neither method names a handler in its Register attribute, so they have no Java-to-managed
 * path and cannot be overridden.
 */
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon.Utils;

// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='UrlBeaconUrlCompressor']"
[global::Android.Runtime.Register ("org/altbeacon/beacon/utils/UrlBeaconUrlCompressor", DoNotGenerateAcw=true)]
public class UrlBeaconUrlCompressor : global::Java.Lang.Object {
	static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/utils/UrlBeaconUrlCompressor", typeof (UrlBeaconUrlCompressor));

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

	protected UrlBeaconUrlCompressor (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='UrlBeaconUrlCompressor']/constructor[@name='UrlBeaconUrlCompressor' and count(parameter)=0]"
	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe UrlBeaconUrlCompressor () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != global::System.IntPtr.Zero)
			return;

		global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='UrlBeaconUrlCompressor']/method[@name='compress' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("compress", "(Ljava/lang/String;)[B", "")]
	public static unsafe byte[]? Compress (string? urlString)
	{
		// Creates a Java string from urlString as a local reference owned by this method; a null
		// string gives a zero handle.
		nint native_urlString = JNIEnv.NewString (urlString);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_urlString);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("compress.(Ljava/lang/String;)[B", __args);
			// Converts the returned Java byte[] into a managed array and releases the result's
			// local reference.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		} finally {
			// Deletes the argument's local reference even when the Java call throws.
			JNIEnv.DeleteLocalRef (native_urlString);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='UrlBeaconUrlCompressor']/method[@name='uncompress' and count(parameter)=1 and parameter[1][@type='byte[]']]"
	[global::Android.Runtime.Register ("uncompress", "([B)Ljava/lang/String;", "")]
	public static unsafe string? Uncompress (byte[]? compressedURL)
	{
		// Copies the managed bytes into a new Java array; for example, a 5-byte input yields a
		// 5-element Java array at native_compressedURL.
		nint native_compressedURL = JNIEnv.NewArray (compressedURL);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_compressedURL);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("uncompress.([B)Ljava/lang/String;", __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Only a non-null input produced a Java array, so only then is there anything to copy
			// back or delete.
			if (compressedURL != null) {
				// Copies the Java array's contents back into the caller's array, so any change the
				// Java method made to its argument shows up in compressedURL.
				JNIEnv.CopyArray (native_compressedURL, compressedURL);
				JNIEnv.DeleteLocalRef (native_compressedURL);
			}
			global::System.GC.KeepAlive (compressedURL);
		}
	}
}
