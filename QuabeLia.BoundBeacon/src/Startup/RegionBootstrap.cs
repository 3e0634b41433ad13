/*
 * Exposes the Java RegionBootstrap class to managed code; the class ties a context or bootstrap
 * notifier to one or more beacon regions. Each of the four constructors turns its managed
 * arguments into JNI values and creates the Java object in steps: StartCreateInstance, then
 * SetHandle, then FinishCreateInstance. It keeps its managed arguments alive until the Java
 * constructor returns. AddRegion, RemoveRegion and Disable forward to the Java methods of the same
 * names through the shared peer members, while the static n_ callbacks and their cached delegates
 * let Java calls reach overrides in a managed subclass.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon.Startup
{
    [Register("org/altbeacon/beacon/startup/RegionBootstrap", DoNotGenerateAcw = true)]
    [Obsolete("This class is obsoleted in this android platform")]
    public class RegionBootstrap : global::Java.Lang.Object
    {
        [Register("TAG")]
        protected const string Tag = "AppStarter";

        /// <summary>
        /// Names the Java class; class_ref, ThresholdClass and every constructor and method call
        /// below resolve through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("org/altbeacon/beacon/startup/RegionBootstrap", typeof(RegionBootstrap));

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
            // Unlike the invoker types, lookups use the fixed Java RegionBootstrap class rather
            // than each object's runtime class.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object with the given handle ownership and creates nothing new.
        /// </summary>
        protected RegionBootstrap(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Landroid/content/Context;Lorg/altbeacon/beacon/MonitorNotifier;Ljava/util/List;)V", "")]
        public unsafe RegionBootstrap(Context? context, IMonitorNotifier? monitorNotifier, global::System.Collections.Generic.IList<global::QuabeLia.BoundBeacon.Region?>? regions) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java peer is already attached to this instance, so
            // creating another would give one managed object two Java objects.
            if (Handle != global::System.IntPtr.Zero)
                return;

            // The managed list is turned into a Java list local reference, which the finally block
            // deletes whether or not construction succeeds.
            IntPtr native_regions = global::Android.Runtime.JavaList<global::QuabeLia.BoundBeacon.Region>.ToLocalJniHandle(regions);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                // Because of the cast to Java.Lang.Object, a null argument becomes IntPtr.Zero
                // (Java null), while an argument not derived from Java.Lang.Object throws
                // InvalidCastException here.
                __args[0] = new JniArgumentValue(((global::Java.Lang.Object)context)?.Handle ?? IntPtr.Zero);
                __args[1] = new JniArgumentValue(((global::Java.Lang.Object)monitorNotifier)?.Handle ?? IntPtr.Zero);
                __args[2] = new JniArgumentValue(native_regions);
                // GetType() is passed so the runtime picks the Java class for the actual managed
                // type, which differs from RegionBootstrap when a subclass is being constructed.
                var __r = _members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;Lorg/altbeacon/beacon/MonitorNotifier;Ljava/util/List;)V", GetType(), __args);
                // The handle is attached before FinishCreateInstance runs the Java constructor, so
                // Java code that calls back into this object during construction finds its managed
                // peer.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Landroid/content/Context;Lorg/altbeacon/beacon/MonitorNotifier;Ljava/util/List;)V", this, __args);
            }
            finally
            {
                // Runs even if creation throws, so the temporary Java list is not left behind. The
                // KeepAlive calls stop the collector from finalizing the argument wrappers, and so
                // freeing their handles, while the JNI calls above still use them.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_regions);
                GC.KeepAlive(context);
                GC.KeepAlive(monitorNotifier);
                GC.KeepAlive(regions);
            }
        }

        [Register(".ctor", "(Landroid/content/Context;Lorg/altbeacon/beacon/MonitorNotifier;Lorg/altbeacon/beacon/Region;)V", "")]
        public unsafe RegionBootstrap(Context? context, IMonitorNotifier? monitorNotifier, global::QuabeLia.BoundBeacon.Region? region) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != global::System.IntPtr.Zero)
                return;

            // Same sequence as the list constructor with a single Region handle, so there is no
            // temporary local reference to delete.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(((global::Java.Lang.Object)context)?.Handle ?? IntPtr.Zero);
                __args[1] = new JniArgumentValue(((global::Java.Lang.Object)monitorNotifier)?.Handle ?? IntPtr.Zero);
                __args[2] = new JniArgumentValue(((global::Java.Lang.Object)region)?.Handle ?? IntPtr.Zero);
                var __r = _members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;Lorg/altbeacon/beacon/MonitorNotifier;Lorg/altbeacon/beacon/Region;)V", GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Landroid/content/Context;Lorg/altbeacon/beacon/MonitorNotifier;Lorg/altbeacon/beacon/Region;)V", this, __args);
            }
            finally
            {
                GC.KeepAlive(context);
                GC.KeepAlive(monitorNotifier);
                GC.KeepAlive(region);
            }
        }

        [Register(".ctor", "(Lorg/altbeacon/beacon/startup/BootstrapNotifier;Ljava/util/List;)V", "")]
        public unsafe RegionBootstrap(IBootstrapNotifier? application, global::System.Collections.Generic.IList<global::QuabeLia.BoundBeacon.Region?>? regions) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != global::System.IntPtr.Zero)
                return;

            // Two-argument form: one bootstrap notifier takes the place of the context and monitor
            // notifier pair.
            IntPtr native_regions = global::Android.Runtime.JavaList<global::QuabeLia.BoundBeacon.Region>.ToLocalJniHandle(regions);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(((global::Java.Lang.Object)application)?.Handle ?? IntPtr.Zero);
                __args[1] = new JniArgumentValue(native_regions);
                var __r = _members.InstanceMethods.StartCreateInstance("(Lorg/altbeacon/beacon/startup/BootstrapNotifier;Ljava/util/List;)V", GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Lorg/altbeacon/beacon/startup/BootstrapNotifier;Ljava/util/List;)V", this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_regions);
                GC.KeepAlive(application);
                GC.KeepAlive(regions);
            }
        }

        [Register(".ctor", "(Lorg/altbeacon/beacon/startup/BootstrapNotifier;Lorg/altbeacon/beacon/Region;)V", "")]
        public unsafe RegionBootstrap(IBootstrapNotifier? application, global::QuabeLia.BoundBeacon.Region? region) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != global::System.IntPtr.Zero)
                return;

            try
            {
                // Argument order follows the Java signature: notifier first, region second; either
                // may be null.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(((global::Java.Lang.Object)application)?.Handle ?? IntPtr.Zero);
                __args[1] = new JniArgumentValue(((global::Java.Lang.Object)region)?.Handle ?? IntPtr.Zero);
                var __r = _members.InstanceMethods.StartCreateInstance("(Lorg/altbeacon/beacon/startup/BootstrapNotifier;Lorg/altbeacon/beacon/Region;)V", GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Lorg/altbeacon/beacon/startup/BootstrapNotifier;Lorg/altbeacon/beacon/Region;)V", this, __args);
            }
            finally
            {
                GC.KeepAlive(application);
                GC.KeepAlive(region);
            }
        }

        static Delegate? cb_addRegion_Lorg_altbeacon_beacon_Region_;
        /// <summary>
        /// Created on first request and cached. The Register attribute on AddRegion names this
        /// method as its handler.
        /// </summary>
        static Delegate GetAddRegion_Lorg_altbeacon_beacon_Region_Handler()
        {
            if (cb_addRegion_Lorg_altbeacon_beacon_Region_ == null)
                cb_addRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_AddRegion_Lorg_altbeacon_beacon_Region_);

            return cb_addRegion_Lorg_altbeacon_beacon_Region_;
        }

        static void n_AddRegion_Lorg_altbeacon_beacon_Region_(IntPtr jnienv, IntPtr native__this, IntPtr native_region)
        {
            // Entry from Java: the Java this and region are resolved to managed objects without
            // taking over the caller's references. Then the virtual AddRegion runs, reaching a
            // managed override if there is one.
            RegionBootstrap __this = Java.Lang.Object.GetObject<RegionBootstrap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::QuabeLia.BoundBeacon.Region? region = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Region>(native_region, JniHandleOwnership.DoNotTransfer);
            __this.AddRegion(region);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.startup']/class[@name='RegionBootstrap']/method[@name='addRegion' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
        [Register("addRegion", "(Lorg/altbeacon/beacon/Region;)V", "GetAddRegion_Lorg_altbeacon_beacon_Region_Handler")]
        public virtual unsafe void AddRegion(global::QuabeLia.BoundBeacon.Region? region)
        {
            // Key in name.signature form that _members uses to find the Java method.
            const string __id = "addRegion.(Lorg/altbeacon/beacon/Region;)V";

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(((global::Java.Lang.Object)region)?.Handle ?? IntPtr.Zero);
                // Dispatches to the Java addRegion of this object through the shared peer members.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps the region wrapper, and so its handle, alive until the Java call has
                // returned.
                GC.KeepAlive(region);
            }
        }

        static Delegate? cb_disable;
        static Delegate GetDisableHandler()
        {
            if (cb_disable == null)
                cb_disable = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_Disable);

            return cb_disable;
        }

        static void n_Disable(IntPtr jnienv, IntPtr native__this)
        {
            RegionBootstrap __this = Java.Lang.Object.GetObject<RegionBootstrap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Forwards a Java disable call to the managed virtual method, so a managed override
            // sees it.
            __this.Disable();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.startup']/class[@name='RegionBootstrap']/method[@name='disable' and count(parameter)=0]"
        [Register("disable", "()V", "GetDisableHandler")]
        public virtual unsafe void Disable()
        {
            const string __id = "disable.()V";

            try
            {
                // null stands for the argument pointer because disable takes no parameters.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
            }
            finally
            {
            }
        }

        static Delegate? cb_removeRegion_Lorg_altbeacon_beacon_Region_;
        static Delegate GetRemoveRegion_Lorg_altbeacon_beacon_Region_Handler()
        {
            if (cb_removeRegion_Lorg_altbeacon_beacon_Region_ == null)
                cb_removeRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_RemoveRegion_Lorg_altbeacon_beacon_Region_);

            return cb_removeRegion_Lorg_altbeacon_beacon_Region_;
        }

        static void n_RemoveRegion_Lorg_altbeacon_beacon_Region_(IntPtr jnienv, IntPtr native__this, IntPtr native_region)
        {
            // Same borrowed resolution as the add path before calling the virtual RemoveRegion.
            RegionBootstrap __this = Java.Lang.Object.GetObject<RegionBootstrap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::QuabeLia.BoundBeacon.Region? region = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Region>(native_region, JniHandleOwnership.DoNotTransfer);
            __this.RemoveRegion(region);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.startup']/class[@name='RegionBootstrap']/method[@name='removeRegion' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
        [Register("removeRegion", "(Lorg/altbeacon/beacon/Region;)V", "GetRemoveRegion_Lorg_altbeacon_beacon_Region_Handler")]
        public virtual unsafe void RemoveRegion(global::QuabeLia.BoundBeacon.Region? region)
        {
            const string __id = "removeRegion.(Lorg/altbeacon/beacon/Region;)V";

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null region is sent as IntPtr.Zero, which Java receives as null.
                __args[0] = new JniArgumentValue(((global::Java.Lang.Object)region)?.Handle ?? IntPtr.Zero);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps the region wrapper alive until the Java removeRegion call has returned.
                GC.KeepAlive(region);
            }
        }

    }
}
