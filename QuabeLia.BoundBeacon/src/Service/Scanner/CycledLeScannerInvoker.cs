/*
 * Wraps a Java instance of the abstract scanner class when no more specific managed type is bound
 * to it. Each of the four scan methods is forwarded to the Java object by abstract-method
 * invocation, so the Java class that implements them does the work.
 */
using System;
using Android.Runtime;

namespace QuabeLia.BoundBeacon.Service.Scanner {
	[global::Android.Runtime.RegisterAttribute ("org/altbeacon/beacon/service/scanner/CycledLeScanner", DoNotGenerateAcw=true)]
	internal class CycledLeScannerInvoker : global::QuabeLia.BoundBeacon.Service.Scanner.CycledLeScanner {
		public CycledLeScannerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returns this invoker's own table, which names the abstract base Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[Register ("deferScanIfNeeded", "()Z", "GetDeferScanIfNeededHandler")]
		protected override unsafe bool DeferScanIfNeeded ()
		{
			const string __id = "deferScanIfNeeded.()Z";
			// Dispatches on the Java object's actual class, which must implement
			// deferScanIfNeeded.
			bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			return __rm;
		}

		[Register ("finishScan", "()V", "GetFinishScanHandler")]
		protected override unsafe void FinishScan ()
		{
			const string __id = "finishScan.()V";
			// finishScan, startScan and stopScan are forwarded the same way, with no arguments and
			// no result.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[Register ("startScan", "()V", "GetStartScanHandler")]
		protected override unsafe void StartScan ()
		{
			const string __id = "startScan.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[Register ("stopScan", "()V", "GetStopScanHandler")]
		protected override unsafe void StopScan ()
		{
			const string __id = "stopScan.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Declared last, but as a static field it is set up before any instance member can read
		/// it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/scanner/CycledLeScanner", typeof (CycledLeScannerInvoker));
	}

}
