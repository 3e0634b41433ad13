/*
 * Exposes the Java class org/altbeacon/beacon/Region to C# by forwarding its constructors, fields,
 * getters and methods through JNI, all looked up in the shared _members table by
 * name-and-signature strings. Calls run in two directions. Managed callers use the public virtual
 * members, which invoke the Java method and wrap the returned local reference. Java calls into
 * managed overrides arrive at the static n_ methods, reached through the Get...Handler methods and
 * cached in the cb_ fields. Around each call, arguments become JNI handles, local references
 * created here are deleted afterwards, and passed wrappers are kept alive until the call returns.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon
{
    /// <summary>
    /// DoNotGenerateAcw marks this type as a view onto an existing Java class, so no separate Java
    /// wrapper class is produced for it.
    /// </summary>
    [Register("org/altbeacon/beacon/Region", DoNotGenerateAcw = true)]
    public class Region : Java.Lang.Object, IParcelable, Java.IO.ISerializable
    {
        /// <summary>
        /// Single lookup table for the Java class; every field read, field write, constructor and
        /// method call in this type resolves its JNI IDs through it, keyed by the exact strings
        /// passed in, so a typo in a signature string only fails at run time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("org/altbeacon/beacon/Region", typeof(Region));

        /// <summary>
        /// Each cb_ field caches the callback delegate built by its matching Get...Handler method,
        /// so the delegate is created on first request and reused afterwards.
        /// </summary>
        static Delegate cb_getBluetoothAddress;
        static Delegate cb_getId1;
        static Delegate cb_getId2;
        static Delegate cb_getId3;
        static Delegate cb_getIdentifiers;
        static Delegate cb_getUniqueId;
        static Delegate cb_describeContents;
        static Delegate cb_getIdentifier_I;
        static Delegate cb_hasSameIdentifiers_Lorg_altbeacon_beacon_Region_;
        static Delegate cb_matchesBeacon_Lorg_altbeacon_beacon_Beacon_;
        static Delegate cb_writeToParcel_Landroid_os_Parcel_I;

        [Register("CREATOR")]
        public static IParcelableCreator Creator
        {
            get
            {
                // The static CREATOR field is read from Java on every access and not cached;
                // TransferLocalRef hands the returned local reference to the wrapper, which takes
                // over releasing it.
                var value = _members.StaticFields.GetObjectValue("CREATOR.Landroid/os/Parcelable$Creator;");
                return Java.Lang.Object.GetObject<IParcelableCreator>(value.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("mBluetoothAddress")]
        protected string MBluetoothAddress
        {
            get
            {
                // Reads the Java instance field directly, bypassing getBluetoothAddress, so a
                // managed override of BluetoothAddress does not affect what this returns.
                var value = _members.InstanceFields.GetObjectValue("mBluetoothAddress.Ljava/lang/String;", this);
                return JNIEnv.GetString(value.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // The new Java string is a local reference that is needed only for the SetValue
                // call; the field keeps its own reference inside Java, so deleting the local one
                // in finally is correct and avoids filling the local reference table.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    _members.InstanceFields.SetValue("mBluetoothAddress.Ljava/lang/String;", this, new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        [Register("mIdentifiers")]
        protected System.Collections.IList MIdentifiers
        {
            get
            {
                // The Java list field is read directly, without calling getIdentifiers, and
                // returned as an untyped IList.
                var value = _members.InstanceFields.GetObjectValue("mIdentifiers.Ljava/util/List;", this);
                return JavaList.FromJniHandle(value.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // Converts the managed list into a Java list local reference, which is deleted in
                // finally once the field has been assigned.
                IntPtr native_value = JavaList.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("mIdentifiers.Ljava/util/List;", this, new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        [Register("mUniqueId")]
        protected string MUniqueId
        {
            get
            {
                // Same direct field access as MBluetoothAddress, but for the unique id string.
                var value = _members.InstanceFields.GetObjectValue("mUniqueId.Ljava/lang/String;", this);
                return JNIEnv.GetString(value.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    _members.InstanceFields.SetValue("mUniqueId.Ljava/lang/String;", this, new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        internal static IntPtr class_ref
        {
            // Raw handle of the Java class, taken from the peer table rather than looked up again.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report the Java class and managed type this wrapper is
        /// bound to, both taken from _members so they always agree with each other.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists; transfer says whether
        /// this wrapper takes ownership of javaReference.
        /// </summary>
        protected Region(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Landroid/os/Parcel;)V", "")]
        protected unsafe Region(Parcel @in) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/os/Parcel;)V";
            // The base call passes a zero handle, so the handle is non-zero here only if the
            // runtime already bound this instance to a Java object; in that case no second Java
            // object is created.
            if (Handle != IntPtr.Zero)
                return;
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null Parcel is sent to Java as a null reference rather than throwing here.
                args[0] = new JniArgumentValue(@in == null ? IntPtr.Zero : @in.Handle);
                // Creation is split into start and finish steps, and SetHandle sits between them,
                // so the new Java object is tied to this managed instance before construction
                // completes; reordering these lines would leave the instance without a handle
                // during construction.
                var instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // Only the raw Handle of the Parcel was passed, so KeepAlive stops the collector
                // from finalizing the wrapper, and releasing its Java reference, before the JNI
                // call returns.
                GC.KeepAlive(@in);
            }
        }

        [Register(".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe Region(string uniqueId, string bluetoothAddress) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Ljava/lang/String;Ljava/lang/String;)V";
            if (Handle != IntPtr.Zero)
                return;
            // Both strings are converted before the try block; the finally block releases these
            // two local references once the Java constructor has finished with them.
            IntPtr native_uniqueId = JNIEnv.NewString(uniqueId);
            IntPtr native_bluetoothAddress = JNIEnv.NewString(bluetoothAddress);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(native_uniqueId);
                args[1] = new JniArgumentValue(native_bluetoothAddress);
                var instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_uniqueId);
                JNIEnv.DeleteLocalRef(native_bluetoothAddress);
            }
        }

        [Register(".ctor", "(Ljava/lang/String;Ljava/util/List;)V", "")]
        public unsafe Region(string uniqueId, IList<Identifier> identifiers) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Ljava/lang/String;Ljava/util/List;)V";
            if (Handle != IntPtr.Zero)
                return;
            IntPtr native_uniqueId = JNIEnv.NewString(uniqueId);
            // The managed list is copied into a new Java list whose local reference is released in
            // finally after construction.
            IntPtr native_identifiers = JavaList<Identifier>.ToLocalJniHandle(identifiers);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(native_uniqueId);
                args[1] = new JniArgumentValue(native_identifiers);
                var instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_uniqueId);
                JNIEnv.DeleteLocalRef(native_identifiers);
                // Keeps the managed list reachable until the end of construction, matching the
                // KeepAlive pattern used for every wrapper argument.
                GC.KeepAlive(identifiers);
            }
        }

        [Register(".ctor", "(Ljava/lang/String;Ljava/util/List;Ljava/lang/String;)V", "")]
        public unsafe Region(string uniqueId, IList<Identifier> identifiers, string bluetoothAddress) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Ljava/lang/String;Ljava/util/List;Ljava/lang/String;)V";
            if (Handle != IntPtr.Zero)
                return;
            // Same sequence as the two-argument list constructor, with the Bluetooth address added
            // as a third string that also gets its local reference deleted.
            IntPtr native_uniqueId = JNIEnv.NewString(uniqueId);
            IntPtr native_identifiers = JavaList<Identifier>.ToLocalJniHandle(identifiers);
            IntPtr native_bluetoothAddress = JNIEnv.NewString(bluetoothAddress);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(native_uniqueId);
                args[1] = new JniArgumentValue(native_identifiers);
                args[2] = new JniArgumentValue(native_bluetoothAddress);
                var instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_uniqueId);
                JNIEnv.DeleteLocalRef(native_identifiers);
                JNIEnv.DeleteLocalRef(native_bluetoothAddress);
                GC.KeepAlive(identifiers);
            }
        }

        [Register(".ctor", "(Ljava/lang/String;Lorg/altbeacon/beacon/Identifier;Lorg/altbeacon/beacon/Identifier;Lorg/altbeacon/beacon/Identifier;)V", "")]
        public unsafe Region(string uniqueId, Identifier id1, Identifier id2, Identifier id3) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Ljava/lang/String;Lorg/altbeacon/beacon/Identifier;Lorg/altbeacon/beacon/Identifier;Lorg/altbeacon/beacon/Identifier;)V";
            if (Handle != IntPtr.Zero)
                return;
            IntPtr native_uniqueId = JNIEnv.NewString(uniqueId);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[4];
                args[0] = new JniArgumentValue(native_uniqueId);
                // Each identifier may be null and is then passed as a Java null; only the id
                // wrappers' handles are borrowed, so no local references are created or deleted
                // for them.
                args[1] = new JniArgumentValue(id1 == null ? IntPtr.Zero : id1.Handle);
                args[2] = new JniArgumentValue(id2 == null ? IntPtr.Zero : id2.Handle);
                args[3] = new JniArgumentValue(id3 == null ? IntPtr.Zero : id3.Handle);
                var instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_uniqueId);
                // The three identifier wrappers stay alive until the Java constructor has read
                // their handles.
                GC.KeepAlive(id1);
                GC.KeepAlive(id2);
                GC.KeepAlive(id3);
            }
        }

        static Delegate GetGetBluetoothAddressHandler()
        {
            // Lazily builds the callback once; the Register attribute on BluetoothAddress names
            // this method so the runtime can fetch the callback when a managed subclass overrides
            // the getter.
            if (cb_getBluetoothAddress == null)
                cb_getBluetoothAddress = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetBluetoothAddress));
            return cb_getBluetoothAddress;
        }

        static IntPtr n_GetBluetoothAddress(IntPtr jnienv, IntPtr native__this)
        {
            // Java passes a borrowed reference to the object, so DoNotTransfer looks up the
            // existing managed peer without taking ownership.
            var __this = Java.Lang.Object.GetObject<Region>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Calls the virtual property so a managed override answers, then returns a new local
            // string reference to the Java caller.
            return JNIEnv.NewString(__this.BluetoothAddress);
        }

        public virtual unsafe string BluetoothAddress
        {
            [Register("getBluetoothAddress", "()Ljava/lang/String;", "GetGetBluetoothAddressHandler")]
            get
            {
                // InvokeVirtual uses a virtual call when this object's type is exactly Region and
                // a non-virtual call for subclasses, which keeps an override that calls the base
                // getter from looping back into itself through n_GetBluetoothAddress.
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getBluetoothAddress.()Ljava/lang/String;", this, null);
                // The returned string reference is local, and TransferLocalRef lets GetString
                // release it after copying the text.
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetId1Handler()
        {
            if (cb_getId1 == null)
                cb_getId1 = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetId1));
            return cb_getId1;
        }

        static IntPtr n_GetId1(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Region>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Turns the managed Identifier back into a local JNI reference that the Java caller
            // receives as the return value.
            return JNIEnv.ToLocalJniHandle(__this.Id1);
        }

        public virtual unsafe Identifier Id1
        {
            [Register("getId1", "()Lorg/altbeacon/beacon/Identifier;", "GetGetId1Handler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getId1.()Lorg/altbeacon/beacon/Identifier;", this, null);
                // Wraps the returned Java Identifier, taking over its local reference.
                return Java.Lang.Object.GetObject<Identifier>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetId2Handler()
        {
            if (cb_getId2 == null)
                cb_getId2 = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetId2));
            return cb_getId2;
        }

        static IntPtr n_GetId2(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Region>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Id2);
        }

        public virtual unsafe Identifier Id2
        {
            [Register("getId2", "()Lorg/altbeacon/beacon/Identifier;", "GetGetId2Handler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getId2.()Lorg/altbeacon/beacon/Identifier;", this, null);
                // Same pattern as Id1, reading getId2.
                return Java.Lang.Object.GetObject<Identifier>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetId3Handler()
        {
            if (cb_getId3 == null)
                cb_getId3 = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetId3));
            return cb_getId3;
        }

        static IntPtr n_GetId3(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Region>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Id3);
        }

        public virtual unsafe Identifier Id3
        {
            [Register("getId3", "()Lorg/altbeacon/beacon/Identifier;", "GetGetId3Handler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getId3.()Lorg/altbeacon/beacon/Identifier;", this, null);
                // Same pattern as Id1, reading getId3.
                return Java.Lang.Object.GetObject<Identifier>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetIdentifiersHandler()
        {
            if (cb_getIdentifiers == null)
                cb_getIdentifiers = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetIdentifiers));
            return cb_getIdentifiers;
        }

        static IntPtr n_GetIdentifiers(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Region>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed identifier list into a Java list reference for the Java caller.
            return JavaList<Identifier>.ToLocalJniHandle(__this.Identifiers);
        }

        public virtual unsafe IList<Identifier> Identifiers
        {
            [Register("getIdentifiers", "()Ljava/util/List;", "GetGetIdentifiersHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getIdentifiers.()Ljava/util/List;", this, null);
                // Wraps the Java list returned by getIdentifiers as an IList of Identifier.
                return JavaList<Identifier>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetUniqueIdHandler()
        {
            if (cb_getUniqueId == null)
                cb_getUniqueId = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetUniqueId));
            return cb_getUniqueId;
        }

        static IntPtr n_GetUniqueId(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Region>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Passes the managed unique id back to Java as a new local string reference.
            return JNIEnv.NewString(__this.UniqueId);
        }

        public virtual unsafe string UniqueId
        {
            [Register("getUniqueId", "()Ljava/lang/String;", "GetGetUniqueIdHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getUniqueId.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetDescribeContentsHandler()
        {
            if (cb_describeContents == null)
                cb_describeContents = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_DescribeContents));
            return cb_describeContents;
        }

        static int n_DescribeContents(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Region>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Forwards Java's describeContents request to the managed virtual, where an override
            // answers.
            return __this.DescribeContents();
        }

        [Register("describeContents", "()I", "GetDescribeContentsHandler")]
        public virtual unsafe int DescribeContents()
        {
            // The int result comes back as a JNI primitive, so there is no reference to release.
            return _members.InstanceMethods.InvokeVirtualInt32Method("describeContents.()I", this, null);
        }

        static Delegate GetGetIdentifier_IHandler()
        {
            if (cb_getIdentifier_I == null)
                cb_getIdentifier_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_L(n_GetIdentifier_I));
            return cb_getIdentifier_I;
        }

        static IntPtr n_GetIdentifier_I(IntPtr jnienv, IntPtr native__this, int i)
        {
            var __this = Java.Lang.Object.GetObject<Region>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The index arrives as a Java int and goes unchanged to the managed GetIdentifier; the
            // result is returned to Java as a local reference.
            return JNIEnv.ToLocalJniHandle(__this.GetIdentifier(i));
        }

        [Register("getIdentifier", "(I)Lorg/altbeacon/beacon/Identifier;", "GetGetIdentifier_IHandler")]
        public virtual unsafe Identifier GetIdentifier(int i)
        {
            // One-slot argument array on the stack holding the index; its bounds are checked, if
            // at all, by the Java method.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(i);
            var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getIdentifier.(I)Lorg/altbeacon/beacon/Identifier;", this, args);
            return Java.Lang.Object.GetObject<Identifier>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetHasSameIdentifiers_Lorg_altbeacon_beacon_Region_Handler()
        {
            if (cb_hasSameIdentifiers_Lorg_altbeacon_beacon_Region_ == null)
                cb_hasSameIdentifiers_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_Z(n_HasSameIdentifiers_Lorg_altbeacon_beacon_Region_));
            return cb_hasSameIdentifiers_Lorg_altbeacon_beacon_Region_;
        }

        static bool n_HasSameIdentifiers_Lorg_altbeacon_beacon_Region_(IntPtr jnienv, IntPtr native__this, IntPtr native_region)
        {
            var __this = Java.Lang.Object.GetObject<Region>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The argument region is also a borrowed reference, looked up with DoNotTransfer so
            // the managed side does not free Java's reference.
            var region = Java.Lang.Object.GetObject<Region>(native_region, JniHandleOwnership.DoNotTransfer);
            return __this.HasSameIdentifiers(region);
        }

        [Register("hasSameIdentifiers", "(Lorg/altbeacon/beacon/Region;)Z", "GetHasSameIdentifiers_Lorg_altbeacon_beacon_Region_Handler")]
        public virtual unsafe bool HasSameIdentifiers(Region region)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null region is passed to Java as a null reference; the comparison itself is
                // done entirely by the Java method.
                args[0] = new JniArgumentValue(region == null ? IntPtr.Zero : region.Handle);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("hasSameIdentifiers.(Lorg/altbeacon/beacon/Region;)Z", this, args);
            }
            finally
            {
                // Keeps the argument wrapper alive until the boolean result is back, since only
                // its handle crossed into Java.
                GC.KeepAlive(region);
            }
        }

        static Delegate GetMatchesBeacon_Lorg_altbeacon_beacon_Beacon_Handler()
        {
            if (cb_matchesBeacon_Lorg_altbeacon_beacon_Beacon_ == null)
                cb_matchesBeacon_Lorg_altbeacon_beacon_Beacon_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_Z(n_MatchesBeacon_Lorg_altbeacon_beacon_Beacon_));
            return cb_matchesBeacon_Lorg_altbeacon_beacon_Beacon_;
        }

        static bool n_MatchesBeacon_Lorg_altbeacon_beacon_Beacon_(IntPtr jnienv, IntPtr native__this, IntPtr native_beacon)
        {
            var __this = Java.Lang.Object.GetObject<Region>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the borrowed beacon reference before handing it to the managed virtual.
            var beacon = Java.Lang.Object.GetObject<Beacon>(native_beacon, JniHandleOwnership.DoNotTransfer);
            return __this.MatchesBeacon(beacon);
        }

        [Register("matchesBeacon", "(Lorg/altbeacon/beacon/Beacon;)Z", "GetMatchesBeacon_Lorg_altbeacon_beacon_Beacon_Handler")]
        public virtual unsafe bool MatchesBeacon(Beacon beacon)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(beacon == null ? IntPtr.Zero : beacon.Handle);
                // The managed Beacon's handle is passed through, or null when beacon is null, and
                // the Java method decides the match.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("matchesBeacon.(Lorg/altbeacon/beacon/Beacon;)Z", this, args);
            }
            finally
            {
                GC.KeepAlive(beacon);
            }
        }

        static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler()
        {
            if (cb_writeToParcel_Landroid_os_Parcel_I == null)
                cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_V(n_WriteToParcel_Landroid_os_Parcel_I));
            return cb_writeToParcel_Landroid_os_Parcel_I;
        }

        static void n_WriteToParcel_Landroid_os_Parcel_I(IntPtr jnienv, IntPtr native__this, IntPtr native__out, int native_flags)
        {
            var __this = Java.Lang.Object.GetObject<Region>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var @out = Java.Lang.Object.GetObject<Parcel>(native__out, JniHandleOwnership.DoNotTransfer);
            // The Java int flags are cast straight to ParcelableWriteFlags, so any bit value,
            // known or not, passes through unchanged.
            var flags = (ParcelableWriteFlags)native_flags;
            __this.WriteToParcel(@out, flags);
        }

        [Register("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
        public virtual unsafe void WriteToParcel(Parcel @out, [GeneratedEnum] ParcelableWriteFlags flags)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(@out == null ? IntPtr.Zero : @out.Handle);
                // The flags enum goes back to Java as its plain int value, the reverse of the cast
                // in n_WriteToParcel_Landroid_os_Parcel_I.
                args[1] = new JniArgumentValue((int)flags);
                _members.InstanceMethods.InvokeVirtualVoidMethod("writeToParcel.(Landroid/os/Parcel;I)V", this, args);
            }
            finally
            {
                // Keeps the Parcel wrapper alive while Java writes into it through the borrowed
                // handle.
                GC.KeepAlive(@out);
            }
        }
    }
}
