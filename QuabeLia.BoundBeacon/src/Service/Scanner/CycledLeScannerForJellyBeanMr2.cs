/*
 * Lets .NET code create the Java scanner class and call its four scan-cycle methods, and lets Java
 * call back into .NET overrides of those methods. Calls from .NET go through the static _members
 * table. That table finds each Java method by name and JNI signature and invokes it virtually on
 * the Java peer held in Handle. Calls from Java go the other way. Each Register attribute names a
 * Get…Handler method, which returns a cached delegate to an n_ method, and that method finds the
 * managed instance for the native handle and calls its override. The public constructor must have
 * created the Java object before any method is called, since every call acts on Handle.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon.Service.Scanner {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScannerForJellyBeanMr2']"
	[global::Android.Runtime.RegisterAttribute ("org/altbeacon/beacon/service/scanner/CycledLeScannerForJellyBeanMr2", DoNotGenerateAcw=true)]
	public partial class CycledLeScannerForJellyBeanMr2 : global::QuabeLia.BoundBeacon.Service.Scanner.CycledLeScanner {
		/// <summary>
		/// Binds this managed type to the Java class by its JNI name. class_ref, JniPeerMembers,
		/// ThresholdClass, ThresholdType and every method call below read from this single static
		/// instance, so the name must match the one in the class's Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/scanner/CycledLeScannerForJellyBeanMr2", typeof (CycledLeScannerForJellyBeanMr2));

		/// <summary>
		/// Handle of this Java class. The new modifier hides the base class's class_ref, so code
		/// reading it through this type gets the subclass, not the parent.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands this type's member table to the Java.Lang.Object machinery, so method lookups
		/// resolve against this Java class rather than the base scanner's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the runtime the Java class and the managed type at
		/// which this binding level sits. Both come from _members, so they always agree with each
		/// other.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, without creating a new one. The transfer value
		/// says whether this wrapper takes over the reference it is given.
		/// </summary>
		protected CycledLeScannerForJellyBeanMr2 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Stays null until GetDeferScanIfNeededHandler first runs. After that the same delegate is
		/// returned on every request.
		/// </summary>
		static Delegate cb_deferScanIfNeeded;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on DeferScanIfNeeded names this handler. The _JniMarshal_PP_Z
		/// cast fixes the native shape: JNI env and this pointer in, boolean out.
		/// </summary>
		static Delegate GetDeferScanIfNeededHandler ()
		{
			if (cb_deferScanIfNeeded == null)
				cb_deferScanIfNeeded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_DeferScanIfNeeded);
			return cb_deferScanIfNeeded;
		}

		/// <summary>
		/// Entry point when Java calls deferScanIfNeeded. It finds the managed wrapper for
		/// native__this without taking ownership of the handle, then calls the virtual method, so a
		/// managed override's result goes back to Java.
		/// </summary>
		static bool n_DeferScanIfNeeded (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.Scanner.CycledLeScannerForJellyBeanMr2 __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.Scanner.CycledLeScannerForJellyBeanMr2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DeferScanIfNeeded ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for finishScan, created lazily the same way as cb_deferScanIfNeeded.
		/// </summary>
		static Delegate cb_finishScan;
#pragma warning disable 0169
		static Delegate GetFinishScanHandler ()
		{
			if (cb_finishScan == null)
				cb_finishScan = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_FinishScan);
			return cb_finishScan;
		}

		/// <summary>
		/// Java-to-managed path for finishScan. The handle is looked up with DoNotTransfer, so the
		/// caller keeps ownership of its reference.
		/// </summary>
		static void n_FinishScan (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.Scanner.CycledLeScannerForJellyBeanMr2 __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.Scanner.CycledLeScannerForJellyBeanMr2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FinishScan ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for startScan, created on first request by GetStartScanHandler.
		/// </summary>
		static Delegate cb_startScan;
#pragma warning disable 0169
		static Delegate GetStartScanHandler ()
		{
			if (cb_startScan == null)
				cb_startScan = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartScan);
			return cb_startScan;
		}

		/// <summary>
		/// Java-to-managed path for startScan. It resolves the wrapper, then runs the virtual
		/// StartScan.
		/// </summary>
		static void n_StartScan (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.Scanner.CycledLeScannerForJellyBeanMr2 __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.Scanner.CycledLeScannerForJellyBeanMr2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartScan ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for stopScan, created on first request by GetStopScanHandler.
		/// </summary>
		static Delegate cb_stopScan;
#pragma warning disable 0169
		static Delegate GetStopScanHandler ()
		{
			if (cb_stopScan == null)
				cb_stopScan = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopScan);
			return cb_stopScan;
		}

		/// <summary>
		/// Java-to-managed path for stopScan. It resolves the wrapper, then runs the virtual
		/// StopScan.
		/// </summary>
		static void n_StopScan (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.Scanner.CycledLeScannerForJellyBeanMr2 __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.Scanner.CycledLeScannerForJellyBeanMr2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopScan ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScannerForJellyBeanMr2']/constructor[@name='CycledLeScannerForJellyBeanMr2' and count(parameter)=6 and parameter[1][@type='android.content.Context'] and parameter[2][@type='long'] and parameter[3][@type='long'] and parameter[4][@type='boolean'] and parameter[5][@type='org.altbeacon.beacon.service.scanner.CycledLeScanCallback'] and parameter[6][@type='org.altbeacon.bluetooth.BluetoothCrashResolver']]"
		[Register (".ctor", "(Landroid/content/Context;JJZLorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;Lorg/altbeacon/bluetooth/BluetoothCrashResolver;)V", "")]
		public unsafe CycledLeScannerForJellyBeanMr2 (global::Android.Content.Context context, long scanPeriod, long betweenScanPeriod, bool backgroundFlag, global::QuabeLia.BoundBeacon.Service.Scanner.ICycledLeScanCallback cycledLeScanCallback, global::QuabeLia.Bluetooth.BluetoothCrashResolver crashResolver) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already bound to this instance. Returning
			// here avoids creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// JNI signature of the six-argument Java constructor. The types appear in the order
			// Context, long, long, boolean, callback, crash resolver, and the six __args slots
			// below must follow that same order.
			const string __id = "(Landroid/content/Context;JJZLorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;Lorg/altbeacon/bluetooth/BluetoothCrashResolver;)V";
			try {
				// Arguments are placed on the stack in signature order. A null reference argument
				// becomes IntPtr.Zero, so Java receives null instead of the call failing on the
				// managed side.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (scanPeriod);
				__args [2] = new JniArgumentValue (betweenScanPeriod);
				__args [3] = new JniArgumentValue (backgroundFlag);
				__args [4] = new JniArgumentValue (cycledLeScanCallback == null ? IntPtr.Zero : ((global::Java.Lang.Object) cycledLeScanCallback).Handle);
				__args [5] = new JniArgumentValue (crashResolver == null ? IntPtr.Zero : ((global::Java.Lang.Object) crashResolver).Handle);
				// Creation happens in two steps around SetHandle. StartCreateInstance obtains the
				// Java object for GetType(), SetHandle binds it to this wrapper and takes over the
				// local reference, and FinishCreateInstance completes construction with the same
				// arguments. The wrapper therefore holds its handle before the Java constructor
				// finishes.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the managed wrappers reachable until the JNI calls return, so the handles
				// copied into __args cannot be released by a collection in mid-call.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (cycledLeScanCallback);
				global::System.GC.KeepAlive (crashResolver);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScannerForJellyBeanMr2']/method[@name='deferScanIfNeeded' and count(parameter)=0]"
		[Register ("deferScanIfNeeded", "()Z", "GetDeferScanIfNeededHandler")]
		protected unsafe override bool DeferScanIfNeeded ()
		{
			// Key in "name.signature" form, which _members uses to look up the Java method.
			const string __id = "deferScanIfNeeded.()Z";
			// Uses virtual dispatch, so the implementation on the Java object's runtime class
			// runs. No arguments are passed.
			bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScannerForJellyBeanMr2']/method[@name='finishScan' and count(parameter)=0]"
		[Register ("finishScan", "()V", "GetFinishScanHandler")]
		protected unsafe override void FinishScan ()
		{
			// Key for the parameterless void finishScan method.
			const string __id = "finishScan.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScannerForJellyBeanMr2']/method[@name='startScan' and count(parameter)=0]"
		[Register ("startScan", "()V", "GetStartScanHandler")]
		protected unsafe override void StartScan ()
		{
			// Key for startScan. It is invoked virtually on the Java peer like the other scan
			// methods.
			const string __id = "startScan.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScannerForJellyBeanMr2']/method[@name='stopScan' and count(parameter)=0]"
		[Register ("stopScan", "()V", "GetStopScanHandler")]
		protected unsafe override void StopScan ()
		{
			// Key for stopScan. It is invoked virtually, with no arguments and no result.
			const string __id = "stopScan.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

	}
}
