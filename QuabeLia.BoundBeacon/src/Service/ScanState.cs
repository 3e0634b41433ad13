/*
 * Wraps one Java scan-state object so managed code can read and write its settings, call its save,
 * restore and applyChanges methods, and reach one static int field, all through JNI. Every member
 * goes through the single static _members table, which resolves each Java method or field from an
 * encoded name-and-descriptor string and caches the resulting ID. Calls from managed code to Java
 * go through the property accessors and methods. Calls from Java back into managed code arrive
 * only through the static n_ callbacks, which the Get…Handler methods supply when a managed
 * subclass overrides a member. Object arguments are kept alive until each JNI call returns, and
 * local references created here are either deleted or handed to a wrapper that takes ownership of
 * them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon.Service {
    /// <summary>
    /// Binds this type to the named Java class. DoNotGenerateAcw stops the build from emitting a
    /// Java wrapper class for it, because the Java class already exists and this type only proxies
    /// it.
    /// </summary>
    [global::Android.Runtime.Register ("org/altbeacon/beacon/service/ScanState", DoNotGenerateAcw=true)]
    public class ScanState : global::Java.Lang.Object, global::Java.IO.ISerializable {
        /// <summary>
        /// One table per class holds the JNI class reference and lazily caches method and field IDs
        /// keyed by the __id strings below, so each lookup happens once per process. The typeof
        /// argument tells the runtime which managed type to build when a Java object of this class
        /// is wrapped.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/altbeacon/beacon/service/ScanState", typeof (ScanState));

        /// <summary>
        /// Raw JNI handle of the Java class, for use by other bindings in the assembly. The 'new'
        /// modifier hides the base class member of the same name, so each binding type reports its
        /// own class.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                // Reads the handle from the shared table rather than looking the class up again,
                // so the value is the same for every instance.
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Points the base Java.Lang.Object machinery at this class's cache instead of its own, so
        /// IDs are resolved against the right Java class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType mark where this binding's Java class sits. When an
        /// instance's runtime type is a managed subclass, the InvokeVirtual calls below invoke the
        /// Java implementation non-virtually, so an override that calls base does not re-enter
        /// itself through Java dispatch.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// This is the managed half of the pair: the runtime compares an instance's type against it
        /// to choose between virtual and non-virtual JNI calls.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime uses this to wrap a Java object that already exists, for example one
        /// returned by Restore. The transfer argument says whether the wrapper takes over the given
        /// reference or only copies it.
        /// </summary>
        protected ScanState (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// The empty third value means no managed callback is registered for the constructor; it
        /// only lets the runtime match the Java constructor to this one.
        /// </summary>
        [Register (".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe ScanState (global::Android.Content.Context? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // JNI descriptor for a constructor that takes a Context and returns void. It also
            // serves as the key into the _members cache.
            const string __id = "(Landroid/content/Context;)V";

            // A nonzero handle means the Java object already exists and this managed peer is being
            // attached to it, as happens when Java created a managed subclass instance first.
            // Creating a second Java object here would leave one of the two unpaired.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            try {
                // stackalloc keeps the one-slot argument buffer on the stack; it is valid only
                // until this constructor returns.
                var __args = stackalloc Java.Interop.JniArgumentValue [1];
                // A null context goes to Java as a null reference rather than throwing here, so
                // any null check is left to the Java constructor.
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                // Allocates the Java object without running its constructor yet. Passing GetType()
                // gives a managed subclass an instance of its own Java wrapper class instead of
                // the base Java class.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                // Adopts the local reference as this wrapper's handle before the Java constructor
                // runs. That way any virtual callback the constructor makes can already find this
                // managed object.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor on the object allocated by StartCreateInstance. The
                // two-step split exists so the handle can be attached in between.
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                // Keeps the context wrapper from being collected, and its handle released, while
                // JNI is still using the raw handle copied into __args.
                global::System.GC.KeepAlive (context);
            }
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed getter callback. It is built on first request
        /// and reused afterwards.
        /// </summary>
        static Delegate? cb_getBackgroundBetweenScanPeriod;
#pragma warning disable 0169
        /// <summary>
        /// Named in the getter's Register attribute. The runtime asks for this when it registers
        /// native methods for a managed subclass that overrides BackgroundBetweenScanPeriod. The
        /// JNINativeWrapper delegate routes managed exceptions to the runtime's handling instead of
        /// letting them unwind through JNI frames.
        /// </summary>
        static Delegate GetGetBackgroundBetweenScanPeriodHandler ()
        {
            // The null check takes no lock. Two racing threads may each build an equivalent
            // delegate, and the last one written is kept.
            if (cb_getBackgroundBetweenScanPeriod == null)
                cb_getBackgroundBetweenScanPeriod = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetBackgroundBetweenScanPeriod);
            return cb_getBackgroundBetweenScanPeriod;
        }

        /// <summary>
        /// Entry point when Java calls getBackgroundBetweenScanPeriod on a managed subclass
        /// instance. native__this belongs to the JNI frame, hence DoNotTransfer. The property is
        /// then read, so a managed override runs.
        /// </summary>
        static IntPtr n_GetBackgroundBetweenScanPeriod (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // ToLocalJniHandle returns a new local reference that JNI hands back to the Java
            // caller. A null Long becomes a zero handle, which Java sees as null.
            return JNIEnv.ToLocalJniHandle (__this.BackgroundBetweenScanPeriod);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the setter callback, created lazily by the handler below.
        /// </summary>
        static Delegate? cb_setBackgroundBetweenScanPeriod_Ljava_lang_Long_;
#pragma warning disable 0169
        static Delegate GetSetBackgroundBetweenScanPeriod_Ljava_lang_Long_Handler ()
        {
            if (cb_setBackgroundBetweenScanPeriod_Ljava_lang_Long_ == null)
                cb_setBackgroundBetweenScanPeriod_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetBackgroundBetweenScanPeriod_Ljava_lang_Long_);
            return cb_setBackgroundBetweenScanPeriod_Ljava_lang_Long_;
        }

        /// <summary>
        /// Setter callback from Java. Both the receiver and the argument references belong to the
        /// JNI frame, so they are wrapped without taking ownership before the property is assigned.
        /// </summary>
        static void n_SetBackgroundBetweenScanPeriod_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_backgroundBetweenScanPeriod)
        {
            var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The null-forgiving operator only silences the compiler; a null Long sent by Java
            // reaches the setter as null.
            var backgroundBetweenScanPeriod = global::Java.Lang.Object.GetObject<Java.Lang.Long> (native_backgroundBetweenScanPeriod, JniHandleOwnership.DoNotTransfer)!;
            __this.BackgroundBetweenScanPeriod = backgroundBetweenScanPeriod;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='getBackgroundBetweenScanPeriod' and count(parameter)=0]"
        public virtual unsafe global::Java.Lang.Long BackgroundBetweenScanPeriod {
            // Registers the getter under its Java name and descriptor. The third value names the
            // handler above, which wires overrides back to Java.
            [Register ("getBackgroundBetweenScanPeriod", "()Ljava/lang/Long;", "GetGetBackgroundBetweenScanPeriodHandler")]
            get {
                // __id has the form name.descriptor. If it no longer matches the Java method, the
                // first access fails when the ID is looked up.
                const string __id = "getBackgroundBetweenScanPeriod.()Ljava/lang/Long;";
                // The method takes no arguments, so null is passed for the argument pointer.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // TransferLocalRef gives the returned local reference to the wrapper, which
                // releases it. A null Java return yields null despite the non-nullable property
                // type.
                return global::Java.Lang.Object.GetObject<Java.Lang.Long> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            [Register ("setBackgroundBetweenScanPeriod", "(Ljava/lang/Long;)V", "GetSetBackgroundBetweenScanPeriod_Ljava_lang_Long_Handler")]
            set {
                const string __id = "setBackgroundBetweenScanPeriod.(Ljava/lang/Long;)V";
                try {
                    var __args = stackalloc Java.Interop.JniArgumentValue [1];
                    // Null maps to a zero handle, meaning a Java null Long. The cast only selects
                    // the Java.Lang.Object Handle property.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Needed because __args holds only the raw handle. Without it, value could be
                    // finalized and its reference released mid-call.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Cached delegate for the BackgroundMode getter callback, filled on first request.
        /// </summary>
        static Delegate? cb_getBackgroundMode;
#pragma warning disable 0169
        static Delegate GetGetBackgroundModeHandler ()
        {
            if (cb_getBackgroundMode == null)
                cb_getBackgroundMode = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetBackgroundMode);
            return cb_getBackgroundMode;
        }

        /// <summary>
        /// Runs when Java reads backgroundMode from a managed subclass: the override's Boolean is
        /// returned to Java as a fresh local reference, or as a zero handle when null.
        /// </summary>
        static IntPtr n_GetBackgroundMode (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.BackgroundMode);
        }
#pragma warning restore 0169

        static Delegate? cb_setBackgroundMode_Ljava_lang_Boolean_;
#pragma warning disable 0169
        static Delegate GetSetBackgroundMode_Ljava_lang_Boolean_Handler ()
        {
            if (cb_setBackgroundMode_Ljava_lang_Boolean_ == null)
                cb_setBackgroundMode_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetBackgroundMode_Ljava_lang_Boolean_);
            return cb_setBackgroundMode_Ljava_lang_Boolean_;
        }

        /// <summary>
        /// Java's Boolean argument is wrapped without ownership and assigned, so a managed override
        /// of the setter sees exactly what Java passed, including null.
        /// </summary>
        static void n_SetBackgroundMode_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_backgroundMode)
        {
            var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var backgroundMode = global::Java.Lang.Object.GetObject<Java.Lang.Boolean> (native_backgroundMode, JniHandleOwnership.DoNotTransfer)!;
            __this.BackgroundMode = backgroundMode;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='getBackgroundMode' and count(parameter)=0]"
        public virtual unsafe global::Java.Lang.Boolean BackgroundMode {
            // The descriptor returns java.lang.Boolean, not the primitive Z, which is why the
            // property type is a boxed Java.Lang.Boolean rather than bool.
            [Register ("getBackgroundMode", "()Ljava/lang/Boolean;", "GetGetBackgroundModeHandler")]
            get {
                // The getter, setter and both callbacks use matching names and descriptors;
                // changing one without the others breaks the pairing with the Java method.
                const string __id = "getBackgroundMode.()Ljava/lang/Boolean;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // The result can be true, false or null, so callers must check for null before
                // reading the boolean value.
                return global::Java.Lang.Object.GetObject<Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            [Register ("setBackgroundMode", "(Ljava/lang/Boolean;)V", "GetSetBackgroundMode_Ljava_lang_Boolean_Handler")]
            set {
                const string __id = "setBackgroundMode.(Ljava/lang/Boolean;)V";
                try {
                    var __args = stackalloc Java.Interop.JniArgumentValue [1];
                    // Assigning null sends a Java null Boolean; this is the only way to put the
                    // Java side into its unset third state from managed code.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps value reachable until the Java setter has returned.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Cached delegate for the BackgroundScanPeriod getter callback.
        /// </summary>
        static Delegate? cb_getBackgroundScanPeriod;
#pragma warning disable 0169
        static Delegate GetGetBackgroundScanPeriodHandler ()
        {
            if (cb_getBackgroundScanPeriod == null)
                cb_getBackgroundScanPeriod = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetBackgroundScanPeriod);
            return cb_getBackgroundScanPeriod;
        }

        /// <summary>
        /// Reads the property through the managed instance, so an override's value is what Java
        /// receives, wrapped as a new local reference.
        /// </summary>
        static IntPtr n_GetBackgroundScanPeriod (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.BackgroundScanPeriod);
        }
#pragma warning restore 0169

        static Delegate? cb_setBackgroundScanPeriod_Ljava_lang_Long_;
#pragma warning disable 0169
        static Delegate GetSetBackgroundScanPeriod_Ljava_lang_Long_Handler ()
        {
            if (cb_setBackgroundScanPeriod_Ljava_lang_Long_ == null)
                cb_setBackgroundScanPeriod_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetBackgroundScanPeriod_Ljava_lang_Long_);
            return cb_setBackgroundScanPeriod_Ljava_lang_Long_;
        }

        /// <summary>
        /// Assigns a Java Long received from Java; the reference stays owned by the JNI frame.
        /// </summary>
        static void n_SetBackgroundScanPeriod_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_backgroundScanPeriod)
        {
            var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var backgroundScanPeriod = global::Java.Lang.Object.GetObject<Java.Lang.Long> (native_backgroundScanPeriod, JniHandleOwnership.DoNotTransfer)!;
            __this.BackgroundScanPeriod = backgroundScanPeriod;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='getBackgroundScanPeriod' and count(parameter)=0]"
        public virtual unsafe global::Java.Lang.Long BackgroundScanPeriod {
            // Boxed java.lang.Long, as the descriptor shows, so the period can be null as well as
            // a number.
            [Register ("getBackgroundScanPeriod", "()Ljava/lang/Long;", "GetGetBackgroundScanPeriodHandler")]
            get {
                const string __id = "getBackgroundScanPeriod.()Ljava/lang/Long;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Wraps the returned Long and takes over its local reference; a Java null becomes
                // null.
                return global::Java.Lang.Object.GetObject<Java.Lang.Long> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            [Register ("setBackgroundScanPeriod", "(Ljava/lang/Long;)V", "GetSetBackgroundScanPeriod_Ljava_lang_Long_Handler")]
            set {
                const string __id = "setBackgroundScanPeriod.(Ljava/lang/Long;)V";
                try {
                    var __args = stackalloc Java.Interop.JniArgumentValue [1];
                    // A null value reaches Java as a null Long rather than as zero.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Holds value alive until the JNI call completes.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Cached delegate for the BeaconParsers getter callback.
        /// </summary>
        static Delegate? cb_getBeaconParsers;
#pragma warning disable 0169
        static Delegate GetGetBeaconParsersHandler ()
        {
            if (cb_getBeaconParsers == null)
                cb_getBeaconParsers = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetBeaconParsers);
            return cb_getBeaconParsers;
        }

        /// <summary>
        /// Entry point when Java asks a managed subclass for its parser set.
        /// </summary>
        static IntPtr n_GetBeaconParsers (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // JavaSet.ToLocalJniHandle turns the managed collection into a Java Set local
            // reference for the caller; a null collection gives a zero handle.
            return global::Android.Runtime.JavaSet<QuabeLia.BoundBeacon.BeaconParser>.ToLocalJniHandle (__this.BeaconParsers);
        }
#pragma warning restore 0169

        static Delegate? cb_setBeaconParsers_Ljava_util_Set_;
#pragma warning disable 0169
        static Delegate GetSetBeaconParsers_Ljava_util_Set_Handler ()
        {
            if (cb_setBeaconParsers_Ljava_util_Set_ == null)
                cb_setBeaconParsers_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetBeaconParsers_Ljava_util_Set_);
            return cb_setBeaconParsers_Ljava_util_Set_;
        }

        /// <summary>
        /// Setter callback: the incoming Java Set is wrapped as a managed collection without taking
        /// its reference, then assigned to the property.
        /// </summary>
        static void n_SetBeaconParsers_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beaconParsers)
        {
            var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var beaconParsers = global::Android.Runtime.JavaSet<QuabeLia.BoundBeacon.BeaconParser>.FromJniHandle (native_beaconParsers, JniHandleOwnership.DoNotTransfer)!;
            __this.BeaconParsers = beaconParsers;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='getBeaconParsers' and count(parameter)=0]"
        public virtual unsafe global::System.Collections.Generic.ICollection<QuabeLia.BoundBeacon.BeaconParser> BeaconParsers {
            // Java returns java.util.Set, which is surfaced here as ICollection. The descriptor
            // still names Set, so whatever is assigned has to reach Java as a Set.
            [Register ("getBeaconParsers", "()Ljava/util/Set;", "GetGetBeaconParsersHandler")]
            get {
                const string __id = "getBeaconParsers.()Ljava/util/Set;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Unlike the other object getters, this one has no null-forgiving operator, so the
                // compiler does not hide that a Java null comes back as null.
                return global::Android.Runtime.JavaSet<QuabeLia.BoundBeacon.BeaconParser>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setBeaconParsers", "(Ljava/util/Set;)V", "GetSetBeaconParsers_Ljava_util_Set_Handler")]
            set {
                const string __id = "setBeaconParsers.(Ljava/util/Set;)V";
                // Unlike the other setters, this one creates its own local reference here, so it
                // must also free it.
                var native_value = global::Android.Runtime.JavaSet<QuabeLia.BoundBeacon.BeaconParser>.ToLocalJniHandle (value);
                try {
                    var __args = stackalloc Java.Interop.JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Frees the reference even when the call throws, so repeated assignments do
                    // not accumulate local references on this thread.
                    JNIEnv.DeleteLocalRef (native_value);
                    // Ordered after DeleteLocalRef so the managed collection stays reachable until
                    // all JNI work on it is finished.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Cached delegate for the ExtraBeaconDataTracker getter callback.
        /// </summary>
        static Delegate? cb_getExtraBeaconDataTracker;
#pragma warning disable 0169
        static Delegate GetGetExtraBeaconDataTrackerHandler ()
        {
            if (cb_getExtraBeaconDataTracker == null)
                cb_getExtraBeaconDataTracker = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetExtraBeaconDataTracker);
            return cb_getExtraBeaconDataTracker;
        }

        /// <summary>
        /// Returns the tracker from a managed override to Java as a new local reference.
        /// </summary>
        static IntPtr n_GetExtraBeaconDataTracker (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.ExtraBeaconDataTracker);
        }
#pragma warning restore 0169

        static Delegate? cb_setExtraBeaconDataTracker_Lorg_altbeacon_beacon_service_ExtraDataBeaconTracker_;
#pragma warning disable 0169
        static Delegate GetSetExtraBeaconDataTracker_Lorg_altbeacon_beacon_service_ExtraDataBeaconTracker_Handler ()
        {
            if (cb_setExtraBeaconDataTracker_Lorg_altbeacon_beacon_service_ExtraDataBeaconTracker_ == null)
                cb_setExtraBeaconDataTracker_Lorg_altbeacon_beacon_service_ExtraDataBeaconTracker_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetExtraBeaconDataTracker_Lorg_altbeacon_beacon_service_ExtraDataBeaconTracker_);
            return cb_setExtraBeaconDataTracker_Lorg_altbeacon_beacon_service_ExtraDataBeaconTracker_;
        }

        /// <summary>
        /// Wraps the Java tracker argument without ownership and assigns it to the property.
        /// </summary>
        static void n_SetExtraBeaconDataTracker_Lorg_altbeacon_beacon_service_ExtraDataBeaconTracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_extraDataBeaconTracker)
        {
            var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var extraDataBeaconTracker = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.ExtraDataBeaconTracker> (native_extraDataBeaconTracker, JniHandleOwnership.DoNotTransfer)!;
            __this.ExtraBeaconDataTracker = extraDataBeaconTracker;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='getExtraBeaconDataTracker' and count(parameter)=0]"
        public virtual unsafe global::QuabeLia.BoundBeacon.Service.ExtraDataBeaconTracker ExtraBeaconDataTracker {
            // The descriptor names the Java tracker class, so the returned object is wrapped as
            // ExtraDataBeaconTracker.
            [Register ("getExtraBeaconDataTracker", "()Lorg/altbeacon/beacon/service/ExtraDataBeaconTracker;", "GetGetExtraBeaconDataTrackerHandler")]
            get {
                const string __id = "getExtraBeaconDataTracker.()Lorg/altbeacon/beacon/service/ExtraDataBeaconTracker;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // TransferLocalRef hands the reference to the wrapper; the runtime may return an
                // already existing managed wrapper for the same Java object.
                return global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.ExtraDataBeaconTracker> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            [Register ("setExtraBeaconDataTracker", "(Lorg/altbeacon/beacon/service/ExtraDataBeaconTracker;)V", "GetSetExtraBeaconDataTracker_Lorg_altbeacon_beacon_service_ExtraDataBeaconTracker_Handler")]
            set {
                const string __id = "setExtraBeaconDataTracker.(Lorg/altbeacon/beacon/service/ExtraDataBeaconTracker;)V";
                try {
                    var __args = stackalloc Java.Interop.JniArgumentValue [1];
                    // value.Handle is read without a cast because the parameter type already
                    // derives from Java.Lang.Object.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Prevents the tracker from being finalized while Java still uses its handle.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Cached delegate for the ForegroundBetweenScanPeriod getter callback.
        /// </summary>
        static Delegate? cb_getForegroundBetweenScanPeriod;
#pragma warning disable 0169
        static Delegate GetGetForegroundBetweenScanPeriodHandler ()
        {
            if (cb_getForegroundBetweenScanPeriod == null)
                cb_getForegroundBetweenScanPeriod = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetForegroundBetweenScanPeriod);
            return cb_getForegroundBetweenScanPeriod;
        }

        /// <summary>
        /// Lets Java read the value from a managed override; null goes back as a zero handle.
        /// </summary>
        static IntPtr n_GetForegroundBetweenScanPeriod (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.ForegroundBetweenScanPeriod);
        }
#pragma warning restore 0169

        static Delegate? cb_setForegroundBetweenScanPeriod_Ljava_lang_Long_;
#pragma warning disable 0169
        static Delegate GetSetForegroundBetweenScanPeriod_Ljava_lang_Long_Handler ()
        {
            if (cb_setForegroundBetweenScanPeriod_Ljava_lang_Long_ == null)
                cb_setForegroundBetweenScanPeriod_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetForegroundBetweenScanPeriod_Ljava_lang_Long_);
            return cb_setForegroundBetweenScanPeriod_Ljava_lang_Long_;
        }

        /// <summary>
        /// Setter callback; the Long argument is wrapped, not owned, then assigned.
        /// </summary>
        static void n_SetForegroundBetweenScanPeriod_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_foregroundBetweenScanPeriod)
        {
            var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var foregroundBetweenScanPeriod = global::Java.Lang.Object.GetObject<Java.Lang.Long> (native_foregroundBetweenScanPeriod, JniHandleOwnership.DoNotTransfer)!;
            __this.ForegroundBetweenScanPeriod = foregroundBetweenScanPeriod;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='getForegroundBetweenScanPeriod' and count(parameter)=0]"
        public virtual unsafe global::Java.Lang.Long ForegroundBetweenScanPeriod {
            // Boxed Long like the background periods, so null is a possible value distinct from
            // zero.
            [Register ("getForegroundBetweenScanPeriod", "()Ljava/lang/Long;", "GetGetForegroundBetweenScanPeriodHandler")]
            get {
                const string __id = "getForegroundBetweenScanPeriod.()Ljava/lang/Long;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Wraps and takes over the returned reference.
                return global::Java.Lang.Object.GetObject<Java.Lang.Long> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            [Register ("setForegroundBetweenScanPeriod", "(Ljava/lang/Long;)V", "GetSetForegroundBetweenScanPeriod_Ljava_lang_Long_Handler")]
            set {
                const string __id = "setForegroundBetweenScanPeriod.(Ljava/lang/Long;)V";
                try {
                    var __args = stackalloc Java.Interop.JniArgumentValue [1];
                    // Null becomes a Java null Long; any other value passes its existing handle.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Cached delegate for the ForegroundScanPeriod getter callback.
        /// </summary>
        static Delegate? cb_getForegroundScanPeriod;
#pragma warning disable 0169
        static Delegate GetGetForegroundScanPeriodHandler ()
        {
            if (cb_getForegroundScanPeriod == null)
                cb_getForegroundScanPeriod = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetForegroundScanPeriod);
            return cb_getForegroundScanPeriod;
        }

        /// <summary>
        /// Returns an override's Long to Java as a new local reference.
        /// </summary>
        static IntPtr n_GetForegroundScanPeriod (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.ForegroundScanPeriod);
        }
#pragma warning restore 0169

        static Delegate? cb_setForegroundScanPeriod_Ljava_lang_Long_;
#pragma warning disable 0169
        static Delegate GetSetForegroundScanPeriod_Ljava_lang_Long_Handler ()
        {
            if (cb_setForegroundScanPeriod_Ljava_lang_Long_ == null)
                cb_setForegroundScanPeriod_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetForegroundScanPeriod_Ljava_lang_Long_);
            return cb_setForegroundScanPeriod_Ljava_lang_Long_;
        }

        /// <summary>
        /// Wraps the Long from Java without ownership and assigns it through the property.
        /// </summary>
        static void n_SetForegroundScanPeriod_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_foregroundScanPeriod)
        {
            var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var foregroundScanPeriod = global::Java.Lang.Object.GetObject<Java.Lang.Long> (native_foregroundScanPeriod, JniHandleOwnership.DoNotTransfer)!;
            __this.ForegroundScanPeriod = foregroundScanPeriod;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='getForegroundScanPeriod' and count(parameter)=0]"
        public virtual unsafe global::Java.Lang.Long ForegroundScanPeriod {
            // Same pattern as the other boxed Long periods: a nullable java.lang.Long read through
            // a virtual Java method.
            [Register ("getForegroundScanPeriod", "()Ljava/lang/Long;", "GetGetForegroundScanPeriodHandler")]
            get {
                const string __id = "getForegroundScanPeriod.()Ljava/lang/Long;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<Java.Lang.Long> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            [Register ("setForegroundScanPeriod", "(Ljava/lang/Long;)V", "GetSetForegroundScanPeriod_Ljava_lang_Long_Handler")]
            set {
                const string __id = "setForegroundScanPeriod.(Ljava/lang/Long;)V";
                try {
                    var __args = stackalloc Java.Interop.JniArgumentValue [1];
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Holds value alive until the Java setter returns.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Cached delegate for the LastScanStartTimeMillis getter callback.
        /// </summary>
        static Delegate? cb_getLastScanStartTimeMillis;
#pragma warning disable 0169
        static Delegate GetGetLastScanStartTimeMillisHandler ()
        {
            // The _JniMarshal_PP_J shape takes the env and this pointers and returns a Java long
            // directly.
            if (cb_getLastScanStartTimeMillis == null)
                cb_getLastScanStartTimeMillis = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J)n_GetLastScanStartTimeMillis);
            return cb_getLastScanStartTimeMillis;
        }

        /// <summary>
        /// The primitive long is returned as is, so there is no reference to create or release.
        /// </summary>
        static long n_GetLastScanStartTimeMillis (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.LastScanStartTimeMillis;
        }
#pragma warning restore 0169

        static Delegate? cb_setLastScanStartTimeMillis_J;
#pragma warning disable 0169
        static Delegate GetSetLastScanStartTimeMillis_JHandler ()
        {
            if (cb_setLastScanStartTimeMillis_J == null)
                cb_setLastScanStartTimeMillis_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_V)n_SetLastScanStartTimeMillis_J);
            return cb_setLastScanStartTimeMillis_J;
        }

        /// <summary>
        /// time arrives as a plain long; only the receiver has to be wrapped.
        /// </summary>
        static void n_SetLastScanStartTimeMillis_J (IntPtr jnienv, IntPtr native__this, long time)
        {
            var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.LastScanStartTimeMillis = time;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='getLastScanStartTimeMillis' and count(parameter)=0]"
        public virtual unsafe long LastScanStartTimeMillis {
            // J is the JNI descriptor for long, so this is a 64-bit integer that cannot be null,
            // unlike the boxed period properties.
            [Register ("getLastScanStartTimeMillis", "()J", "GetGetLastScanStartTimeMillisHandler")]
            get {
                const string __id = "getLastScanStartTimeMillis.()J";
                // InvokeVirtualInt64Method returns the value directly, with no handle to wrap.
                var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
                return __rm;
            }
            [Register ("setLastScanStartTimeMillis", "(J)V", "GetSetLastScanStartTimeMillis_JHandler")]
            set {
                const string __id = "setLastScanStartTimeMillis.(J)V";
                // There is no try/finally or KeepAlive here, because the primitive is copied into
                // __args and no managed object's handle is passed.
                var __args = stackalloc Java.Interop.JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// Cached delegate for the MonitoringStatus getter callback.
        /// </summary>
        static Delegate? cb_getMonitoringStatus;
#pragma warning disable 0169
        static Delegate GetGetMonitoringStatusHandler ()
        {
            if (cb_getMonitoringStatus == null)
                cb_getMonitoringStatus = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetMonitoringStatus);
            return cb_getMonitoringStatus;
        }

        /// <summary>
        /// Returns the monitoring status from a managed override to Java.
        /// </summary>
        static IntPtr n_GetMonitoringStatus (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.MonitoringStatus);
        }
#pragma warning restore 0169

        static Delegate? cb_setMonitoringStatus_Lorg_altbeacon_beacon_service_MonitoringStatus_;
#pragma warning disable 0169
        static Delegate GetSetMonitoringStatus_Lorg_altbeacon_beacon_service_MonitoringStatus_Handler ()
        {
            if (cb_setMonitoringStatus_Lorg_altbeacon_beacon_service_MonitoringStatus_ == null)
                cb_setMonitoringStatus_Lorg_altbeacon_beacon_service_MonitoringStatus_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetMonitoringStatus_Lorg_altbeacon_beacon_service_MonitoringStatus_);
            return cb_setMonitoringStatus_Lorg_altbeacon_beacon_service_MonitoringStatus_;
        }

        /// <summary>
        /// Wraps the Java MonitoringStatus argument without ownership, then assigns it.
        /// </summary>
        static void n_SetMonitoringStatus_Lorg_altbeacon_beacon_service_MonitoringStatus_ (IntPtr jnienv, IntPtr native__this, IntPtr native_monitoringStatus)
        {
            var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var monitoringStatus = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.MonitoringStatus> (native_monitoringStatus, JniHandleOwnership.DoNotTransfer)!;
            __this.MonitoringStatus = monitoringStatus;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='getMonitoringStatus' and count(parameter)=0]"
        public virtual unsafe global::QuabeLia.BoundBeacon.Service.MonitoringStatus MonitoringStatus {
            // The descriptor names the Java MonitoringStatus class, which the getter maps to the
            // managed binding of the same name.
            [Register ("getMonitoringStatus", "()Lorg/altbeacon/beacon/service/MonitoringStatus;", "GetGetMonitoringStatusHandler")]
            get {
                const string __id = "getMonitoringStatus.()Lorg/altbeacon/beacon/service/MonitoringStatus;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Takes over the returned local reference; a Java null becomes null despite the
                // non-nullable type.
                return global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.MonitoringStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            [Register ("setMonitoringStatus", "(Lorg/altbeacon/beacon/service/MonitoringStatus;)V", "GetSetMonitoringStatus_Lorg_altbeacon_beacon_service_MonitoringStatus_Handler")]
            set {
                const string __id = "setMonitoringStatus.(Lorg/altbeacon/beacon/service/MonitoringStatus;)V";
                try {
                    var __args = stackalloc Java.Interop.JniArgumentValue [1];
                    // The parameter type is itself a Java object wrapper, so its Handle is used
                    // directly.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Cached delegate for the RangedRegionState getter callback.
        /// </summary>
        static Delegate? cb_getRangedRegionState;
#pragma warning disable 0169
        static Delegate GetGetRangedRegionStateHandler ()
        {
            if (cb_getRangedRegionState == null)
                cb_getRangedRegionState = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetRangedRegionState);
            return cb_getRangedRegionState;
        }

        static IntPtr n_GetRangedRegionState (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // JavaDictionary.ToLocalJniHandle turns the managed map into a Java Map local
            // reference, with Region keys and RangeState values, for the Java caller.
            return global::Android.Runtime.JavaDictionary<QuabeLia.BoundBeacon.Region, QuabeLia.BoundBeacon.Service.RangeState>.ToLocalJniHandle (__this.RangedRegionState);
        }
#pragma warning restore 0169

        static Delegate? cb_setRangedRegionState_Ljava_util_Map_;
#pragma warning disable 0169
        static Delegate GetSetRangedRegionState_Ljava_util_Map_Handler ()
        {
            if (cb_setRangedRegionState_Ljava_util_Map_ == null)
                cb_setRangedRegionState_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetRangedRegionState_Ljava_util_Map_);
            return cb_setRangedRegionState_Ljava_util_Map_;
        }

        /// <summary>
        /// Setter callback: the Java Map argument is wrapped as a managed dictionary without taking
        /// its reference.
        /// </summary>
        static void n_SetRangedRegionState_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rangedRegionState)
        {
            var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var rangedRegionState = global::Android.Runtime.JavaDictionary<QuabeLia.BoundBeacon.Region, QuabeLia.BoundBeacon.Service.RangeState>.FromJniHandle (native_rangedRegionState, JniHandleOwnership.DoNotTransfer)!;
            __this.RangedRegionState = rangedRegionState;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='getRangedRegionState' and count(parameter)=0]"
        public virtual unsafe global::System.Collections.Generic.IDictionary<global::QuabeLia.BoundBeacon.Region, global::QuabeLia.BoundBeacon.Service.RangeState> RangedRegionState {
            // The descriptor names java.util.Map, which the getter surfaces as IDictionary with
            // Region keys and RangeState values.
            [Register ("getRangedRegionState", "()Ljava/util/Map;", "GetGetRangedRegionStateHandler")]
            get {
                const string __id = "getRangedRegionState.()Ljava/util/Map;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Wraps the returned Java Map, so each key or value access on the result is a call
                // across JNI.
                return global::Android.Runtime.JavaDictionary<QuabeLia.BoundBeacon.Region, QuabeLia.BoundBeacon.Service.RangeState>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setRangedRegionState", "(Ljava/util/Map;)V", "GetSetRangedRegionState_Ljava_util_Map_Handler")]
            set {
                const string __id = "setRangedRegionState.(Ljava/util/Map;)V";
                // As with BeaconParsers, this local reference is created here and belongs to this
                // setter.
                var native_value = global::Android.Runtime.JavaDictionary<QuabeLia.BoundBeacon.Region, QuabeLia.BoundBeacon.Service.RangeState>.ToLocalJniHandle (value);
                try {
                    var __args = stackalloc Java.Interop.JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Released even on failure so repeated assignments do not accumulate local
                    // references.
                    JNIEnv.DeleteLocalRef (native_value);
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Cached delegate for the ScanJobIntervalMillis getter callback.
        /// </summary>
        static Delegate? cb_getScanJobIntervalMillis;
#pragma warning disable 0169
        static Delegate GetGetScanJobIntervalMillisHandler ()
        {
            if (cb_getScanJobIntervalMillis == null)
                cb_getScanJobIntervalMillis = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetScanJobIntervalMillis);
            return cb_getScanJobIntervalMillis;
        }

        /// <summary>
        /// The primitive int is returned straight to Java.
        /// </summary>
        static int n_GetScanJobIntervalMillis (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ScanJobIntervalMillis;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='getScanJobIntervalMillis' and count(parameter)=0]"
        public virtual unsafe int ScanJobIntervalMillis {
            [Register ("getScanJobIntervalMillis", "()I", "GetGetScanJobIntervalMillisHandler")]
            get {
                const string __id = "getScanJobIntervalMillis.()I";
                // InvokeVirtualInt32Method returns the int directly; nothing needs to be released.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }
        }

        /// <summary>
        /// Cached delegate for the ScanJobRuntimeMillis getter callback.
        /// </summary>
        static Delegate? cb_getScanJobRuntimeMillis;
#pragma warning disable 0169
        static Delegate GetGetScanJobRuntimeMillisHandler ()
        {
            if (cb_getScanJobRuntimeMillis == null)
                cb_getScanJobRuntimeMillis = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetScanJobRuntimeMillis);
            return cb_getScanJobRuntimeMillis;
        }

        /// <summary>
        /// Returns the override's int to Java unchanged.
        /// </summary>
        static int n_GetScanJobRuntimeMillis (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ScanJobRuntimeMillis;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='getScanJobRuntimeMillis' and count(parameter)=0]"
        public virtual unsafe int ScanJobRuntimeMillis {
            // Also read-only and a primitive int, so no setter, callback or KeepAlive is needed.
            [Register ("getScanJobRuntimeMillis", "()I", "GetGetScanJobRuntimeMillisHandler")]
            get {
                const string __id = "getScanJobRuntimeMillis.()I";
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }
        }

        /// <summary>
        /// Cached delegate for the applyChanges callback.
        /// </summary>
        static Delegate? cb_applyChanges_Lorg_altbeacon_beacon_BeaconManager_;
#pragma warning disable 0169
        static Delegate GetApplyChanges_Lorg_altbeacon_beacon_BeaconManager_Handler ()
        {
            if (cb_applyChanges_Lorg_altbeacon_beacon_BeaconManager_ == null)
                cb_applyChanges_Lorg_altbeacon_beacon_BeaconManager_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_ApplyChanges_Lorg_altbeacon_beacon_BeaconManager_);
            return cb_applyChanges_Lorg_altbeacon_beacon_BeaconManager_;
        }

        /// <summary>
        /// Entry point when Java calls applyChanges on a managed subclass, so a managed override
        /// receives the manager.
        /// </summary>
        static void n_ApplyChanges_Lorg_altbeacon_beacon_BeaconManager_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beaconManager)
        {
            var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // beaconManager belongs to the JNI frame; the null-forgiving operator does not stop a
            // Java null from reaching the method.
            var beaconManager = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.BeaconManager> (native_beaconManager, JniHandleOwnership.DoNotTransfer)!;
            __this.ApplyChanges (beaconManager);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='applyChanges' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.BeaconManager']]"
        [Register ("applyChanges", "(Lorg/altbeacon/beacon/BeaconManager;)V", "GetApplyChanges_Lorg_altbeacon_beacon_BeaconManager_Handler")]
        public virtual unsafe void ApplyChanges (global::QuabeLia.BoundBeacon.BeaconManager? beaconManager)
        {
            // The descriptor takes a BeaconManager and returns void.
            const string __id = "applyChanges.(Lorg/altbeacon/beacon/BeaconManager;)V";
            try {
                var __args = stackalloc Java.Interop.JniArgumentValue [1];
                // A null manager is sent to Java as null; how it is handled is decided on the Java
                // side.
                __args [0] = new JniArgumentValue ((beaconManager == null) ? IntPtr.Zero : beaconManager.Handle);
                // A virtual call, so an override in a Java subclass runs; for a managed subclass
                // the base Java method is called non-virtually.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the manager alive until the call completes.
                global::System.GC.KeepAlive (beaconManager);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='restore' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [Register ("restore", "(Landroid/content/Context;)Lorg/altbeacon/beacon/service/ScanState;", "")]
        public static unsafe global::QuabeLia.BoundBeacon.Service.ScanState? Restore (global::Android.Content.Context? context)
        {
            // A static method cannot be overridden, so its Register attribute has an empty
            // connector and it has no cb_ or n_ members.
            const string __id = "restore.(Landroid/content/Context;)Lorg/altbeacon/beacon/service/ScanState;";
            try {
                var __args = stackalloc Java.Interop.JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                // StaticMethods resolves the ID against the class itself, and no instance is
                // involved.
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                // The result is nullable: a Java null becomes null, otherwise an existing or new
                // wrapper built through the protected constructor.
                return global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.ScanState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Holds the context until Java has finished with its handle.
                global::System.GC.KeepAlive (context);
            }
        }

        /// <summary>
        /// Cached delegate for the save callback.
        /// </summary>
        static Delegate? cb_save;
#pragma warning disable 0169
        static Delegate GetSaveHandler ()
        {
            if (cb_save == null)
                cb_save = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_Save);
            return cb_save;
        }

        /// <summary>
        /// Runs when Java calls save on a managed subclass, so a managed override of Save is used.
        /// </summary>
        static void n_Save (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.Save ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='save' and count(parameter)=0]"
        [Register ("save", "()V", "GetSaveHandler")]
        public virtual unsafe void Save ()
        {
            // The ()V descriptor takes no arguments and returns nothing, so null is passed as the
            // argument pointer.
            const string __id = "save.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

        /// <summary>
        /// Bound to a Java static int field, not to a method, so reads and writes go straight to
        /// the field through JNI.
        /// </summary>
        [Register ("MIN_SCAN_JOB_INTERVAL_MILLIS")]
        public static int MinScanJobIntervalMillis {
            get {
                // The .I suffix marks the field's JNI type as int; _members caches the field ID
                // after the first lookup.
                const string __id = "MIN_SCAN_JOB_INTERVAL_MILLIS.I";
                var __v = _members.StaticFields.GetInt32Value (__id);
                return __v;
            }
            set {
                const string __id = "MIN_SCAN_JOB_INTERVAL_MILLIS.I";
                // Writes the Java static field itself, so every Java and managed user of the class
                // in this process sees the new value; it is not stored per instance.
                _members.StaticFields.SetValue (__id, value);
            }
        }
    }
}
