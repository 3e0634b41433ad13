using System;
using Android.Runtime;
using Android.Bluetooth;

namespace QuabeLia.BoundBeacon.Service.Scanner {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/interface[@name='NonBeaconLeScanCallback']"
	[Register ("org/altbeacon/beacon/service/scanner/NonBeaconLeScanCallback", "", "QuabeLia.BoundBeacon.Service.Scanner.INonBeaconLeScanCallbackInvoker")]
	public interface INonBeaconLeScanCallback : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {


		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/interface[@name='NonBeaconLeScanCallback']/method[@name='onNonBeaconLeScan' and count(parameter)=3 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register ("onNonBeaconLeScan", "(Landroid/bluetooth/BluetoothDevice;I[B)V", "GetOnNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBHandler:QuabeLia.BoundBeacon.Service.Scanner.INonBeaconLeScanCallbackInvoker, AndroidAltBeaconLibrary")]
		void OnNonBeaconLeScan (global::Android.Bluetooth.BluetoothDevice p0, int p1, byte[] p2);

	}
}
