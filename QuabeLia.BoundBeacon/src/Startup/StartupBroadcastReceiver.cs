/*
 * Wraps the Java StartupBroadcastReceiver as a managed BroadcastReceiver. The public constructor
 * creates the Java object unless a peer handle is already attached. OnReceive passes a context and
 * intent on to the Java onReceive. The static n_ callback with its cached delegate lets a
 * broadcast delivered on the Java side reach an override in a managed subclass.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon.Startup
{
    [Register("org/altbeacon/beacon/startup/StartupBroadcastReceiver", DoNotGenerateAcw = true)]
    public class StartupBroadcastReceiver : global::Android.Content.BroadcastReceiver
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("org/altbeacon/beacon/startup/StartupBroadcastReceiver", typeof(StartupBroadcastReceiver));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            // Lookups use the fixed Java receiver class from _members, not each object's runtime
            // class.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java receiver with the given handle ownership instead of creating one.
        /// </summary>
        protected StartupBroadcastReceiver(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.startup']/class[@name='StartupBroadcastReceiver']/constructor[@name='StartupBroadcastReceiver' and count(parameter)=0]"
        [Register(".ctor", "()V", "")]
        public unsafe StartupBroadcastReceiver() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Creation is skipped when a Java peer is already attached, so one managed instance
            // never gets a second Java receiver.
            if (Handle != IntPtr.Zero)
                return;

            // There are no constructor arguments, so null is passed for the argument pointer in
            // both steps. The handle is set between them so the Java constructor already sees this
            // peer.
            var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        static Delegate? cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;

        static Delegate GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler()
        {
            // Created once, on first request, and reused.
            if (cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ == null)
                cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnReceive_Landroid_content_Context_Landroid_content_Intent_);

            return cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
        }

        static void n_OnReceive_Landroid_content_Context_Landroid_content_Intent_(IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_intent)
        {
            // The receiver, context and intent handles are all borrowed from the Java caller
            // (DoNotTransfer). The virtual OnReceive then runs, including any managed override.
            StartupBroadcastReceiver __this = Java.Lang.Object.GetObject<StartupBroadcastReceiver>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_context, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Intent? intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent>(native_intent, JniHandleOwnership.DoNotTransfer);
            __this.OnReceive(context, intent);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.startup']/class[@name='StartupBroadcastReceiver']/method[@name='onReceive' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.content.Intent']]"
        [Register("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler")]
        public override unsafe void OnReceive(global::Android.Content.Context? context, global::Android.Content.Intent? intent)
        {
            const string __id = "onReceive.(Landroid/content/Context;Landroid/content/Intent;)V";

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                // Arguments keep the Java parameter order, context then intent; a null one reaches
                // Java as null.
                __args[0] = new JniArgumentValue(((global::Java.Lang.Object)context)?.Handle ?? IntPtr.Zero);
                __args[1] = new JniArgumentValue(((global::Java.Lang.Object)intent)?.Handle ?? IntPtr.Zero);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps both wrappers alive until the Java onReceive call has returned.
                GC.KeepAlive(context);
                GC.KeepAlive(intent);
            }
        }

    }
}
