/*
 * Binds the sealed Java class org.altbeacon.beacon.Identifier. The static Parse turns a string
 * into an Identifier through the Java method. ToByteArray and ToUuid convert an existing one into
 * a managed byte array or a java.util.UUID wrapper. No public constructor is exposed, so instances
 * come from Parse or from the runtime wrapping Java objects.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Identifier']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/Identifier", DoNotGenerateAcw=true)]
	public sealed class Identifier : global::Java.Lang.Object, global::Java.IO.ISerializable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/Identifier", typeof (Identifier));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Internal, since the class is sealed and only the runtime and this assembly wrap existing
		/// Java references.
		/// </summary>
		internal Identifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Identifier']/method[@name='parse' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("parse", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Identifier;", "")]
		public static unsafe global::QuabeLia.BoundBeacon.Identifier? Parse (string? stringValue)
		{
			const string __id = "parse.(Ljava/lang/String;)Lorg/altbeacon/beacon/Identifier;";
			// The argument becomes a Java string local reference, freed in finally whether or not
			// parse throws.
			IntPtr native_stringValue = JNIEnv.NewString (stringValue);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_stringValue);
				// A static call, so no instance is needed; the result's local reference passes to
				// the returned wrapper.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Identifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_stringValue);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Identifier']/method[@name='toByteArray' and count(parameter)=0]"
		[Register ("toByteArray", "()[B", "")]
		public unsafe byte[]? ToByteArray ()
		{
			const string __id = "toByteArray.()[B";
			// A nonvirtual invocation fits a sealed class, since no subclass can override the
			// method.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// GetArray converts the Java byte array into a managed byte[] and, with
			// TransferLocalRef, releases the local reference.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Identifier']/method[@name='toUuid' and count(parameter)=0]"
		[Register ("toUuid", "()Ljava/util/UUID;", "")]
		public unsafe global::Java.Util.UUID? ToUuid ()
		{
			const string __id = "toUuid.()Ljava/util/UUID;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
