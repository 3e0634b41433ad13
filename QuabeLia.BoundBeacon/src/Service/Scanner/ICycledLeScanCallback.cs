/*
 * Declares two callbacks that Java scanning code can call. OnLeScan takes a Bluetooth device, an
 * int, a byte array and a long, and OnCycleEnd takes nothing. The invoker class lets .NET call a
 * Java object that implements the interface. It checks at construction that the handle really
 * implements it, keeps a global reference to the object's class, and looks up each method ID on
 * first use. The static Get…Handler and n_ pairs go the other way, turning Java calls into calls
 * on a managed implementation.
 */
using System;
using Android.Runtime;

namespace QuabeLia.BoundBeacon.Service.Scanner {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/interface[@name='CycledLeScanCallback']"
	[Register ("org/altbeacon/beacon/service/scanner/CycledLeScanCallback", "", "QuabeLia.BoundBeacon.Service.Scanner.ICycledLeScanCallbackInvoker")]
	public partial interface ICycledLeScanCallback : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/interface[@name='CycledLeScanCallback']/method[@name='onCycleEnd' and count(parameter)=0]"
		[Register ("onCycleEnd", "()V", "GetOnCycleEndHandler:QuabeLia.BoundBeacon.Service.Scanner.ICycledLeScanCallbackInvoker, AndroidAltBeaconLibrary")]
		void OnCycleEnd ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/interface[@name='CycledLeScanCallback']/method[@name='onLeScan' and count(parameter)=4 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='long']]"
		[Register ("onLeScan", "(Landroid/bluetooth/BluetoothDevice;I[BJ)V", "GetOnLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBJHandler:QuabeLia.BoundBeacon.Service.Scanner.ICycledLeScanCallbackInvoker, AndroidAltBeaconLibrary")]
		void OnLeScan (global::Android.Bluetooth.BluetoothDevice p0, int p1, byte[] p2, long p3);

	}

	/// <summary>
	/// Concrete managed type used to wrap a Java object known only as this interface. The
	/// interface's Register attribute points the runtime to this class.
	/// </summary>
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/scanner/CycledLeScanCallback", DoNotGenerateAcw=true)]
	internal class ICycledLeScanCallbackInvoker : global::Java.Lang.Object, ICycledLeScanCallback {

		/// <summary>
		/// Member table for the interface itself. java_class_ref comes from it, and Validate checks
		/// handles against that reference.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/scanner/CycledLeScanCallback", typeof (ICycledLeScanCallbackInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the object's actual Java class, not the interface, so the base machinery and the
		/// method-ID lookups below use the implementing class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's Java class. It is created in the constructor
		/// and released in Dispose, and it stays zero once disposed.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Converts a raw handle to the interface through the runtime's object lookup, which may
		/// return an existing wrapper instead of a new invoker.
		/// </summary>
		public static ICycledLeScanCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.Scanner.ICycledLeScanCallback> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor argument list, so a handle whose Java object does not
		/// implement the interface is rejected with InvalidCastException before any wrapper state
		/// is set up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance (handle), "org.altbeacon.beacon.service.scanner.CycledLeScanCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the class reference once, then zeroes it so a repeated Dispose does not free
			// it again. After that the base class releases the object handle.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICycledLeScanCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only within the current JNI
			// frame. Promoting it to a global reference lets class_ref outlive this call, and the
			// local reference is deleted right away.
			var local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Method ID cached per instance. Zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_onCycleEnd;
		private static Delegate cb_onCycleEnd;
#pragma warning disable 0169
		/// <summary>
		/// The OnCycleEnd Register attribute names this handler by type and assembly. It returns a
		/// lazily created delegate shared by all instances.
		/// </summary>
		static Delegate GetOnCycleEndHandler ()
		{
			if (cb_onCycleEnd == null)
				cb_onCycleEnd = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCycleEnd);
			return cb_onCycleEnd;
		}

		/// <summary>
		/// Runs when Java calls onCycleEnd on a managed implementation. It finds that
		/// implementation from native__this without taking ownership.
		/// </summary>
		static void n_OnCycleEnd (IntPtr jnienv, IntPtr native__this)
		{
			QuabeLia.BoundBeacon.Service.Scanner.ICycledLeScanCallback __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.Scanner.ICycledLeScanCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnCycleEnd ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cached method ID for onLeScan, looked up on first call.
		/// </summary>
		IntPtr id_onLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBJ;
		private static Delegate cb_onLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBJ;
#pragma warning disable 0169
		static Delegate GetOnLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBJHandler ()
		{
			if (cb_onLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBJ == null)
				cb_onLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLILJ_V) n_OnLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBJ);
			return cb_onLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBJ;
		}

		/// <summary>
		/// Java-to-managed path for onLeScan. The device is wrapped and the Java byte array is
		/// copied into a managed array before the implementation is called.
		/// </summary>
		static void n_OnLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2, long p3)
		{
			QuabeLia.BoundBeacon.Service.Scanner.ICycledLeScanCallback __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.Scanner.ICycledLeScanCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Bluetooth.BluetoothDevice p0 = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnLeScan (p0, p1, p2, p3);
			// Copies the managed array back to Java so changes made by the implementation reach
			// the Java caller. A null array is skipped.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
		}
#pragma warning restore 0169

		public void OnCycleEnd ()
		{
			// Looks the ID up against the object's own class on the first call only. Later calls
			// reuse it.
			if (id_onCycleEnd == IntPtr.Zero)
				id_onCycleEnd = JNIEnv.GetMethodID (class_ref, "onCycleEnd", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onCycleEnd);
		}

		public unsafe void OnLeScan (global::Android.Bluetooth.BluetoothDevice p0, int p1, byte[] p2, long p3)
		{
			// Looks the method ID up once, on first use, using the full JNI signature so the right
			// overload is found.
			if (id_onLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBJ == IntPtr.Zero)
				id_onLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBJ = JNIEnv.GetMethodID (class_ref, "onLeScan", "(Landroid/bluetooth/BluetoothDevice;I[BJ)V");
			// The managed array is copied into a new Java array for the call and copied back
			// afterwards, so changes the Java implementation makes appear in p2.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [4];
			// A null device is passed to Java as a null reference.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			JNIEnv.CallVoidMethod (Handle, id_onLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBJ, __args);
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

	}
}
