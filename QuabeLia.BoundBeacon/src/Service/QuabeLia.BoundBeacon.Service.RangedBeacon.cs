/*
 * Exposes the Java class org.altbeacon.beacon.service.RangedBeacon to C# by forwarding its
 * constructor, methods and fields to the Java object through JNI. Calls made from C# go out
 * through the shared static _members table, which resolves each Java method or field from the
 * name-and-signature strings used below. Calls that Java makes into a managed subclass come back
 * through the static n_ methods. The runtime finds these through the handler name in each Register
 * attribute, looks up the managed peer, and calls the matching virtual member so that an override
 * runs. Apart from the two constants, all state lives in the Java object and is read or written on
 * each access.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon.Service
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangedBeacon']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/RangedBeacon", DoNotGenerateAcw=true)]
	public class RangedBeacon : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Keyed on the JNI class name, this resolves and caches the method and field IDs for the
		/// signature strings below, and the type argument ties that Java class to this managed type
		/// as its ManagedPeerType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/RangedBeacon", typeof (RangedBeacon));

		/// <summary>
		/// JNI handle of the Java class, taken from the peer type held by _members; ThresholdClass
		/// hands it to the Java.Lang.Object base.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this wrapper maps
		/// to, and subclasses inherit them unchanged.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The InvokeVirtual calls compare the instance's type with this ManagedPeerType, making a
		/// virtual Java call for an exact RangedBeacon and a non-virtual call to this class's Java
		/// method for a managed subclass, so an override that calls base does not loop back into
		/// itself.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for example one Java hands to C#; transfer says
		/// whether this peer takes over the given reference or leaves it with the caller.
		/// </summary>
		protected RangedBeacon (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangedBeacon']/constructor[@name='RangedBeacon' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Beacon']]"
		[Register (".ctor", "(Lorg/altbeacon/beacon/Beacon;)V", "")]
		public unsafe RangedBeacon (global::QuabeLia.BoundBeacon.Beacon beacon)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the Java side is constructing this managed peer, and
			// creating a second Java object here would leave two objects for one peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null beacon is sent as a zero handle, which the Java constructor receives as
				// null.
				__args [0] = new JniArgumentValue ((object) beacon == null ? IntPtr.Zero : ((global::Java.Lang.Object) beacon).Handle);
				// The Java object is made for the runtime type of this, so a managed subclass gets
				// its own Java type; SetHandle binds the returned local reference to this peer and
				// takes ownership of it before FinishCreateInstance receives this.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/altbeacon/beacon/Beacon;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/altbeacon/beacon/Beacon;)V", this, __args);
			} finally {
				// Keeps the beacon wrapper reachable until the JNI call has used its handle, so
				// the garbage collector cannot finalize it partway through construction.
				GC.KeepAlive (beacon);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getBeacon on a managed subclass; it is created on the
		/// first request and reused afterwards.
		/// </summary>
		static Delegate cb_getBeacon;
#pragma warning disable 0169
		static Delegate GetGetBeaconHandler ()
		{
			if (cb_getBeacon == null)
				cb_getBeacon = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBeacon);
			return cb_getBeacon;
		}

		/// <summary>
		/// Finds the managed peer for the Java object without taking over JNI's reference, reads
		/// the virtual Beacon property so an override runs, and returns a new local reference that
		/// JNI then owns.
		/// </summary>
		static IntPtr n_GetBeacon (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.RangedBeacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.RangedBeacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Beacon);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangedBeacon']/method[@name='getBeacon' and count(parameter)=0]"
		public unsafe virtual global::QuabeLia.BoundBeacon.Beacon Beacon {
			[Register ("getBeacon", "()Lorg/altbeacon/beacon/Beacon;", "GetGetBeaconHandler")]
			get {
				// The Java result arrives as a local reference, and TransferLocalRef makes the
				// returned wrapper responsible for releasing it.
				return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getBeacon.()Lorg/altbeacon/beacon/Beacon;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_isExpired;
#pragma warning disable 0169
		static Delegate GetIsExpiredHandler ()
		{
			if (cb_isExpired == null)
				cb_isExpired = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsExpired);
			return cb_isExpired;
		}

		/// <summary>
		/// Same route as n_GetBeacon, but a boolean result needs no reference handling on the way
		/// back to Java.
		/// </summary>
		static bool n_IsExpired (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.RangedBeacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.RangedBeacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsExpired;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangedBeacon']/method[@name='isExpired' and count(parameter)=0]"
		public unsafe virtual bool IsExpired {
			[Register ("isExpired", "()Z", "GetIsExpiredHandler")]
			get {
				// A method with no arguments gets null in place of an argument array.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isExpired.()Z", this, null);
			}
		}

		static Delegate cb_isTracked;
#pragma warning disable 0169
		static Delegate GetIsTrackedHandler ()
		{
			if (cb_isTracked == null)
				cb_isTracked = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsTracked);
			return cb_isTracked;
		}

		static bool n_IsTracked (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.RangedBeacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.RangedBeacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Tracked;
		}
#pragma warning restore 0169

		/// <summary>
		/// The setter has its own connector, so a single override of Tracked answers both isTracked
		/// and setTracked when Java calls them.
		/// </summary>
		static Delegate cb_setTracked_Z;
#pragma warning disable 0169
		static Delegate GetSetTracked_ZHandler ()
		{
			if (cb_setTracked_Z == null)
				cb_setTracked_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetTracked_Z);
			return cb_setTracked_Z;
		}

		/// <summary>
		/// Java passes the new value as a plain boolean, and it reaches the overridable setter
		/// unchanged.
		/// </summary>
		static void n_SetTracked_Z (IntPtr jnienv, IntPtr native__this, bool tracked)
		{
			global::QuabeLia.BoundBeacon.Service.RangedBeacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.RangedBeacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Tracked = tracked;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangedBeacon']/method[@name='isTracked' and count(parameter)=0]"
// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangedBeacon']/method[@name='setTracked' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public unsafe virtual bool Tracked {
			[Register ("isTracked", "()Z", "GetIsTrackedHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isTracked.()Z", this, null);
			}
			[Register ("setTracked", "(Z)V", "GetSetTracked_ZHandler")]
			set {
				// The bool fills the one JNI argument slot; stackalloc keeps the slot on the stack
				// for the length of this call only.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setTracked.(Z)V", this, __args);
			}
		}

		static Delegate cb_getTrackingAge;
#pragma warning disable 0169
		static Delegate GetGetTrackingAgeHandler ()
		{
			if (cb_getTrackingAge == null)
				cb_getTrackingAge = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetTrackingAge);
			return cb_getTrackingAge;
		}

		/// <summary>
		/// A JNI long (J) maps to a C# long, so the full 64-bit value comes back without narrowing.
		/// </summary>
		static long n_GetTrackingAge (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.RangedBeacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.RangedBeacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TrackingAge;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangedBeacon']/method[@name='getTrackingAge' and count(parameter)=0]"
		public unsafe virtual long TrackingAge {
			[Register ("getTrackingAge", "()J", "GetGetTrackingAgeHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getTrackingAge.()J", this, null);
			}
		}

		static Delegate cb_addMeasurement_Ljava_lang_Integer_;
#pragma warning disable 0169
		static Delegate GetAddMeasurement_Ljava_lang_Integer_Handler ()
		{
			if (cb_addMeasurement_Ljava_lang_Integer_ == null)
				cb_addMeasurement_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddMeasurement_Ljava_lang_Integer_);
			return cb_addMeasurement_Ljava_lang_Integer_;
		}

		/// <summary>
		/// Unlike the getter callbacks, Java passes an object argument here, so rssi is wrapped as
		/// well; DoNotTransfer leaves that reference with JNI, which frees it when the call
		/// returns.
		/// </summary>
		static void n_AddMeasurement_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rssi)
		{
			global::QuabeLia.BoundBeacon.Service.RangedBeacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.RangedBeacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Integer rssi = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_rssi, JniHandleOwnership.DoNotTransfer);
			__this.AddMeasurement (rssi);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangedBeacon']/method[@name='addMeasurement' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
		[Register ("addMeasurement", "(Ljava/lang/Integer;)V", "GetAddMeasurement_Ljava_lang_Integer_Handler")]
		public unsafe virtual void AddMeasurement (global::Java.Lang.Integer rssi)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Java.Lang.Integer is a Java object and not a number, so a null rssi is sent as a
				// zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((object) rssi == null ? IntPtr.Zero : ((global::Java.Lang.Object) rssi).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addMeasurement.(Ljava/lang/Integer;)V", this, __args);
			} finally {
				// Keeps the Integer wrapper alive until Java has used its handle.
				GC.KeepAlive (rssi);
			}
		}

		static Delegate cb_commitMeasurements;
#pragma warning disable 0169
		static Delegate GetCommitMeasurementsHandler ()
		{
			if (cb_commitMeasurements == null)
				cb_commitMeasurements = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CommitMeasurements);
			return cb_commitMeasurements;
		}

		static void n_CommitMeasurements (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.RangedBeacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.RangedBeacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CommitMeasurements ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangedBeacon']/method[@name='commitMeasurements' and count(parameter)=0]"
		[Register ("commitMeasurements", "()V", "GetCommitMeasurementsHandler")]
		public unsafe virtual void CommitMeasurements ()
		{
			// No arguments and no result, so only the method's name and signature are needed.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("commitMeasurements.()V", this, null);
		}

		static Delegate cb_noMeasurementsAvailable;
#pragma warning disable 0169
		static Delegate GetNoMeasurementsAvailableHandler ()
		{
			if (cb_noMeasurementsAvailable == null)
				cb_noMeasurementsAvailable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_NoMeasurementsAvailable);
			return cb_noMeasurementsAvailable;
		}

		static bool n_NoMeasurementsAvailable (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Service.RangedBeacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.RangedBeacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NoMeasurementsAvailable ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangedBeacon']/method[@name='noMeasurementsAvailable' and count(parameter)=0]"
		[Register ("noMeasurementsAvailable", "()Z", "GetNoMeasurementsAvailableHandler")]
		public unsafe virtual bool NoMeasurementsAvailable ()
		{
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("noMeasurementsAvailable.()Z", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangedBeacon']/method[@name='setMaxTrackinAge' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setMaxTrackinAge", "(I)V", "")]
		public static unsafe void SetMaxTrackinAge (int maxTrackinAge)
		{
			// This method is static and has an empty connector, so it has no callback and cannot
			// be overridden; its int argument matches the (I)V signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (maxTrackinAge);
			_members.StaticMethods.InvokeVoidMethod ("setMaxTrackinAge.(I)V", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangedBeacon']/method[@name='setSampleExpirationMilliseconds' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setSampleExpirationMilliseconds", "(J)V", "")]
		public static unsafe void SetSampleExpirationMilliseconds (long milliseconds)
		{
			// The long argument matches the (J)V signature; a static call carries no instance,
			// only the argument array.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (milliseconds);
			_members.StaticMethods.InvokeVoidMethod ("setSampleExpirationMilliseconds.(J)V", __args);
		}

		static Delegate cb_updateBeacon_Lorg_altbeacon_beacon_Beacon_;
#pragma warning disable 0169
		static Delegate GetUpdateBeacon_Lorg_altbeacon_beacon_Beacon_Handler ()
		{
			if (cb_updateBeacon_Lorg_altbeacon_beacon_Beacon_ == null)
				cb_updateBeacon_Lorg_altbeacon_beacon_Beacon_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UpdateBeacon_Lorg_altbeacon_beacon_Beacon_);
			return cb_updateBeacon_Lorg_altbeacon_beacon_Beacon_;
		}

		/// <summary>
		/// Wraps both the receiver and the Beacon argument without taking over JNI's references,
		/// then calls the virtual UpdateBeacon so a managed override runs.
		/// </summary>
		static void n_UpdateBeacon_Lorg_altbeacon_beacon_Beacon_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beacon)
		{
			global::QuabeLia.BoundBeacon.Service.RangedBeacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.RangedBeacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::QuabeLia.BoundBeacon.Beacon beacon = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (native_beacon, JniHandleOwnership.DoNotTransfer);
			__this.UpdateBeacon (beacon);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangedBeacon']/method[@name='updateBeacon' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Beacon']]"
		[Register ("updateBeacon", "(Lorg/altbeacon/beacon/Beacon;)V", "GetUpdateBeacon_Lorg_altbeacon_beacon_Beacon_Handler")]
		public unsafe virtual void UpdateBeacon (global::QuabeLia.BoundBeacon.Beacon beacon)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null beacon is sent as a zero handle, and GC.KeepAlive below keeps a non-null
				// one alive until the call ends.
				__args [0] = new JniArgumentValue ((object) beacon == null ? IntPtr.Zero : ((global::Java.Lang.Object) beacon).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("updateBeacon.(Lorg/altbeacon/beacon/Beacon;)V", this, __args);
			} finally {
				GC.KeepAlive (beacon);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangedBeacon']/field[@name='maxTrackingAge']"
		[Register ("maxTrackingAge")]
		public static long MaxTrackingAge {
			get {
				// A field ID is the field name, a dot, then its JNI type; J means long.
				const string __id = "maxTrackingAge.J";
				var __v = _members.StaticFields.GetInt64Value (__id);
				return __v;
			}
			set {
				const string __id = "maxTrackingAge.J";
				// The value is written into the Java class's static field, so it is shared by the
				// class rather than kept per instance.
				_members.StaticFields.SetValue (__id, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangedBeacon']/field[@name='mFilter']"
		[Register ("mFilter")]
		protected global::QuabeLia.BoundBeacon.Service.IRssiFilter MFilter {
			get {
				// The field's JNI type is the RssiFilter class, and the reference that comes back
				// is wrapped as the IRssiFilter interface under TransferLocalRef.
				const string __id = "mFilter.Lorg/altbeacon/beacon/service/RssiFilter;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.IRssiFilter> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mFilter.Lorg/altbeacon/beacon/service/RssiFilter;";
				// ToLocalJniHandle gives the setter a local reference of its own, which JNI needs
				// as the field value.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// The Java field holds its own reference once set, so the local one is deleted
					// in finally even if SetValue throws; otherwise repeated sets on one thread
					// would fill its local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangedBeacon']/field[@name='DEFAULT_MAX_TRACKING_AGE']"
		[Register ("DEFAULT_MAX_TRACKING_AGE")]
		public const long DefaultMaxTrackingAge = (long) 5000L;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangedBeacon']/field[@name='DEFAULT_SAMPLE_EXPIRATION_MILLISECONDS']"
		[Register ("DEFAULT_SAMPLE_EXPIRATION_MILLISECONDS")]
		public const long DefaultSampleExpirationMilliseconds = (long) 20000L;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangedBeacon']/field[@name='lastTrackedTimeMillis']"
		[Register ("lastTrackedTimeMillis")]
		protected long LastTrackedTimeMillis {
			get {
				const string __id = "lastTrackedTimeMillis.J";
				// Instance field access needs this so JNI knows which object's field to read.
				var __v = _members.InstanceFields.GetInt64Value (__id, this);
				return __v;
			}
			set {
				const string __id = "lastTrackedTimeMillis.J";
				// Writes the long straight into this Java object's field, with no Java setter
				// method in between.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}
	}
}
