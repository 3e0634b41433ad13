/*
 * Binds a Java JobService subclass so managed code can create it and ask the Java class for the
 * immediate and periodic scan job ids of a Context. It can also set override ids and route the
 * system's OnStartJob and OnStopJob calls. DoNotGenerateAcw means no Java wrapper class is
 * produced for this type, since the Java class already exists. Android's job scheduler calls
 * onStartJob and onStopJob on the Java object. When a managed subclass overrides them, the cached
 * delegates and n_ callbacks carry the call into the override, whose base call goes back to the
 * Java implementation. The four static methods take no instance and call the Java class directly.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanJob']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/ScanJob", DoNotGenerateAcw = true)]
	public class ScanJob : global::Android.App.Job.JobService {
		/// <summary>
		/// Binds this type to its JNI class name. Every method id below is resolved through it from
		/// the signature strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/ScanJob", typeof (ScanJob));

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
		/// These thresholds let the invoke helpers call this class's Java onStartJob or onStopJob
		/// non-virtually when a managed subclass makes a base call, so the call does not loop back
		/// into the override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference, with transfer deciding who owns it.
		/// </summary>
		protected ScanJob (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanJob']/constructor[@name='ScanJob' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ScanJob () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A nonzero handle means the Java object, for example one the system created for the
			// job, already exists and this peer is only being attached, so nothing new is
			// constructed.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// SetHandle between Start and Finish makes this wrapper own the new reference before
			// creation completes.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanJob']/method[@name='getImmediateScanJobId' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getImmediateScanJobId", "(Landroid/content/Context;)I", "")]
		public static unsafe int GetImmediateScanJobId (global::Android.Content.Context? context)
		{
			// The signature is passed inline rather than through a const, which has the same
			// effect. A null context goes to Java as a zero handle, and how Java treats that is up
			// to the Java method.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context is null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				int __result = _members.StaticMethods.InvokeInt32Method ("getImmediateScanJobId.(Landroid/content/Context;)I", __args);
				return __result;
			} finally {
				// Keeps context reachable until Java has returned, so its handle stays valid
				// during the call.
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanJob']/method[@name='getPeriodicScanJobId' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getPeriodicScanJobId", "(Landroid/content/Context;)I", "")]
		public static unsafe int GetPeriodicScanJobId (global::Android.Content.Context? context)
		{
			// Same call shape as GetImmediateScanJobId, but it reads the periodic job id for the
			// given context.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context is null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				int __result = _members.StaticMethods.InvokeInt32Method ("getPeriodicScanJobId.(Landroid/content/Context;)I", __args);
				return __result;
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Delegate for the onStartJob connector, built on first request and reused after that.
		/// </summary>
		static global::System.Delegate? cb_onStartJob_Landroid_app_job_JobParameters_;
#pragma warning disable 0169
		static Delegate GetOnStartJob_Landroid_app_job_JobParameters_Handler ()
		{
			if (cb_onStartJob_Landroid_app_job_JobParameters_ is null)
				cb_onStartJob_Landroid_app_job_JobParameters_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_OnStartJob_Landroid_app_job_JobParameters_);
			return cb_onStartJob_Landroid_app_job_JobParameters_;
		}

		/// <summary>
		/// Java calls this when the system starts the job on a managed subclass. The JobParameters
		/// reference stays owned by Java, hence DoNotTransfer, and may arrive as null.
		/// </summary>
		static bool n_OnStartJob_Landroid_app_job_JobParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jobParameters)
		{
			var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.ScanJob> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var jobParameters = global::Java.Lang.Object.GetObject<global::Android.App.Job.JobParameters> (native_jobParameters, JniHandleOwnership.DoNotTransfer);
			bool __result = __this.OnStartJob (jobParameters);
			return __result;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanJob']/method[@name='onStartJob' and count(parameter)=1 and parameter[1][@type='android.app.job.JobParameters']]"
		[Register ("onStartJob", "(Landroid/app/job/JobParameters;)Z", "GetOnStartJob_Landroid_app_job_JobParameters_Handler")]
		public override unsafe bool OnStartJob (global::Android.App.Job.JobParameters? jobParameters)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((jobParameters is null) ? IntPtr.Zero : ((global::Java.Lang.Object) jobParameters).Handle);
				// Under the JobService contract, true tells the system the work continues after
				// this returns and must later be ended with JobFinished, while false means the job
				// is already done.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("onStartJob.(Landroid/app/job/JobParameters;)Z", this, __args);
				return __rm;
			} finally {
				// Keeps jobParameters reachable until the Java call has returned.
				global::System.GC.KeepAlive (jobParameters);
			}
		}

		/// <summary>
		/// Delegate for the onStopJob connector, built on first request and reused after that.
		/// </summary>
		static global::System.Delegate? cb_onStopJob_Landroid_app_job_JobParameters_;
#pragma warning disable 0169
		static Delegate GetOnStopJob_Landroid_app_job_JobParameters_Handler ()
		{
			if (cb_onStopJob_Landroid_app_job_JobParameters_ is null)
				cb_onStopJob_Landroid_app_job_JobParameters_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_OnStopJob_Landroid_app_job_JobParameters_);
			return cb_onStopJob_Landroid_app_job_JobParameters_;
		}

		static bool n_OnStopJob_Landroid_app_job_JobParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.ScanJob> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var @params = global::Java.Lang.Object.GetObject<global::Android.App.Job.JobParameters> (native__params, JniHandleOwnership.DoNotTransfer);
			bool __result = __this.OnStopJob (@params);
			return __result;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanJob']/method[@name='onStopJob' and count(parameter)=1 and parameter[1][@type='android.app.job.JobParameters']]"
		[Register ("onStopJob", "(Landroid/app/job/JobParameters;)Z", "GetOnStopJob_Landroid_app_job_JobParameters_Handler")]
		public override unsafe bool OnStopJob (global::Android.App.Job.JobParameters? @params)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((@params is null) ? IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
				// Under the JobService contract, returning true asks the system to reschedule the
				// stopped job, and false lets it drop.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("onStopJob.(Landroid/app/job/JobParameters;)Z", this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (@params);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanJob']/method[@name='setOverrideImmediateScanJobId' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setOverrideImmediateScanJobId", "(I)V", "")]
		public static unsafe void SetOverrideImmediateScanJobId (int id)
		{
			// Passes id to the Java class's static setter as a JNI jint with no check here. The
			// empty handler string means no managed override can intercept it.
			const string __id = "setOverrideImmediateScanJobId.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (id);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanJob']/method[@name='setOverridePeriodicScanJobId' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setOverridePeriodicScanJobId", "(I)V", "")]
		public static unsafe void SetOverridePeriodicScanJobId (int id)
		{
			// Same shape as SetOverrideImmediateScanJobId, but for the periodic scan job id.
			const string __id = "setOverridePeriodicScanJobId.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (id);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}
	}
}
