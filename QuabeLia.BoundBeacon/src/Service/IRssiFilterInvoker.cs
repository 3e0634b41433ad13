/*
 * Lets managed code call a Java object that implements the RSSI filter interface, and lets Java
 * call back into managed implementations of it. The constructor checks the handle against the
 * interface, then holds a global reference to the object's own class. Each property or method
 * looks up its Java method ID against that class on first use and caches it per instance. The
 * static n_ methods, reached through their cached delegates, carry calls in the other direction.
 * Dispose releases the class reference before the object handle.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace QuabeLia.BoundBeacon.Service
{
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/RssiFilter", DoNotGenerateAcw=true)]
	internal class IRssiFilterInvoker : global::Java.Lang.Object, global::QuabeLia.BoundBeacon.Service.IRssiFilter {
		/// <summary>
		/// Describes the interface type itself. It is used only to validate handles; method lookups
		/// use the per-instance class_ref instead.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/RssiFilter", typeof (IRssiFilterInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the wrapped object's own class, held in class_ref, rather than the interface
		/// class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's concrete class. It is created in the
		/// constructor, released in Dispose, and is zero after disposal.
		/// </summary>
		IntPtr class_ref;

		public static global::QuabeLia.BoundBeacon.Service.IRssiFilter GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.IRssiFilter> (handle, transfer)!;
		}

		/// <summary>
		/// Runs as the argument to the base constructor, before the base takes the handle. A
		/// wrong-type object is rejected with an InvalidCastException naming both types, and no
		/// wrapper is built around it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.altbeacon.beacon.service.RssiFilter"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The global reference is deleted once and the field zeroed, so a second Dispose does
			// not delete it again; the base call then releases the object handle.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IRssiFilterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is freed when the current JNI frame
			// ends. It is therefore promoted to a global reference for the wrapper's lifetime, and
			// the local one is dropped at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (this.Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getMeasurementCount;
#pragma warning disable 0169
		static Delegate GetGetMeasurementCountHandler ()
		{
			if (cb_getMeasurementCount == null)
				cb_getMeasurementCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMeasurementCount);
			return cb_getMeasurementCount;
		}

		/// <summary>
		/// Called from Java on a managed implementer; the handle for this is borrowed, not owned.
		/// </summary>
		static int n_GetMeasurementCount (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.IRssiFilter __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.IRssiFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MeasurementCount;
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first read of MeasurementCount; later reads skip the lookup and reuse the
		/// cached ID.
		/// </summary>
		IntPtr id_getMeasurementCount;
		public int MeasurementCount {
			get {
				if (id_getMeasurementCount == IntPtr.Zero)
					id_getMeasurementCount = JNIEnv.GetMethodID (class_ref, "getMeasurementCount", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getMeasurementCount);
			}
		}

		static Delegate cb_addMeasurement_Ljava_lang_Integer_;
#pragma warning disable 0169
		static Delegate GetAddMeasurement_Ljava_lang_Integer_Handler ()
		{
			if (cb_addMeasurement_Ljava_lang_Integer_ == null)
				cb_addMeasurement_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddMeasurement_Ljava_lang_Integer_);
			return cb_addMeasurement_Ljava_lang_Integer_;
		}

		static void n_AddMeasurement_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::QuabeLia.BoundBeacon.Service.IRssiFilter __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.IRssiFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Integer? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.AddMeasurement (p0);
		}
#pragma warning restore 0169

		IntPtr id_addMeasurement_Ljava_lang_Integer_;
		/// <summary>
		/// p0 may be null, which reaches Java as a null Integer.
		/// </summary>
		public unsafe void AddMeasurement (global::Java.Lang.Integer? p0)
		{
			if (id_addMeasurement_Ljava_lang_Integer_ == IntPtr.Zero)
				id_addMeasurement_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "addMeasurement", "(Ljava/lang/Integer;)V");
			// Uses the JValue array form of the call, with one slot for the single Integer
			// parameter.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_addMeasurement_Ljava_lang_Integer_, __args);
		}

		static Delegate cb_calculateRssi;
#pragma warning disable 0169
		static Delegate GetCalculateRssiHandler ()
		{
			if (cb_calculateRssi == null)
				cb_calculateRssi = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_CalculateRssi);
			return cb_calculateRssi;
		}

		static double n_CalculateRssi (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.IRssiFilter __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.IRssiFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CalculateRssi ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached like the other method IDs; the double comes back from Java unchanged.
		/// </summary>
		IntPtr id_calculateRssi;
		public double CalculateRssi ()
		{
			if (id_calculateRssi == IntPtr.Zero)
				id_calculateRssi = JNIEnv.GetMethodID (class_ref, "calculateRssi", "()D");
			return JNIEnv.CallDoubleMethod (Handle, id_calculateRssi);
		}

		static Delegate cb_noMeasurementsAvailable;
#pragma warning disable 0169
		static Delegate GetNoMeasurementsAvailableHandler ()
		{
			if (cb_noMeasurementsAvailable == null)
				cb_noMeasurementsAvailable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_NoMeasurementsAvailable);
			return cb_noMeasurementsAvailable;
		}

		static bool n_NoMeasurementsAvailable (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.IRssiFilter __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.IRssiFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NoMeasurementsAvailable ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Follows the same lazy lookup as the other ID fields. The name and "()Z" signature must
		/// match the Java declaration, or the lookup fails on first call.
		/// </summary>
		IntPtr id_noMeasurementsAvailable;
		public bool NoMeasurementsAvailable ()
		{
			if (id_noMeasurementsAvailable == IntPtr.Zero)
				id_noMeasurementsAvailable = JNIEnv.GetMethodID (class_ref, "noMeasurementsAvailable", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_noMeasurementsAvailable);
		}
	}
}
