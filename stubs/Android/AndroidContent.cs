// Stand-in for the Android platform (Mono.Android), written for this build: the android.content types the bindings use, as peers in the in-process registry of JavaInterop.cs.
using System;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
    internal sealed class ContextInvoker : Context
    {
        public ContextInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("android/content/ComponentName", DoNotGenerateAcw = true)]
    public sealed class ComponentName : Java.Lang.Object
    {
        /// <summary>
        /// The stub offers only this internal handle constructor; Mono.Android's ComponentName also
        /// has public constructors, such as one taking package and class names.
        /// </summary>
        internal ComponentName(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("android/content/BroadcastReceiver", DoNotGenerateAcw = true)]
    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        protected BroadcastReceiver() { }
        protected BroadcastReceiver(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        [Register("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "")]
        public abstract void OnReceive(Context context, Intent intent);
    }

    internal sealed class BroadcastReceiverInvoker : BroadcastReceiver
    {
        public BroadcastReceiverInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public override void OnReceive(Context context, Intent intent) => Java.Interop.JavaSide.Invoke("android/content/BroadcastReceiver", "onReceive.(Landroid/content/Context;Landroid/content/Intent;)V", this, true, new object[] { context, intent });
    }

    [Register("android/content/ServiceConnection", "", "")]
    public interface IServiceConnection : IJavaObject
    {
        [Register("onServiceConnected", "(Landroid/content/ComponentName;Landroid/os/IBinder;)V", "")]
        void OnServiceConnected(ComponentName name, IBinder service);
        [Register("onServiceDisconnected", "(Landroid/content/ComponentName;)V", "")]
        void OnServiceDisconnected(ComponentName name);
    }
}
