using System;
using Android.Runtime;
using Android.Bluetooth;

namespace QuabeLia.BoundBeacon.Service.Scanner {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/interface[@name='CycledLeScanCallback']"
	[Register ("org/altbeacon/beacon/service/scanner/CycledLeScanCallback", "", "QuabeLia.BoundBeacon.Service.Scanner.ICycledLeScanCallbackInvoker")]
	public interface ICycledLeScanCallback : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {


		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/interface[@name='CycledLeScanCallback']/method[@name='onCycleEnd' and count(parameter)=0]"
		[Register ("onCycleEnd", "()V", "GetOnCycleEndHandler:QuabeLia.BoundBeacon.Service.Scanner.ICycledLeScanCallbackInvoker, AndroidAltBeaconLibrary")]
		void OnCycleEnd ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/interface[@name='CycledLeScanCallback']/method[@name='onLeScan' and count(parameter)=4 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='long']]"
		[Register ("onLeScan", "(Landroid/bluetooth/BluetoothDevice;I[BJ)V", "GetOnLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBJHandler:QuabeLia.BoundBeacon.Service.Scanner.ICycledLeScanCallbackInvoker, AndroidAltBeaconLibrary")]
		void OnLeScan (global::Android.Bluetooth.BluetoothDevice p0, int p1, byte[] p2, long p3);

	}
}
