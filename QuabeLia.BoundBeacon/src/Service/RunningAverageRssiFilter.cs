/*
 * Lets managed code drive a Java RSSI filter that also satisfies IRssiFilter. Callers add readings
 * with AddMeasurement, query MeasurementCount and NoMeasurementsAvailable, and get a double from
 * CalculateRssi, all computed by the Java object. SetSampleExpirationMilliseconds is static, so it
 * takes no filter instance and goes to the Java class itself. DefaultSampleExpirationMilliseconds
 * is 20000 ms, i.e. 20 seconds, held as a C# const, so assemblies that use it copy the value in
 * when they compile. Each instance member pairs a public method that calls Java with a static
 * callback that lets Java reach a managed subclass override, and no readings are kept on the
 * managed side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RunningAverageRssiFilter']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/RunningAverageRssiFilter", DoNotGenerateAcw=true)]
	public class RunningAverageRssiFilter : global::Java.Lang.Object, global::QuabeLia.BoundBeacon.Service.IRssiFilter {
		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RunningAverageRssiFilter']/field[@name='DEFAULT_SAMPLE_EXPIRATION_MILLISECONDS']"
		[Register ("DEFAULT_SAMPLE_EXPIRATION_MILLISECONDS")]
		public const long DefaultSampleExpirationMilliseconds = (long) 20000;

		/// <summary>
		/// Binds this type to its JNI class name. The instance and static calls below resolve their
		/// method ids through it from the signature strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/RunningAverageRssiFilter", typeof (RunningAverageRssiFilter));

		/// <summary>
		/// JNI handle of the resolved Java class, open to other code in this assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// These thresholds let the invoke helpers detect a managed subclass and call this class's
		/// Java method non-virtually, so a base call from an override does not loop back into the
		/// override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference, with transfer deciding who owns that JNI reference.
		/// </summary>
		protected RunningAverageRssiFilter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RunningAverageRssiFilter']/constructor[@name='RunningAverageRssiFilter' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RunningAverageRssiFilter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A nonzero handle means the Java object already exists and this peer is only being
			// attached, so no second object is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The constructor takes no arguments, so null is passed for the argument array.
			// SetHandle between Start and Finish makes this wrapper own the new reference before
			// creation completes.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Delegate for the getMeasurementCount connector, built on first request and reused after
		/// that.
		/// </summary>
		static global::System.Delegate? cb_getMeasurementCount;
#pragma warning disable 0169
		static Delegate GetGetMeasurementCountHandler ()
		{
			if (cb_getMeasurementCount is null)
				cb_getMeasurementCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMeasurementCount);
			return cb_getMeasurementCount;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides MeasurementCount, and the int goes
		/// back as a JNI jint.
		/// </summary>
		static int n_GetMeasurementCount (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.RunningAverageRssiFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MeasurementCount;
		}
#pragma warning restore 0169

		public virtual unsafe int MeasurementCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RunningAverageRssiFilter']/method[@name='getMeasurementCount' and count(parameter)=0]"
			[Register ("getMeasurementCount", "()I", "GetGetMeasurementCountHandler")]
			get {
				const string __id = "getMeasurementCount.()I";
				// Every read crosses JNI, so the count always reflects the Java object at that
				// moment.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate for the addMeasurement connector, built on first request and reused after that.
		/// </summary>
		static global::System.Delegate? cb_addMeasurement_Ljava_lang_Integer_;
#pragma warning disable 0169
		static Delegate GetAddMeasurement_Ljava_lang_Integer_Handler ()
		{
			if (cb_addMeasurement_Ljava_lang_Integer_ is null)
				cb_addMeasurement_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddMeasurement_Ljava_lang_Integer_);
			return cb_addMeasurement_Ljava_lang_Integer_;
		}

		/// <summary>
		/// Java passes the boxed Integer as a reference it still owns, hence DoNotTransfer. A null
		/// reference becomes a null rssi for the override.
		/// </summary>
		static void n_AddMeasurement_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rssi)
		{
			var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.RunningAverageRssiFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var rssi = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_rssi, JniHandleOwnership.DoNotTransfer);
			__this.AddMeasurement (rssi);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RunningAverageRssiFilter']/method[@name='addMeasurement' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
		[Register ("addMeasurement", "(Ljava/lang/Integer;)V", "GetAddMeasurement_Ljava_lang_Integer_Handler")]
		public virtual unsafe void AddMeasurement (global::Java.Lang.Integer? rssi)
		{
			const string __id = "addMeasurement.(Ljava/lang/Integer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The Java method takes a boxed java.lang.Integer, not a primitive, so a reading
				// of -70 must be passed as new Java.Lang.Integer(-70). A null rssi reaches Java as
				// null.
				__args [0] = new JniArgumentValue ((rssi is null) ? IntPtr.Zero : ((global::Java.Lang.Object) rssi).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps rssi reachable until Java has returned, so its handle is not released
				// mid-call.
				global::System.GC.KeepAlive (rssi);
			}
		}

		static global::System.Delegate? cb_calculateRssi;
#pragma warning disable 0169
		static Delegate GetCalculateRssiHandler ()
		{
			if (cb_calculateRssi is null)
				cb_calculateRssi = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_CalculateRssi);
			return cb_calculateRssi;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides CalculateRssi, and the double goes
		/// back unchanged.
		/// </summary>
		static double n_CalculateRssi (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.RunningAverageRssiFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CalculateRssi ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RunningAverageRssiFilter']/method[@name='calculateRssi' and count(parameter)=0]"
		[Register ("calculateRssi", "()D", "GetCalculateRssiHandler")]
		public virtual unsafe double CalculateRssi ()
		{
			const string __id = "calculateRssi.()D";
			// The double is computed by the Java object from whatever measurements it holds.
			// Nothing is averaged or stored on the managed side.
			var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			return __rm;
		}

		static global::System.Delegate? cb_noMeasurementsAvailable;
#pragma warning disable 0169
		static Delegate GetNoMeasurementsAvailableHandler ()
		{
			if (cb_noMeasurementsAvailable is null)
				cb_noMeasurementsAvailable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_NoMeasurementsAvailable);
			return cb_noMeasurementsAvailable;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides NoMeasurementsAvailable.
		/// </summary>
		static bool n_NoMeasurementsAvailable (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.RunningAverageRssiFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NoMeasurementsAvailable ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RunningAverageRssiFilter']/method[@name='noMeasurementsAvailable' and count(parameter)=0]"
		[Register ("noMeasurementsAvailable", "()Z", "GetNoMeasurementsAvailableHandler")]
		public virtual unsafe bool NoMeasurementsAvailable ()
		{
			const string __id = "noMeasurementsAvailable.()Z";
			// The boolean comes from the Java object's current measurements, read fresh on each
			// call.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RunningAverageRssiFilter']/method[@name='setSampleExpirationMilliseconds' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setSampleExpirationMilliseconds", "(J)V", "")]
		public static unsafe void SetSampleExpirationMilliseconds (long newSampleExpirationMilliseconds)
		{
			// There is no instance here: StaticMethods invokes the Java class's static setter, and
			// the empty handler string means no managed override can intercept it.
			const string __id = "setSampleExpirationMilliseconds.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The value travels as a JNI jlong, so 20000 arrives as 20000. No range or sign check
			// is made before the call.
			__args [0] = new JniArgumentValue (newSampleExpirationMilliseconds);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}
	}
}
