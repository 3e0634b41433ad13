/*
 * Wraps a Java coordinator that is created with an Android Context and then driven through start,
 * stop, settings and scan-processing calls. Every member forwards to the Java method or field of
 * the same name through a nonvirtual JNI call keyed by a name-and-signature string. The class is
 * sealed, and no handlers exist for Java to call back into managed code. State such as the
 * failure-detection counters and the disable-on-failure flag lives in the Java object, and the
 * properties read and write it directly without caching. The nested Companion type wraps the Java
 * static Companion field, which is exposed through CoordinatorCompanion.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon.Service
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='IntentScanStrategyCoordinator']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/IntentScanStrategyCoordinator", DoNotGenerateAcw=true)]
	public sealed class IntentScanStrategyCoordinator : global::Java.Lang.Object {
		/// <summary>
		/// One cached member table for this Java class; the nested Companion keeps a separate table
		/// of its own.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/IntentScanStrategyCoordinator", typeof (IntentScanStrategyCoordinator));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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
		/// Internal, so only the binding wraps existing Java instances this way; outside code uses
		/// the Context constructor.
		/// </summary>
		internal IntentScanStrategyCoordinator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='IntentScanStrategyCoordinator']/constructor[@name='IntentScanStrategyCoordinator']"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe IntentScanStrategyCoordinator (global::Android.Content.Context? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java instance is already attached to this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is passed as a Java null; whether that is accepted is up to the
				// Java constructor.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The local reference from the allocation is handed to the wrapper
				// (TransferLocalRef), so it is not deleted here.
				SetHandle (
						_members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args).Handle,
						JniHandleOwnership.TransferLocalRef
				);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the context wrapper reachable until the constructor call has finished
				// using its handle.
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='IntentScanStrategyCoordinator']/method[@name='getContext' and count(parameter)=0]"
		public unsafe global::Android.Content.Context? Context {
			[Register ("getContext", "()Landroid/content/Context;", "")]
			get {
				// The id string joins the Java method name and its JNI signature with a dot. The
				// member table resolves the method ID on first use and caches it.
				const string __id = "getContext.()Landroid/content/Context;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Returns a wrapper for the Java object's context, or null if Java returns null.
				// The wrapper owns the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='IntentScanStrategyCoordinator']/method[@name='getDisableOnFailure' and count(parameter)=0]"
		public unsafe global::System.Boolean DisableOnFailure {
			[Register ("getDisableOnFailure", "()Z", "")]
			get {
				const string __id = "getDisableOnFailure.()Z";
				// Reads the flag from the Java object on every access; nothing is stored on the
				// managed side.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[Register ("setDisableOnFailure", "(Z)V", "")]
			set {
				const string __id = "setDisableOnFailure.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool fills the single Z slot of the "(Z)V" setter signature.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='IntentScanStrategyCoordinator']/method[@name='getExecutor' and count(parameter)=0]"
		public unsafe global::Java.Util.Concurrent.IExecutorService Executor {
			[Register ("getExecutor", "()Ljava/util/concurrent/ExecutorService;", "")]
			get {
				const string __id = "getExecutor.()Ljava/util/concurrent/ExecutorService;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Wraps the Java ExecutorService as an IExecutorService; the wrapper takes
				// ownership of the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutorService> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='IntentScanStrategyCoordinator']/method[@name='getLastStrategyFailureDetectionCount' and count(parameter)=0]"
		public unsafe int LastStrategyFailureDetectionCount {
			[Register ("getLastStrategyFailureDetectionCount", "()I", "")]
			get {
				const string __id = "getLastStrategyFailureDetectionCount.()I";
				// The counter is read from and written to the Java object. The managed setter puts
				// no range check on the value it passes.
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			}
			[Register ("setLastStrategyFailureDetectionCount", "(I)V", "")]
			set {
				const string __id = "setLastStrategyFailureDetectionCount.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='IntentScanStrategyCoordinator']/method[@name='getStrategyFailureDetectionCount' and count(parameter)=0]"
		public unsafe int StrategyFailureDetectionCount {
			[Register ("getStrategyFailureDetectionCount", "()I", "")]
			get {
				const string __id = "getStrategyFailureDetectionCount.()I";
				// Same pattern as LastStrategyFailureDetectionCount, but against the separate
				// getStrategyFailureDetectionCount and setStrategyFailureDetectionCount Java
				// methods, so the two counters are independent.
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			}
			[Register ("setStrategyFailureDetectionCount", "(I)V", "")]
			set {
				const string __id = "setStrategyFailureDetectionCount.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='IntentScanStrategyCoordinator']/field[@name='Companion']"
		[Register ("Companion")]
		public static global::QuabeLia.BoundBeacon.Service.IntentScanStrategyCoordinator.Companion CoordinatorCompanion {
			get {
				const string __id = "Companion.Lorg/altbeacon/beacon/service/IntentScanStrategyCoordinator$Companion;";
				// Reads a static field rather than calling a method. The id joins the field name
				// with its type signature, and no instance is needed.
				var __rm = _members.StaticFields.GetObjectValue (__id);
				// The null-forgiving operator assumes Java has set the field.
				return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.IntentScanStrategyCoordinator.Companion> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='IntentScanStrategyCoordinator']/method[@name='applySettings' and count(parameter)=0]"
		[Register ("applySettings", "()V", "")]
		public unsafe void ApplySettings ()
		{
			// These no-argument lifecycle calls carry no managed state. The wrapper enforces no
			// ordering among applySettings, ensureInitialized, start and stop; that is left to the
			// Java object.
			const string __id = "applySettings.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='IntentScanStrategyCoordinator']/method[@name='ensureInitialized' and count(parameter)=0]"
		[Register ("ensureInitialized", "()V", "")]
		public unsafe void EnsureInitialized ()
		{
			const string __id = "ensureInitialized.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='IntentScanStrategyCoordinator']/method[@name='performPeriodicProcessing' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("performPeriodicProcessing", "(Landroid/content/Context;)V", "")]
		public unsafe void PerformPeriodicProcessing (global::Android.Content.Context? context)
		{
			// Takes a context for each call, separate from the one given to the constructor;
			// KeepAlive below holds it until the call returns.
			const string __id = "performPeriodicProcessing.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='IntentScanStrategyCoordinator']/method[@name='processScanResults' and count(parameter)=1 and parameter[1][@type='java.util.ArrayList&lt;android.bluetooth.le.ScanResult&gt;']]"
		[Register ("processScanResults", "(Ljava/util/ArrayList;)V", "")]
		public unsafe void ProcessScanResults (global::System.Collections.Generic.IList<global::Android.Bluetooth.LE.ScanResult>? scanResults)
		{
			const string __id = "processScanResults.(Ljava/util/ArrayList;)V";
			// Converts the managed list to a Java list and returns a local reference owned by this
			// method. That reference is deleted in the finally block even if the Java call throws.
			var native_scanResults = global::Android.Runtime.JavaList<global::Android.Bluetooth.LE.ScanResult>.ToLocalJniHandle (scanResults);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_scanResults);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the local reference once the call ends. Without this, each call would
				// leave one more entry in the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_scanResults);
				GC.KeepAlive (scanResults);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='IntentScanStrategyCoordinator']/method[@name='reinitialize' and count(parameter)=0]"
		[Register ("reinitialize", "()V", "")]
		public unsafe void Reinitialize ()
		{
			// Forwards to Java reinitialize with no arguments and returns nothing that reports
			// success.
			const string __id = "reinitialize.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='IntentScanStrategyCoordinator']/method[@name='restartBackgroundScan' and count(parameter)=0]"
		[Register ("restartBackgroundScan", "()V", "")]
		public unsafe void RestartBackgroundScan ()
		{
			// Forwards to restartBackgroundScan with no arguments; the wrapper keeps no record of
			// a running scan.
			const string __id = "restartBackgroundScan.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='IntentScanStrategyCoordinator']/method[@name='runBackupScan' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("runBackupScan", "(Landroid/content/Context;)V", "")]
		public unsafe void RunBackupScan (global::Android.Content.Context? context)
		{
			// Like PerformPeriodicProcessing, this takes its own context argument rather than
			// reading the Context property.
			const string __id = "runBackupScan.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='IntentScanStrategyCoordinator']/method[@name='start' and count(parameter)=0]"
		[Register ("start", "()V", "")]
		public unsafe void Start ()
		{
			// Start and Stop take no arguments and return nothing. The wrapper does not track
			// whether the coordinator is running, so repeated calls all reach Java.
			const string __id = "start.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='IntentScanStrategyCoordinator']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "")]
		public unsafe void Stop ()
		{
			const string __id = "stop.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Wraps the Java companion object of the coordinator. It is obtained through
		/// CoordinatorCompanion, and its constructor is internal.
		/// </summary>
		[global::Android.Runtime.Register ("org/altbeacon/beacon/service/IntentScanStrategyCoordinator$Companion", DoNotGenerateAcw = true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Separate member table for the nested Java class, whose name uses a $ separator.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/IntentScanStrategyCoordinator$Companion", typeof (Companion));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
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

			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='IntentScanStrategyCoordinator.Companion']/method[@name='getTAG' and count(parameter)=0]"
			public unsafe string TAG {
				[Register ("getTAG", "()Ljava/lang/String;", "")]
				get {
					const string __id = "getTAG.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Converts the Java string into a managed string and releases the local
					// reference in the process.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}
	}
}
