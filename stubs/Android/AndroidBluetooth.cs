// Stand-in for the Android platform (Mono.Android), written for this build: the android.bluetooth types the bindings use, as peers in the in-process registry of JavaInterop.cs.
using System;
using Android.Runtime;

namespace Android.Bluetooth
{
    [Register("android/bluetooth/BluetoothAdapter", DoNotGenerateAcw = true)]
    public sealed class BluetoothAdapter : Java.Lang.Object
    {
        internal BluetoothAdapter(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("android/bluetooth/BluetoothDevice", DoNotGenerateAcw = true)]
    public sealed class BluetoothDevice : Java.Lang.Object
    {
        internal BluetoothDevice(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

namespace Android.Bluetooth.LE
{
    [Register("android/bluetooth/le/ScanFilter", DoNotGenerateAcw = true)]
    public sealed class ScanFilter : Java.Lang.Object
    {
        internal ScanFilter(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("android/bluetooth/le/ScanResult", DoNotGenerateAcw = true)]
    public sealed class ScanResult : Java.Lang.Object
    {
        internal ScanResult(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}
