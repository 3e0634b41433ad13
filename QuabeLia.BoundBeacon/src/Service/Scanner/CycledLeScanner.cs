/*
 * Exposes a Java BLE scanner class to managed code as an abstract peer whose state lives entirely
 * on the Java side. Each field property reads or writes the Java instance field through the shared
 * _members table, and each method invokes the Java method of the same JNI name. For every virtual
 * or abstract method, a static n_ callback and a lazily built Get…Handler delegate let a Java call
 * on a managed subclass reach its override. Objects come from the handle-wrapping constructor,
 * from the creating constructor that builds a Java instance of the runtime type, or from the
 * static CreateScanner factory.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon.Service.Scanner;

/// <summary>
/// DoNotGenerateAcw=true maps this type onto the existing Java class rather than producing a new
/// Java wrapper class for it. Managed subclasses still get their own Java wrapper, and that wrapper
/// is what routes Java calls into their overrides.
/// </summary>
[global::Android.Runtime.Register ("org/altbeacon/beacon/service/scanner/CycledLeScanner", DoNotGenerateAcw=true)]
public abstract unsafe class CycledLeScanner : global::Java.Lang.Object {

	// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/field[@name='ANDROID_N_MAX_SCAN_DURATION_MILLIS']"
	[global::Android.Runtime.Register ("ANDROID_N_MAX_SCAN_DURATION_MILLIS")]
	public const long AndroidNMaxScanDurationMillis = (long) 1800000;

	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='deferScanIfNeeded' and count(parameter)=0]"
	[global::Android.Runtime.Register ("deferScanIfNeeded", "()Z", "GetDeferScanIfNeededHandler")]
	protected abstract bool DeferScanIfNeeded ();

	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='finishScan' and count(parameter)=0]"
	[global::Android.Runtime.Register ("finishScan", "()V", "GetFinishScanHandler")]
	protected abstract void FinishScan ();

	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='startScan' and count(parameter)=0]"
	[global::Android.Runtime.Register ("startScan", "()V", "GetStartScanHandler")]
	protected abstract void StartScan ();

	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='stopScan' and count(parameter)=0]"
	[global::Android.Runtime.Register ("stopScan", "()V", "GetStopScanHandler")]
	protected abstract void StopScan ();

	// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/field[@name='mBackgroundFlag']"
	[global::Android.Runtime.Register ("mBackgroundFlag")]
	protected bool MBackgroundFlag {
		// Reads go to the Java object on every access and are never cached here, so a value
		// written by Java code is visible at once.
		get {
			// The id is "fieldName.JNIsignature"; Z is the JNI signature for boolean. _members
			// uses it to resolve the field ID and cache it after the first lookup.
			const string __id = "mBackgroundFlag.Z";
			try {
				// This throws if the field name or signature in the id does not match the Java
				// class.
				bool __rm = _members.InstanceFields.GetBooleanValue (__id, this);
				return __rm;
			} finally {
			}
		}
		// Writes straight into the Java field, so Java code that reads the field sees the new
		// value without any further call.
		set {
			const string __id = "mBackgroundFlag.Z";
			try {
				 _members.InstanceFields.SetValue (__id, this, value);
			} finally {
			}
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/field[@name='mBetweenScanPeriod']"
	[global::Android.Runtime.Register ("mBetweenScanPeriod")]
	protected long MBetweenScanPeriod {
		// J is the JNI signature for a 64-bit long, which matches the managed long with no
		// conversion or truncation.
		get {
			const string __id = "mBetweenScanPeriod.J";
			try {
				// A zero or negative value is passed through unchanged; no range check is made on
				// either side of this property.
				long __rm = _members.InstanceFields.GetInt64Value (__id, this);
				return __rm;
			} finally {
			}
		}
		// Stores the long directly. No reference is created, so, unlike the object-valued setters,
		// nothing needs releasing afterwards.
		set {
			const string __id = "mBetweenScanPeriod.J";
			try {
				 _members.InstanceFields.SetValue (__id, this, value);
			} finally {
			}
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/field[@name='mBluetoothCrashResolver']"
	[global::Android.Runtime.Register ("mBluetoothCrashResolver")]
	protected global::QuabeLia.Bluetooth.BluetoothCrashResolver MBluetoothCrashResolver {
		// Object-valued fields use the "L…;" form of the signature, naming the field's Java class
		// in full.
		get {
			const string __id = "mBluetoothCrashResolver.Lorg/altbeacon/bluetooth/BluetoothCrashResolver;";
			try {
				// GetObjectValue yields a local reference, and TransferLocalRef hands that
				// reference to GetObject so it is consumed by the returned wrapper or released. A
				// null Java field gives a zero handle, and GetObject returns null for it.
				return global::Java.Lang.Object.GetObject<global::QuabeLia.Bluetooth.BluetoothCrashResolver> (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		// Object setters follow three steps in a fixed order: take a local reference, store it
		// into the field, then delete the local reference.
		set {
			const string __id = "mBluetoothCrashResolver.Lorg/altbeacon/bluetooth/BluetoothCrashResolver;";
			// ToLocalJniHandle gives a fresh local reference, or zero when value is null, which
			// stores Java null into the field.
			IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			try {
				// The Java field keeps its own strong reference to the object, so the temporary
				// local reference is no longer needed once this call returns.
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				// Runs whether SetValue succeeds or throws, so repeated writes do not pile up
				// local references in the current JNI frame.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/field[@name='mContext']"
	[global::Android.Runtime.Register ("mContext")]
	protected global::Android.Content.Context MContext {
		// Reads the context stored on the Java object; each read may return a wrapper instance
		// other than the one passed to the constructor.
		get {
			const string __id = "mContext.Landroid/content/Context;";
			try {
				// Same ownership rule as the other object getters: the local reference from the
				// field read passes to the wrapper.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		// Replacing the context here changes what the Java object sees from then on; earlier
		// results are not affected.
		set {
			const string __id = "mContext.Landroid/content/Context;";
			// A null context becomes a zero handle and clears the Java field.
			IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				// Releases only the temporary reference; the object stays referenced by the Java
				// field.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/field[@name='mCycledLeScanCallback']"
	[global::Android.Runtime.Register ("mCycledLeScanCallback")]
	protected global::QuabeLia.BoundBeacon.Service.Scanner.ICycledLeScanCallback MCycledLeScanCallback {
		// The field's Java type is the callback interface, so GetObject wraps the reference as the
		// managed interface type.
		get {
			const string __id = "mCycledLeScanCallback.Lorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;";
			try {
				// A managed implementation that was stored earlier is found again through its
				// handle rather than wrapped a second time, as long as it is still alive.
				return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.Scanner.ICycledLeScanCallback> (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		// The value must be a Java-backed object; ToLocalJniHandle takes its handle for storage in
		// the Java field.
		set {
			const string __id = "mCycledLeScanCallback.Lorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;";
			IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				// As with the other object setters, the field keeps its own reference after this
				// temporary one is freed.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/field[@name='mHandler']"
	[global::Android.Runtime.Register ("mHandler")]
	protected global::Android.OS.Handler MHandler {
		// Reads the Handler held in the Java field; posting to it schedules work on whatever
		// Looper it was built with.
		get {
			const string __id = "mHandler.Landroid/os/Handler;";
			try {
				// Ownership of the field-read reference moves to the returned wrapper.
				return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		// Replacing this Handler does not move work already posted to the old Handler.
		set {
			const string __id = "mHandler.Landroid/os/Handler;";
			IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				// Deleted in finally so that an exception from SetValue does not leak the local
				// reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/field[@name='mNextScanCycleStartTime']"
	[global::Android.Runtime.Register ("mNextScanCycleStartTime")]
	protected long MNextScanCycleStartTime {
		// Holds a long time value exactly as the Java code stores it; no conversion is applied in
		// either direction.
		get {
			const string __id = "mNextScanCycleStartTime.J";
			try {
				// Read fresh on every access, so two reads may differ if Java updates the field
				// between them.
				long __rm = _members.InstanceFields.GetInt64Value (__id, this);
				return __rm;
			} finally {
			}
		}
		// Writes the long straight into the Java field without any check against the current time.
		set {
			const string __id = "mNextScanCycleStartTime.J";
			try {
				 _members.InstanceFields.SetValue (__id, this, value);
			} finally {
			}
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/field[@name='mRestartNeeded']"
	[global::Android.Runtime.Register ("mRestartNeeded")]
	protected bool MRestartNeeded {
		// A boolean field read fresh from Java on every access.
		get {
			const string __id = "mRestartNeeded.Z";
			try {
				// The Z suffix in the id must stay in step with the Java field's type, or the
				// lookup fails.
				bool __rm = _members.InstanceFields.GetBooleanValue (__id, this);
				return __rm;
			} finally {
			}
		}
		// Setting the flag changes only the field; nothing else is triggered on the Java side by
		// this write.
		set {
			const string __id = "mRestartNeeded.Z";
			try {
				 _members.InstanceFields.SetValue (__id, this, value);
			} finally {
			}
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/field[@name='mScanHandler']"
	[global::Android.Runtime.Register ("mScanHandler")]
	protected global::Android.OS.Handler MScanHandler {
		// Holds a second Handler, stored separately from MHandler; the two fields can refer to
		// different objects.
		get {
			const string __id = "mScanHandler.Landroid/os/Handler;";
			try {
				// A null field yields null here, because GetObject returns null for a zero handle.
				return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		// Same three-step store as MHandler: create a local reference, store it, then release it.
		set {
			const string __id = "mScanHandler.Landroid/os/Handler;";
			IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				// Frees the temporary reference; the Java field still holds the Handler.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/field[@name='mScanningPaused']"
	[global::Android.Runtime.Register ("mScanningPaused")]
	protected bool MScanningPaused {
		// Reads the Java boolean on each access; nothing is cached on the managed side.
		get {
			const string __id = "mScanningPaused.Z";
			try {
				// An id that does not match the Java field makes this call throw instead of
				// returning false.
				bool __rm = _members.InstanceFields.GetBooleanValue (__id, this);
				return __rm;
			} finally {
			}
		}
		// The write goes directly into the Java object, where Java code reading the field sees it.
		set {
			const string __id = "mScanningPaused.Z";
			try {
				 // Stores the value as a JNI boolean.
				 _members.InstanceFields.SetValue (__id, this, value);
			} finally {
			}
		}
	}

	/// <summary>
	/// Hides the inherited member of the same name so that class lookups for this type get this
	/// Java class's handle.
	/// </summary>
	internal new static nint class_ref {
		get {
			// The class reference is resolved from the Java class name that _members was built
			// with.
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Base-class machinery uses this table to find this class's field and method IDs; overriding
	/// it keeps those lookups on this Java class.
	/// </summary>
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Together with ThresholdType, this tells the runtime which Java class and managed type mark
	/// this binding's level in the class hierarchy.
	/// </summary>
	protected override nint ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// Reports the managed type registered in _members, which is CycledLeScanner itself and not the
	/// runtime subclass.
	/// </summary>
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Called by the runtime to wrap a Java object that already exists; transfer says whether this
	/// wrapper takes over the given reference.
	/// </summary>
	protected CycledLeScanner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/constructor[@name='CycledLeScanner' and count(parameter)=6 and parameter[1][@type='android.content.Context'] and parameter[2][@type='long'] and parameter[3][@type='long'] and parameter[4][@type='boolean'] and parameter[5][@type='org.altbeacon.beacon.service.scanner.CycledLeScanCallback'] and parameter[6][@type='org.altbeacon.bluetooth.BluetoothCrashResolver']]"
	[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;JJZLorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;Lorg/altbeacon/bluetooth/BluetoothCrashResolver;)V", "")]
	protected unsafe CycledLeScanner (global::Android.Content.Context context, long scanPeriod, long betweenScanPeriod, bool backgroundFlag, global::QuabeLia.BoundBeacon.Service.Scanner.ICycledLeScanCallback cycledLeScanCallback, global::QuabeLia.Bluetooth.BluetoothCrashResolver crashResolver) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Handle is already set when the Java side created the object first and the runtime is now
		// building its managed peer; returning here avoids making a second Java instance.
		if (Handle != IntPtr.Zero)
			return;

		try {
			// Six slots in the same order as the JNI signature; adding or reordering parameters
			// requires both this array and the signature string to change together.
			JniArgumentValue* __args = stackalloc JniArgumentValue [6];
			// A null argument becomes a zero handle, which Java receives as null.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (scanPeriod);
			__args [2] = new JniArgumentValue (betweenScanPeriod);
			// Primitives are passed by value; only the three object arguments need handles and
			// KeepAlive.
			__args [3] = new JniArgumentValue (backgroundFlag);
			__args [4] = new JniArgumentValue ((cycledLeScanCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cycledLeScanCallback).Handle);
			__args [5] = new JniArgumentValue ((crashResolver == null) ? IntPtr.Zero : ((global::Java.Lang.Object) crashResolver).Handle);
			// Passing GetType() makes a managed subclass get an instance of its own Java wrapper
			// class, since the abstract Java class itself cannot be instantiated.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;JJZLorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;Lorg/altbeacon/bluetooth/BluetoothCrashResolver;)V", this.GetType (), __args);
			// The handle is bound before the Java constructor runs, so Java calls made during
			// construction can already find this managed peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the new instance with the same arguments;
			// StartCreateInstance and SetHandle must come first.
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;JJZLorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;Lorg/altbeacon/bluetooth/BluetoothCrashResolver;)V", this, __args);
		} finally {
			// Keeps the argument wrappers alive until the JNI calls have returned, so their
			// handles stay valid for the whole time Java is using them.
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (cycledLeScanCallback);
			global::System.GC.KeepAlive (crashResolver);
		}
	}

	/// <summary>
	/// Cached once per process; the handler delegate is created on first request and reused
	/// afterwards.
	/// </summary>
	static Delegate? cb_getBluetoothAdapter;
#pragma warning disable 0169
	/// <summary>
	/// Named in the Register attribute of BluetoothAdapter; the runtime asks for it when it
	/// registers native methods for a managed subclass.
	/// </summary>
	static Delegate GetGetBluetoothAdapterHandler ()
	{
		// The lazy creation takes no lock, so two threads may each build a delegate; both are
		// equivalent and one of them is kept.
		if (cb_getBluetoothAdapter == null)
			cb_getBluetoothAdapter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBluetoothAdapter);
		return cb_getBluetoothAdapter;
	}

	/// <summary>
	/// Entry point when Java calls getBluetoothAdapter on an object whose class was registered from
	/// managed code.
	/// </summary>
	static IntPtr n_GetBluetoothAdapter (IntPtr jnienv, IntPtr native__this)
	{
		// DoNotTransfer is used because the reference belongs to the JNI call frame and must not
		// be released by the wrapper.
		var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Returns a new local reference, or zero for null, which Java receives as its return
		// value.
		return global::Android.Runtime.JNIEnv.ToLocalJniHandle ( __this.BluetoothAdapter);
	}
#pragma warning restore 0169

	/// <summary>
	/// The getter calls the Java method virtually, so a Java subclass's override is used when the
	/// object is of such a class.
	/// </summary>
	protected virtual unsafe global::Android.Bluetooth.BluetoothAdapter BluetoothAdapter {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='getBluetoothAdapter' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getBluetoothAdapter", "()Landroid/bluetooth/BluetoothAdapter;", "GetGetBluetoothAdapterHandler")]
		get {
			const string __id = "getBluetoothAdapter.()Landroid/bluetooth/BluetoothAdapter;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// A null result from Java comes back as null here despite the non-nullable type.
				return global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothAdapter> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}
	}

	/// <summary>
	/// One delegate per JNI method: the getter and setter of DistinctPacketsDetectedPerScan each
	/// have their own callback.
	/// </summary>
	static Delegate? cb_getDistinctPacketsDetectedPerScan;
#pragma warning disable 0169
	static Delegate GetGetDistinctPacketsDetectedPerScanHandler ()
	{
		if (cb_getDistinctPacketsDetectedPerScan == null)
			cb_getDistinctPacketsDetectedPerScan = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetDistinctPacketsDetectedPerScan);
		return cb_getDistinctPacketsDetectedPerScan;
	}

	/// <summary>
	/// The _JniMarshal_PP_Z shape means the method takes no arguments beyond env and this, and
	/// returns a JNI boolean.
	/// </summary>
	static bool n_GetDistinctPacketsDetectedPerScan (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Goes through the managed property, so a managed override of the getter is what Java
		// sees.
		return __this.DistinctPacketsDetectedPerScan;
	}
#pragma warning restore 0169

	/// <summary>
	/// The _Z suffix marks the one boolean parameter of the Java setter.
	/// </summary>
	static Delegate? cb_setDistinctPacketsDetectedPerScan_Z;
#pragma warning disable 0169
	static Delegate GetSetDistinctPacketsDetectedPerScan_ZHandler ()
	{
		if (cb_setDistinctPacketsDetectedPerScan_Z == null)
			cb_setDistinctPacketsDetectedPerScan_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetDistinctPacketsDetectedPerScan_Z);
		return cb_setDistinctPacketsDetectedPerScan_Z;
	}

	/// <summary>
	/// A Java call to setDistinctPacketsDetectedPerScan lands here and is forwarded to the managed
	/// property setter.
	/// </summary>
	static void n_SetDistinctPacketsDetectedPerScan_Z (IntPtr jnienv, IntPtr native__this, bool detected)
	{
		var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.DistinctPacketsDetectedPerScan = detected;
	}
#pragma warning restore 0169

	/// <summary>
	/// Getter and setter are each registered against their own Java method, so each can be
	/// overridden on its own and Java still reaches the override.
	/// </summary>
	public virtual unsafe bool DistinctPacketsDetectedPerScan {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='getDistinctPacketsDetectedPerScan' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getDistinctPacketsDetectedPerScan", "()Z", "GetGetDistinctPacketsDetectedPerScanHandler")]
		get {
			const string __id = "getDistinctPacketsDetectedPerScan.()Z";
			try {
				// When the runtime type is a managed subclass, the call goes non-virtually to the
				// Java implementation, so an override that calls base reaches Java code rather
				// than re-entering itself.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='setDistinctPacketsDetectedPerScan' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setDistinctPacketsDetectedPerScan", "(Z)V", "GetSetDistinctPacketsDetectedPerScan_ZHandler")]
		set {
			const string __id = "setDistinctPacketsDetectedPerScan.(Z)V";
			try {
				// A single-slot argument array for the boolean value.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
	}

	/// <summary>
	/// Same lazy-creation pattern as the other handler caches.
	/// </summary>
	static Delegate? cb_getWakeUpOperation;
#pragma warning disable 0169
	static Delegate GetGetWakeUpOperationHandler ()
	{
		if (cb_getWakeUpOperation == null)
			cb_getWakeUpOperation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWakeUpOperation);
		return cb_getWakeUpOperation;
	}

	/// <summary>
	/// Wraps this with DoNotTransfer and hands Java a fresh local reference to the PendingIntent,
	/// or zero for null.
	/// </summary>
	static IntPtr n_GetWakeUpOperation (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return global::Android.Runtime.JNIEnv.ToLocalJniHandle ( __this.WakeUpOperation);
	}
#pragma warning restore 0169

	/// <summary>
	/// Protected and virtual: subclasses can supply their own PendingIntent, and Java reaches that
	/// override through the callback above.
	/// </summary>
	protected virtual unsafe global::Android.App.PendingIntent WakeUpOperation {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='getWakeUpOperation' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getWakeUpOperation", "()Landroid/app/PendingIntent;", "GetGetWakeUpOperationHandler")]
		get {
			const string __id = "getWakeUpOperation.()Landroid/app/PendingIntent;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned reference is owned by the wrapper from here on.
				return global::Java.Lang.Object.GetObject<global::Android.App.PendingIntent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}
	}

	/// <summary>
	/// Delegate cached across all instances; it holds no per-object state.
	/// </summary>
	static Delegate? cb_cancelAlarmOnUserSwitch;
#pragma warning disable 0169
	static Delegate GetCancelAlarmOnUserSwitchHandler ()
	{
		if (cb_cancelAlarmOnUserSwitch == null)
			cb_cancelAlarmOnUserSwitch = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelAlarmOnUserSwitch);
		return cb_cancelAlarmOnUserSwitch;
	}

	/// <summary>
	/// Forwards the Java call to the managed method; the method takes no arguments and returns
	/// nothing.
	/// </summary>
	static void n_CancelAlarmOnUserSwitch (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.CancelAlarmOnUserSwitch ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='cancelAlarmOnUserSwitch' and count(parameter)=0]"
	[global::Android.Runtime.Register ("cancelAlarmOnUserSwitch", "()V", "GetCancelAlarmOnUserSwitchHandler")]
	protected virtual unsafe void CancelAlarmOnUserSwitch ()
	{
		// The id carries the signature ()V, meaning no arguments and a void return.
		const string __id = "cancelAlarmOnUserSwitch.()V";
		try {
			// A null argument pointer is passed because the method takes no parameters.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	/// <summary>
	/// Cache for the cancelWakeUpAlarm callback delegate.
	/// </summary>
	static Delegate? cb_cancelWakeUpAlarm;
#pragma warning disable 0169
	static Delegate GetCancelWakeUpAlarmHandler ()
	{
		if (cb_cancelWakeUpAlarm == null)
			cb_cancelWakeUpAlarm = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelWakeUpAlarm);
		return cb_cancelWakeUpAlarm;
	}

	/// <summary>
	/// Routes a Java call into the managed CancelWakeUpAlarm, which a subclass may override.
	/// </summary>
	static void n_CancelWakeUpAlarm (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.CancelWakeUpAlarm ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='cancelWakeUpAlarm' and count(parameter)=0]"
	[global::Android.Runtime.Register ("cancelWakeUpAlarm", "()V", "GetCancelWakeUpAlarmHandler")]
	protected virtual unsafe void CancelWakeUpAlarm ()
	{
		// The id must match the Java method name and signature exactly for the method ID lookup to
		// succeed.
		const string __id = "cancelWakeUpAlarm.()V";
		try {
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	/// <summary>
	/// Cache for the cleanupCancelAlarmOnUserSwitch callback delegate.
	/// </summary>
	static Delegate? cb_cleanupCancelAlarmOnUserSwitch;
#pragma warning disable 0169
	static Delegate GetCleanupCancelAlarmOnUserSwitchHandler ()
	{
		if (cb_cleanupCancelAlarmOnUserSwitch == null)
			cb_cleanupCancelAlarmOnUserSwitch = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CleanupCancelAlarmOnUserSwitch);
		return cb_cleanupCancelAlarmOnUserSwitch;
	}

	/// <summary>
	/// Java reaches a managed override of CleanupCancelAlarmOnUserSwitch through this method.
	/// </summary>
	static void n_CleanupCancelAlarmOnUserSwitch (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.CleanupCancelAlarmOnUserSwitch ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='cleanupCancelAlarmOnUserSwitch' and count(parameter)=0]"
	[global::Android.Runtime.Register ("cleanupCancelAlarmOnUserSwitch", "()V", "GetCleanupCancelAlarmOnUserSwitchHandler")]
	protected virtual unsafe void CleanupCancelAlarmOnUserSwitch ()
	{
		// Invoked with no arguments; any exception thrown on the Java side surfaces here as a
		// managed exception.
		const string __id = "cleanupCancelAlarmOnUserSwitch.()V";
		try {
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='createScanner' and count(parameter)=6 and parameter[1][@type='android.content.Context'] and parameter[2][@type='long'] and parameter[3][@type='long'] and parameter[4][@type='boolean'] and parameter[5][@type='org.altbeacon.beacon.service.scanner.CycledLeScanCallback'] and parameter[6][@type='org.altbeacon.bluetooth.BluetoothCrashResolver']]"
	[global::Android.Runtime.Register ("createScanner", "(Landroid/content/Context;JJZLorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;Lorg/altbeacon/bluetooth/BluetoothCrashResolver;)Lorg/altbeacon/beacon/service/scanner/CycledLeScanner;", "")]
	public static unsafe global::QuabeLia.BoundBeacon.Service.Scanner.CycledLeScanner CreateScanner (global::Android.Content.Context? context, long scanPeriod, long betweenScanPeriod, bool backgroundFlag, global::QuabeLia.BoundBeacon.Service.Scanner.ICycledLeScanCallback? cycledLeScanCallback, global::QuabeLia.Bluetooth.BluetoothCrashResolver? crashResolver)
	{
		// Unlike the constructor, this asks Java to create and return the instance, so the Java
		// method decides the concrete class and the result is only wrapped here.
		try {
			// Arguments follow the same order and null-to-zero mapping as the creating
			// constructor.
			JniArgumentValue* __args = stackalloc JniArgumentValue [6];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (scanPeriod);
			__args [2] = new JniArgumentValue (betweenScanPeriod);
			__args [3] = new JniArgumentValue (backgroundFlag);
			__args [4] = new JniArgumentValue ((cycledLeScanCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cycledLeScanCallback).Handle);
			__args [5] = new JniArgumentValue ((crashResolver == null) ? IntPtr.Zero : ((global::Java.Lang.Object) crashResolver).Handle);
			// Static call on the Java class; no instance or virtual dispatch is involved.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("createScanner.(Landroid/content/Context;JJZLorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;Lorg/altbeacon/bluetooth/BluetoothCrashResolver;)Lorg/altbeacon/beacon/service/scanner/CycledLeScanner;", __args);
			// The returned local reference passes to the wrapper; a null result becomes null
			// despite the non-nullable type.
			return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.Scanner.CycledLeScanner> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			// Keeps the passed wrappers reachable until the static call has returned.
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (cycledLeScanCallback);
			global::System.GC.KeepAlive (crashResolver);
		}
	}

	/// <summary>
	/// The four abstract members (DeferScanIfNeeded, FinishScan, StartScan, StopScan) have only
	/// these callbacks and no Java-invoking bodies; Java reaches the subclass's implementation
	/// through them.
	/// </summary>
	static Delegate? cb_deferScanIfNeeded;
#pragma warning disable 0169
	static Delegate GetDeferScanIfNeededHandler ()
	{
		if (cb_deferScanIfNeeded == null)
			cb_deferScanIfNeeded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_DeferScanIfNeeded);
		return cb_deferScanIfNeeded;
	}

	/// <summary>
	/// The boolean result of the managed override is returned to Java unchanged.
	/// </summary>
	static bool n_DeferScanIfNeeded (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.DeferScanIfNeeded ();
	}
#pragma warning restore 0169

	/// <summary>
	/// Cache for the destroy callback delegate.
	/// </summary>
	static Delegate? cb_destroy;
#pragma warning disable 0169
	static Delegate GetDestroyHandler ()
	{
		if (cb_destroy == null)
			cb_destroy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Destroy);
		return cb_destroy;
	}

	/// <summary>
	/// Lets a managed override of Destroy run when Java code calls destroy.
	/// </summary>
	static void n_Destroy (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.Destroy ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='destroy' and count(parameter)=0]"
	[global::Android.Runtime.Register ("destroy", "()V", "GetDestroyHandler")]
	public virtual unsafe void Destroy ()
	{
		// Destroy only forwards to Java; it does not dispose of this managed wrapper or its
		// handle.
		const string __id = "destroy.()V";
		try {
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	/// <summary>
	/// Abstract-method callback: Java calls to finishScan land in the subclass's FinishScan.
	/// </summary>
	static Delegate? cb_finishScan;
#pragma warning disable 0169
	static Delegate GetFinishScanHandler ()
	{
		if (cb_finishScan == null)
			cb_finishScan = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_FinishScan);
		return cb_finishScan;
	}

	/// <summary>
	/// Wraps this without taking ownership, then calls the abstract method, which must be
	/// implemented by any concrete subclass.
	/// </summary>
	static void n_FinishScan (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.FinishScan ();
	}
#pragma warning restore 0169

	/// <summary>
	/// The callback name carries the mangled Java parameter type, a boxed java.lang.Boolean.
	/// </summary>
	static Delegate? cb_scanLeDevice_Ljava_lang_Boolean_;
#pragma warning disable 0169
	static Delegate GetScanLeDevice_Ljava_lang_Boolean_Handler ()
	{
		if (cb_scanLeDevice_Ljava_lang_Boolean_ == null)
			cb_scanLeDevice_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ScanLeDevice_Ljava_lang_Boolean_);
		return cb_scanLeDevice_Ljava_lang_Boolean_;
	}

	/// <summary>
	/// native_enable is a boxed Boolean, so it can be null as well as true or false.
	/// </summary>
	static void n_ScanLeDevice_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_enable)
	{
		var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// DoNotTransfer because the argument reference belongs to the JNI frame; a zero handle
		// gives null here.
		var enable = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_enable, JniHandleOwnership.DoNotTransfer);
		__this.ScanLeDevice (enable);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='scanLeDevice' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
	[global::Android.Runtime.Register ("scanLeDevice", "(Ljava/lang/Boolean;)V", "GetScanLeDevice_Ljava_lang_Boolean_Handler")]
	protected virtual unsafe void ScanLeDevice (global::Java.Lang.Boolean? enable)
	{
		// The parameter is an object, so the signature uses L…; rather than Z.
		const string __id = "scanLeDevice.(Ljava/lang/Boolean;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Null is passed to Java as a null Boolean, which is a separate case from false.
			__args [0] = new JniArgumentValue ((enable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) enable).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Keeps the boxed Boolean alive until Java has used its handle.
			global::System.GC.KeepAlive (enable);
		}
	}

	/// <summary>
	/// Cache for the scheduleScanCycleStop callback delegate.
	/// </summary>
	static Delegate? cb_scheduleScanCycleStop;
#pragma warning disable 0169
	static Delegate GetScheduleScanCycleStopHandler ()
	{
		if (cb_scheduleScanCycleStop == null)
			cb_scheduleScanCycleStop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ScheduleScanCycleStop);
		return cb_scheduleScanCycleStop;
	}

	/// <summary>
	/// Java's call to scheduleScanCycleStop reaches the managed method, which may be overridden.
	/// </summary>
	static void n_ScheduleScanCycleStop (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.ScheduleScanCycleStop ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='scheduleScanCycleStop' and count(parameter)=0]"
	[global::Android.Runtime.Register ("scheduleScanCycleStop", "()V", "GetScheduleScanCycleStopHandler")]
	protected virtual unsafe void ScheduleScanCycleStop ()
	{
		// No arguments and no result; this call only forwards to the Java method.
		const string __id = "scheduleScanCycleStop.()V";
		try {
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	/// <summary>
	/// Cache for the callback that takes one boolean argument.
	/// </summary>
	static Delegate? cb_setLongScanForcingEnabled_Z;
#pragma warning disable 0169
	static Delegate GetSetLongScanForcingEnabled_ZHandler ()
	{
		if (cb_setLongScanForcingEnabled_Z == null)
			cb_setLongScanForcingEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetLongScanForcingEnabled_Z);
		return cb_setLongScanForcingEnabled_Z;
	}

	/// <summary>
	/// The JNI boolean arrives already as a managed bool and is passed through unchanged.
	/// </summary>
	static void n_SetLongScanForcingEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
	{
		var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.SetLongScanForcingEnabled (enabled);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='setLongScanForcingEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
	[global::Android.Runtime.Register ("setLongScanForcingEnabled", "(Z)V", "GetSetLongScanForcingEnabled_ZHandler")]
	public virtual unsafe void SetLongScanForcingEnabled (bool enabled)
	{
		// Public and virtual, so subclasses may override it, and Java calls reach that override
		// through the callback.
		const string __id = "setLongScanForcingEnabled.(Z)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The single boolean argument is passed by value.
			__args [0] = new JniArgumentValue (enabled);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
		}
	}

	/// <summary>
	/// The JJZ suffix matches the Java parameter list: long, long, boolean.
	/// </summary>
	static Delegate? cb_setScanPeriods_JJZ;
#pragma warning disable 0169
	static Delegate GetSetScanPeriods_JJZHandler ()
	{
		if (cb_setScanPeriods_JJZ == null)
			cb_setScanPeriods_JJZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJJZ_V) n_SetScanPeriods_JJZ);
		return cb_setScanPeriods_JJZ;
	}

	/// <summary>
	/// The three arguments are forwarded in the same order they arrive from Java.
	/// </summary>
	static void n_SetScanPeriods_JJZ (IntPtr jnienv, IntPtr native__this, long scanPeriod, long betweenScanPeriod, bool backgroundFlag)
	{
		var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.SetScanPeriods (scanPeriod, betweenScanPeriod, backgroundFlag);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='setScanPeriods' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='boolean']]"
	[global::Android.Runtime.Register ("setScanPeriods", "(JJZ)V", "GetSetScanPeriods_JJZHandler")]
	public virtual unsafe void SetScanPeriods (long scanPeriod, long betweenScanPeriod, bool backgroundFlag)
	{
		// The id's signature (JJZ)V must match the Java declaration for the method ID to resolve.
		const string __id = "setScanPeriods.(JJZ)V";
		try {
			// Slot order follows the signature: scanPeriod, then betweenScanPeriod, then
			// backgroundFlag.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (scanPeriod);
			__args [1] = new JniArgumentValue (betweenScanPeriod);
			__args [2] = new JniArgumentValue (backgroundFlag);
			// Values are passed without validation, so Java receives whatever longs are given,
			// including zero or negative ones.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
		}
	}

	/// <summary>
	/// Cache for the setWakeUpAlarm callback delegate.
	/// </summary>
	static Delegate? cb_setWakeUpAlarm;
#pragma warning disable 0169
	static Delegate GetSetWakeUpAlarmHandler ()
	{
		if (cb_setWakeUpAlarm == null)
			cb_setWakeUpAlarm = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetWakeUpAlarm);
		return cb_setWakeUpAlarm;
	}

	/// <summary>
	/// Forwards Java's setWakeUpAlarm to the managed method.
	/// </summary>
	static void n_SetWakeUpAlarm (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.SetWakeUpAlarm ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='setWakeUpAlarm' and count(parameter)=0]"
	[global::Android.Runtime.Register ("setWakeUpAlarm", "()V", "GetSetWakeUpAlarmHandler")]
	protected virtual unsafe void SetWakeUpAlarm ()
	{
		// Only invokes the Java method; any alarm or PendingIntent handling happens on the Java
		// side.
		const string __id = "setWakeUpAlarm.()V";
		try {
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	/// <summary>
	/// Cache for the start callback delegate.
	/// </summary>
	static Delegate? cb_start;
#pragma warning disable 0169
	static Delegate GetStartHandler ()
	{
		if (cb_start == null)
			cb_start = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Start);
		return cb_start;
	}

	/// <summary>
	/// Java calls to start reach a managed override of Start through this method.
	/// </summary>
	static void n_Start (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.Start ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='start' and count(parameter)=0]"
	[global::Android.Runtime.Register ("start", "()V", "GetStartHandler")]
	public virtual unsafe void Start ()
	{
		// For a plain peer the call is virtual on the Java object; for a managed subclass it goes
		// non-virtually to the Java implementation.
		const string __id = "start.()V";
		try {
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	/// <summary>
	/// Abstract-method callback for StartScan; there is no Java-invoking body for it in this class.
	/// </summary>
	static Delegate? cb_startScan;
#pragma warning disable 0169
	static Delegate GetStartScanHandler ()
	{
		if (cb_startScan == null)
			cb_startScan = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartScan);
		return cb_startScan;
	}

	/// <summary>
	/// The subclass's StartScan runs on the thread that made the Java call.
	/// </summary>
	static void n_StartScan (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.StartScan ();
	}
#pragma warning restore 0169

	/// <summary>
	/// Cache for the stop callback delegate.
	/// </summary>
	static Delegate? cb_stop;
#pragma warning disable 0169
	static Delegate GetStopHandler ()
	{
		if (cb_stop == null)
			cb_stop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Stop);
		return cb_stop;
	}

	/// <summary>
	/// Routes Java's stop call into the managed Stop.
	/// </summary>
	static void n_Stop (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.Stop ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='stop' and count(parameter)=0]"
	[global::Android.Runtime.Register ("stop", "()V", "GetStopHandler")]
	public virtual unsafe void Stop ()
	{
		// Start and Stop are separate Java methods; calling one does not call the other.
		const string __id = "stop.()V";
		try {
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	/// <summary>
	/// Abstract-method callback for StopScan.
	/// </summary>
	static Delegate? cb_stopScan;
#pragma warning disable 0169
	static Delegate GetStopScanHandler ()
	{
		if (cb_stopScan == null)
			cb_stopScan = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopScan);
		return cb_stopScan;
	}

	/// <summary>
	/// Wraps this with DoNotTransfer and calls the subclass's StopScan.
	/// </summary>
	static void n_StopScan (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.StopScan ();
	}
#pragma warning restore 0169

	/// <summary>
	/// Every property and method above resolves its field or method ID through this one table,
	/// keyed by the Java class name and cached after the first lookup; the class name must match
	/// the Java class exactly.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/scanner/CycledLeScanner", typeof (CycledLeScanner));
}
