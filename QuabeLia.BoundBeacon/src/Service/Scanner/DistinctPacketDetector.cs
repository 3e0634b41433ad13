/*
 * Wraps a Java detector object. IsPacketDistinct takes an origin MAC address string and a scan
 * record byte array and returns a boolean, and ClearDetections takes no arguments. Calls made from
 * .NET are forwarded to the Java object through _members. Calls made from Java reach managed
 * overrides through the n_ methods and their cached delegates. In both directions the byte array
 * is copied across and then copied back after the call, so changes made on the far side show up in
 * the caller's array.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon.Service.Scanner {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='DistinctPacketDetector']"
	[global::Android.Runtime.RegisterAttribute ("org/altbeacon/beacon/service/scanner/DistinctPacketDetector", DoNotGenerateAcw=true)]
	public partial class DistinctPacketDetector : global::Java.Lang.Object {
		/// <summary>
		/// Single member table bound to the Java detector class by name. Every member below
		/// resolves through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/scanner/DistinctPacketDetector", typeof (DistinctPacketDetector));

		/// <summary>
		/// Handle of this Java class. The new modifier hides the base Java.Lang.Object class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both come from _members and mark the Java class and
		/// managed type this binding level covers.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object from a raw handle without creating a new one.
		/// </summary>
		protected DistinctPacketDetector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='DistinctPacketDetector']/constructor[@name='DistinctPacketDetector' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DistinctPacketDetector () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java peer is already attached, so one managed instance never
			// gets two Java objects.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Creation happens in two steps with no arguments: start creation for GetType(), adopt
			// the returned local reference, then finish the constructor.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Stays null until GetClearDetectionsHandler is first called, then the same delegate is
		/// reused.
		/// </summary>
		static Delegate cb_clearDetections;
#pragma warning disable 0169
		static Delegate GetClearDetectionsHandler ()
		{
			if (cb_clearDetections == null)
				cb_clearDetections = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearDetections);
			return cb_clearDetections;
		}

		/// <summary>
		/// Runs when Java calls clearDetections. It finds the managed wrapper without taking
		/// ownership of the handle and calls the virtual method.
		/// </summary>
		static void n_ClearDetections (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.Scanner.DistinctPacketDetector __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.Scanner.DistinctPacketDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearDetections ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for isPacketDistinct, created on first request.
		/// </summary>
		static Delegate cb_isPacketDistinct_Ljava_lang_String_arrayB;
#pragma warning disable 0169
		static Delegate GetIsPacketDistinct_Ljava_lang_String_arrayBHandler ()
		{
			// _JniMarshal_PPLL_Z matches the native shape: env, this, two object references, and a
			// boolean result.
			if (cb_isPacketDistinct_Ljava_lang_String_arrayB == null)
				cb_isPacketDistinct_Ljava_lang_String_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_IsPacketDistinct_Ljava_lang_String_arrayB);
			return cb_isPacketDistinct_Ljava_lang_String_arrayB;
		}

		/// <summary>
		/// Java-to-managed path for isPacketDistinct. The Java string and byte array are turned
		/// into managed copies, and the override is called with them.
		/// </summary>
		static bool n_IsPacketDistinct_Ljava_lang_String_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_originMacAddress, IntPtr native_scanRecord)
		{
			global::QuabeLia.BoundBeacon.Service.Scanner.DistinctPacketDetector __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.Scanner.DistinctPacketDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_originMacAddress, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_scanRecord, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.IsPacketDistinct (p0, p1);
			// Writes the managed array back into the Java array so edits made by the override
			// reach the Java caller. A null array is skipped.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_scanRecord);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='DistinctPacketDetector']/method[@name='clearDetections' and count(parameter)=0]"
		[Register ("clearDetections", "()V", "GetClearDetectionsHandler")]
		public virtual unsafe void ClearDetections ()
		{
			const string __id = "clearDetections.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='DistinctPacketDetector']/method[@name='isPacketDistinct' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]']]"
		[Register ("isPacketDistinct", "(Ljava/lang/String;[B)Z", "GetIsPacketDistinct_Ljava_lang_String_arrayBHandler")]
		public virtual unsafe bool IsPacketDistinct (string originMacAddress, byte[] scanRecord)
		{
			// Builds JNI local references: a Java string for the address and a Java array holding
			// a copy of scanRecord.
			IntPtr native_originMacAddress = JNIEnv.NewString (originMacAddress);
			IntPtr native_scanRecord = JNIEnv.NewArray (scanRecord);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_originMacAddress);
				__args [1] = new JniArgumentValue (native_scanRecord);
				const string __id = "isPacketDistinct.(Ljava/lang/String;[B)Z";
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// The finally block frees the local references even if the Java call throws.
				JNIEnv.DeleteLocalRef (native_originMacAddress);
				// The Java array is copied back into scanRecord before its reference is deleted,
				// so the caller's array holds whatever the Java method wrote.
				if (scanRecord != null) {
					JNIEnv.CopyArray (native_scanRecord, scanRecord);
					JNIEnv.DeleteLocalRef (native_scanRecord);
				}
				// Keeps scanRecord reachable until the copy-back is complete.
				global::System.GC.KeepAlive (scanRecord);
			}
		}

	}
}
