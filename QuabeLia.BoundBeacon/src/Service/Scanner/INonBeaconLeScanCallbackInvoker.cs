/*
 * Adapts a Java object that implements NonBeaconLeScanCallback so managed code can call it through
 * INonBeaconLeScanCallback. It also holds the static handler used when Java calls into a managed
 * implementation. Construction checks the handle's type, then keeps a global reference to the
 * object's concrete class. OnNonBeaconLeScan looks the Java method up on that class once and
 * reuses the ID. Byte arrays are copied across in both directions so the callee's changes reach
 * the caller, and Dispose releases the global class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon.Service.Scanner {
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/scanner/NonBeaconLeScanCallback", DoNotGenerateAcw=true)]
	internal class INonBeaconLeScanCallbackInvoker : global::Java.Lang.Object, INonBeaconLeScanCallback {

		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/scanner/NonBeaconLeScanCallback", typeof (INonBeaconLeScanCallbackInvoker));

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's own class, not the interface's. It is set in
		/// the constructor, used for method lookup and ThresholdClass, and zeroed once Dispose
		/// frees it.
		/// </summary>
		IntPtr class_ref;

		public static new INonBeaconLeScanCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.Scanner.INonBeaconLeScanCallback?> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base-constructor argument, so a handle whose object does not implement the
		/// interface is rejected before any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format (
					"Unable to convert instance of type '{0}' to type '{1}'.",
					global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle),
					"org.altbeacon.beacon.service.scanner.NonBeaconLeScanCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// This check stops a second Dispose from deleting the global reference twice; zeroing
			// the field afterwards is what makes the check hold.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public INonBeaconLeScanCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is promoted to a global reference and the local one is freed at once.
			IntPtr local_ref =  global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB;
#pragma warning disable 0169
		static Delegate GetOnNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBHandler ()
		{
			// Created on first request and cached in the static field, so every later request
			// returns the same delegate. CreateDelegate wraps the call so managed exceptions are
			// handled before control returns to Java.
			if (cb_onNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB == null)
				cb_onNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_OnNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB);
			return cb_onNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB;
		}

		static void n_OnNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			// Maps the Java receiver to its managed implementation and wraps the device. The Java
			// byte array is copied into a new managed array.
			global::QuabeLia.BoundBeacon.Service.Scanner.INonBeaconLeScanCallback __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.Scanner.INonBeaconLeScanCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Bluetooth.BluetoothDevice? p0 = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			byte[]? p2 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnNonBeaconLeScan (p0!, p1, p2!);
			// Copies the managed array back into the Java array so Java sees any bytes the callee
			// changed. For example, if the callee sets p2[0] to 0, Java's array then holds 0 at
			// index 0.
			if (p2 is not null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
		}
#pragma warning restore 0169

		IntPtr id_onNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB;
		public unsafe void OnNonBeaconLeScan (global::Android.Bluetooth.BluetoothDevice p0, int p1, byte[] p2)
		{
			// The method ID is resolved against the concrete class on the first call and reused
			// after that. It stays valid while class_ref holds the class.
			if (id_onNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB == IntPtr.Zero)
				id_onNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB = JNIEnv.GetMethodID (class_ref, "onNonBeaconLeScan", "(Landroid/bluetooth/BluetoothDevice;I[B)V");
			// p2 is copied into a new Java byte array, whose local reference must be freed after
			// the call.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB, __args);
			// Copies any bytes Java wrote into its array back into p2, then deletes the local
			// array reference. Both steps happen only when p2 is non-null.
			if (p2 is not null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}
	}
}
