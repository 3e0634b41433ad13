/*
 * Wraps the Java class org.altbeacon.beacon.service.DetectionTracker, reached through the static
 * Instance getter. It exposes a getter for the last detection time and a method to record a
 * detection; both are virtual and dispatch through the shared _members table. Each also has an n_
 * entry point and cached delegate so that a managed subclass can override it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='DetectionTracker']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/DetectionTracker", DoNotGenerateAcw=true)]
	public class DetectionTracker : global::Java.Lang.Object {
		/// <summary>
		/// Lookup table for the Java DetectionTracker class; the static getter and both instance
		/// members resolve their IDs through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/DetectionTracker", typeof (DetectionTracker));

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
		/// Lets GetObject wrap the Java tracker returned by Instance; it creates no Java object,
		/// and no public constructor is bound.
		/// </summary>
		protected DetectionTracker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Calls the static Java getInstance and wraps the returned local reference, reusing the
		/// existing managed peer when there is one. Its Register attribute names no connector, so
		/// it cannot be overridden.
		/// </summary>
		public static unsafe global::QuabeLia.BoundBeacon.Service.DetectionTracker Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='DetectionTracker']/method[@name='getInstance' and count(parameter)=0]"
			[Register ("getInstance", "()Lorg/altbeacon/beacon/service/DetectionTracker;", "")]
			get {
				const string __id = "getInstance.()Lorg/altbeacon/beacon/service/DetectionTracker;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.DetectionTracker> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the getLastDetectionTime connector delegate, created on first request.
		/// </summary>
		static Delegate? cb_getLastDetectionTime;
#pragma warning disable 0169
		static Delegate GetGetLastDetectionTimeHandler ()
		{
			if (cb_getLastDetectionTime == null)
				cb_getLastDetectionTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetLastDetectionTime);
			return cb_getLastDetectionTime;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides LastDetectionTime; the long is
		/// returned to Java as is.
		/// </summary>
		static long n_GetLastDetectionTime (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.DetectionTracker __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.DetectionTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.LastDetectionTime;
		}
#pragma warning restore 0169

		public virtual unsafe long LastDetectionTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='DetectionTracker']/method[@name='getLastDetectionTime' and count(parameter)=0]"
			[Register ("getLastDetectionTime", "()J", "GetGetLastDetectionTimeHandler")]
			get {
				const string __id = "getLastDetectionTime.()J";
				try {
					// Reads the Java long result directly, so no reference handling is needed.
					long __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the recordDetection connector delegate, created on first request.
		/// </summary>
		static Delegate? cb_recordDetection;
#pragma warning disable 0169
		static Delegate GetRecordDetectionHandler ()
		{
			if (cb_recordDetection == null)
				cb_recordDetection = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RecordDetection);
			return cb_recordDetection;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides RecordDetection.
		/// </summary>
		static void n_RecordDetection (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.DetectionTracker __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.DetectionTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RecordDetection ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='DetectionTracker']/method[@name='recordDetection' and count(parameter)=0]"
		[Register ("recordDetection", "()V", "GetRecordDetectionHandler")]
		public virtual unsafe void RecordDetection ()
		{
			const string __id = "recordDetection.()V";
			try {
				// A void call with no arguments; on a managed subclass it runs non-virtually
				// against the Java class, as in BeaconService.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

	}
}
