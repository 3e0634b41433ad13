/*
 * Wraps the Java class org.altbeacon.beacon.Beacon so managed code can read a beacon's state and
 * call its methods over JNI. Public properties and methods call the Java getters, setters and
 * methods by a "name.signature" key through the shared _members table. The protected properties
 * tied to Java fields, such as mRssi and sDistanceCalculator, read and write those fields directly
 * and skip any Java accessor. Each static n_ method is the reverse path: Java calls it, it finds
 * the managed peer and calls the matching virtual member so a managed override can answer. Its
 * Get…Handler builds that delegate once and caches it in a cb_ field.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon {
	[global::Android.Runtime.Register ("org/altbeacon/beacon/Beacon", DoNotGenerateAcw=true)]
	public partial class Beacon : global::Java.Lang.Object, global::Android.OS.IParcelable, global::Java.IO.ISerializable {
		/// <summary>
		/// Holds the callback delegate for getBeaconTypeCode. It stays null until
		/// GetGetBeaconTypeCodeHandler first runs, and the same delegate is returned on every later
		/// request.
		/// </summary>
		static Delegate? cb_getBeaconTypeCode;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on BeaconTypeCode. When a managed subclass
		/// overrides that property, the runtime calls this to get the delegate it binds to the Java
		/// native method, so Java's getBeaconTypeCode calls land in n_GetBeaconTypeCode.
		/// </summary>
		static Delegate GetGetBeaconTypeCodeHandler ()
		{
			if (cb_getBeaconTypeCode == null)
				cb_getBeaconTypeCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBeaconTypeCode);
			return cb_getBeaconTypeCode;
		}

		/// <summary>
		/// native__this belongs to the calling Java frame, so it is wrapped with DoNotTransfer and
		/// never deleted here, and the ! asserts a managed peer is found. Reading the virtual
		/// BeaconTypeCode property is what lets an override supply the value.
		/// </summary>
		static int n_GetBeaconTypeCode (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BeaconTypeCode;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same lazy-cache pattern as cb_getBeaconTypeCode, here for getBluetoothAddress, whose
		/// _JniMarshal_PP_L shape returns an object handle instead of an int.
		/// </summary>
		static Delegate? cb_getBluetoothAddress;
#pragma warning disable 0169
		static Delegate GetGetBluetoothAddressHandler ()
		{
			if (cb_getBluetoothAddress == null)
				cb_getBluetoothAddress = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBluetoothAddress);
			return cb_getBluetoothAddress;
		}

		/// <summary>
		/// Returns a string to Java as a new local reference. JNIEnv.NewString turns the managed
		/// value into a java.lang.String handle that becomes the native return value, and a null
		/// address from an override goes back as a zero handle, which Java sees as null.
		/// </summary>
		static IntPtr n_GetBluetoothAddress (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.BluetoothAddress);
		}
#pragma warning restore 0169

		static Delegate? cb_getBluetoothName;
#pragma warning disable 0169
		static Delegate GetGetBluetoothNameHandler ()
		{
			if (cb_getBluetoothName == null)
				cb_getBluetoothName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBluetoothName);
			return cb_getBluetoothName;
		}

		/// <summary>
		/// Same string round trip as n_GetBluetoothAddress, reading the virtual BluetoothName so
		/// that an override's value is what Java receives.
		/// </summary>
		static IntPtr n_GetBluetoothName (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.BluetoothName);
		}
#pragma warning restore 0169

		static Delegate? cb_getDataFields;
#pragma warning disable 0169
		static Delegate GetGetDataFieldsHandler ()
		{
			if (cb_getDataFields == null)
				cb_getDataFields = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDataFields);
			return cb_getDataFields;
		}

		/// <summary>
		/// Turns the managed IList&lt;Long&gt; from DataFields into a local reference to a Java
		/// list for the caller. The Java.Lang.Long element type mirrors the list of Long that
		/// getDataFields declares.
		/// </summary>
		static IntPtr n_GetDataFields (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Java.Lang.Long>.ToLocalJniHandle (__this.DataFields);
		}
#pragma warning restore 0169

		static Delegate? cb_getDistance;
#pragma warning disable 0169
		static Delegate GetGetDistanceHandler ()
		{
			if (cb_getDistance == null)
				cb_getDistance = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetDistance);
			return cb_getDistance;
		}

		/// <summary>
		/// A jdouble crosses JNI by value, so the virtual Distance result is returned as is, with
		/// no handle to create or release.
		/// </summary>
		static double n_GetDistance (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Distance;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		[global::System.Obsolete ("deprecated")]
		public static global::Android.OS.IParcelableCreator Creator {
			get {
				// Reads the static CREATOR field on every access. GetObjectValue returns a fresh
				// local reference, and TransferLocalRef makes GetObject take it over and release
				// it, so repeated reads do not pile up local references. The ! asserts that the
				// field is set.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/field[@name='beaconDataFactory']"
		[Register ("beaconDataFactory")]
		protected static global::QuabeLia.BoundBeacon.Client.IBeaconDataFactory BeaconDataFactory {
			get {
				// Field keys are the Java field name, a dot, and then its JNI type descriptor. The
				// descriptor must match the declared Java type exactly, or the field ID cannot be
				// resolved.
				return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Client.IBeaconDataFactory> (_members.StaticFields.GetObjectValue ("beaconDataFactory.Lorg/altbeacon/beacon/client/BeaconDataFactory;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				// ToLocalJniHandle makes a new local reference to the value's Java object, or zero
				// for null. The finally block deletes it after SetValue, even if SetValue throws,
				// because the static field keeps its own reference.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue ("beaconDataFactory.Lorg/altbeacon/beacon/client/BeaconDataFactory;", new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/field[@name='mBeaconTypeCode']"
		[Register ("mBeaconTypeCode")]
		protected int MBeaconTypeCode {
			get {
				// Reads the int field mBeaconTypeCode (descriptor I) straight from the Java
				// object. It bypasses getBeaconTypeCode, so neither the Java getter nor a managed
				// override of BeaconTypeCode takes part.
				int __ret = _members.InstanceFields.GetInt32Value ("mBeaconTypeCode.I", this);
				return __ret;
			}
			set {
				// Writes the field directly; no Java method runs as part of the assignment.
				_members.InstanceFields.SetValue ("mBeaconTypeCode.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/field[@name='mBluetoothAddress']"
		[Register ("mBluetoothAddress")]
		protected string? MBluetoothAddress {
			get {
				// JNIEnv.GetString converts the field's java.lang.String to a managed string, and
				// with TransferLocalRef it deletes the local reference that GetObjectValue
				// produced. A null field yields null.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("mBluetoothAddress.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// NewString makes a temporary local java.lang.String for the assignment, and the
				// finally block releases it once SetValue has stored it. A null value goes in as a
				// zero handle, which clears the field.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("mBluetoothAddress.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/field[@name='mBluetoothName']"
		[Register ("mBluetoothName")]
		protected string? MBluetoothName {
			get {
				// Same direct string field read and write as MBluetoothAddress, here for
				// mBluetoothName; it bypasses getBluetoothName.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("mBluetoothName.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("mBluetoothName.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/field[@name='mDataFields']"
		[Register ("mDataFields")]
		protected global::System.Collections.IList? MDataFields {
			get {
				// Gives an untyped IList over the Java list in mDataFields, with items exposed as
				// object. DataFields instead returns an IList<Long> via getDataFields.
				return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("mDataFields.Ljava/util/List;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The handle from JavaList.ToLocalJniHandle is a local reference that must be
				// deleted after SetValue. Doing this in finally keeps the reference table from
				// growing when many assignments run in one JNI frame.
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mDataFields.Ljava/util/List;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/field[@name='mDistance']"
		[Register ("mDistance")]
		protected global::Java.Lang.Double? MDistance {
			get {
				// mDistance is a boxed java.lang.Double, so it can hold null on the Java side, and
				// this property then returns null. Distance instead returns a primitive double
				// from getDistance.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (_members.InstanceFields.GetObjectValue ("mDistance.Ljava/lang/Double;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Setting null stores a Java null in mDistance. A non-null Double is passed as a
				// new local reference that is released in finally.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mDistance.Ljava/lang/Double;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/field[@name='mExtraDataFields']"
		[Register ("mExtraDataFields")]
		protected global::System.Collections.IList? MExtraDataFields {
			get {
				// Untyped view of mExtraDataFields. It is the field counterpart of
				// ExtraDataFields, which goes through getExtraDataFields and setExtraDataFields.
				return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("mExtraDataFields.Ljava/util/List;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mExtraDataFields.Ljava/util/List;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getter half of ExtraDataFields; the setter half has its own cb_
		/// field and handler below.
		/// </summary>
		static Delegate? cb_getExtraDataFields;
#pragma warning disable 0169
		static Delegate GetGetExtraDataFieldsHandler ()
		{
			if (cb_getExtraDataFields == null)
				cb_getExtraDataFields = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetExtraDataFields);
			return cb_getExtraDataFields;
		}

		/// <summary>
		/// Converts the managed list from ExtraDataFields into a local Java list reference, the
		/// same way n_GetDataFields does for DataFields.
		/// </summary>
		static IntPtr n_GetExtraDataFields (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Java.Lang.Long>.ToLocalJniHandle (__this.ExtraDataFields);
		}
#pragma warning restore 0169

		static Delegate? cb_setExtraDataFields_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the setter half of ExtraDataFields. _JniMarshal_PPL_V takes one object
		/// argument after JNIEnv and this and returns void, matching (Ljava/util/List;)V.
		/// </summary>
		static Delegate GetSetExtraDataFields_Ljava_util_List_Handler ()
		{
			if (cb_setExtraDataFields_Ljava_util_List_ == null)
				cb_setExtraDataFields_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetExtraDataFields_Ljava_util_List_);
			return cb_setExtraDataFields_Ljava_util_List_;
		}

		/// <summary>
		/// native_fields is owned by the Java caller, so it is wrapped with DoNotTransfer, and a
		/// Java null arrives as null. The list is then assigned through the virtual ExtraDataFields
		/// setter, so an override receives exactly the list Java passed.
		/// </summary>
		static void n_SetExtraDataFields_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fields)
		{
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<global::Java.Lang.Long>? fields = global::Android.Runtime.JavaList<global::Java.Lang.Long>.FromJniHandle (native_fields, JniHandleOwnership.DoNotTransfer);
			__this.ExtraDataFields = fields;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/field[@name='mFirstCycleDetectionTimestamp']"
		[Register ("mFirstCycleDetectionTimestamp")]
		protected long MFirstCycleDetectionTimestamp {
			get {
				// Reads the 64-bit field mFirstCycleDetectionTimestamp (descriptor J) directly. No
				// unit conversion happens in managed code, so the value is whatever the Java side
				// stored.
				long __ret = _members.InstanceFields.GetInt64Value ("mFirstCycleDetectionTimestamp.J", this);
				return __ret;
			}
			set {
				// Direct write of the long field. The FirstCycleDetectionTimestamp setter instead
				// calls setFirstCycleDetectionTimestamp.
				_members.InstanceFields.SetValue ("mFirstCycleDetectionTimestamp.J", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/field[@name='mIdentifiers']"
		[Register ("mIdentifiers")]
		protected global::System.Collections.IList? MIdentifiers {
			get {
				// Untyped IList over mIdentifiers. Identifiers returns a list typed as Identifier
				// through getIdentifiers instead.
				return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("mIdentifiers.Ljava/util/List;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Assigning replaces the Java list reference held in mIdentifiers, and the
				// temporary local reference is deleted in finally.
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mIdentifiers.Ljava/util/List;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/field[@name='mLastCycleDetectionTimestamp']"
		[Register ("mLastCycleDetectionTimestamp")]
		protected long MLastCycleDetectionTimestamp {
			get {
				// Field counterpart of LastCycleDetectionTimestamp, which goes through
				// getLastCycleDetectionTimestamp and setLastCycleDetectionTimestamp instead of
				// touching the J field.
				long __ret = _members.InstanceFields.GetInt64Value ("mLastCycleDetectionTimestamp.J", this);
				return __ret;
			}
			set {
				_members.InstanceFields.SetValue ("mLastCycleDetectionTimestamp.J", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/field[@name='mManufacturer']"
		[Register ("mManufacturer")]
		protected int MManufacturer {
			get {
				// Direct int read of mManufacturer. Manufacturer is read-only and calls
				// getManufacturer, so within Beacon this protected setter is the only write path.
				int __ret = _members.InstanceFields.GetInt32Value ("mManufacturer.I", this);
				return __ret;
			}
			set {
				_members.InstanceFields.SetValue ("mManufacturer.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/field[@name='mMultiFrameBeacon']"
		[Register ("mMultiFrameBeacon")]
		protected bool MMultiFrameBeacon {
			get {
				// Descriptor Z marks a Java boolean. The value is read directly from
				// mMultiFrameBeacon, while IsMultiFrameBeacon asks isMultiFrameBeacon.
				bool __ret = _members.InstanceFields.GetBooleanValue ("mMultiFrameBeacon.Z", this);
				return __ret;
			}
			set {
				_members.InstanceFields.SetValue ("mMultiFrameBeacon.Z", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/field[@name='mParserIdentifier']"
		[Register ("mParserIdentifier")]
		protected string? MParserIdentifier {
			get {
				// String field read of mParserIdentifier. ParserIdentifier is read-only, so writes
				// happen through this setter or through the Builder's SetParserIdentifier.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("mParserIdentifier.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("mParserIdentifier.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/field[@name='mRssi']"
		[Register ("mRssi")]
		protected int MRssi {
			get {
				// Raw mRssi read. Unlike Rssi, it never dispatches to getRssi or to a managed
				// override.
				int __ret = _members.InstanceFields.GetInt32Value ("mRssi.I", this);
				return __ret;
			}
			set {
				_members.InstanceFields.SetValue ("mRssi.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/field[@name='mServiceUuid']"
		[Register ("mServiceUuid")]
		protected int MServiceUuid {
			get {
				// Reads the int field mServiceUuid directly; ServiceUuid exposes only the Java
				// getter.
				int __ret = _members.InstanceFields.GetInt32Value ("mServiceUuid.I", this);
				return __ret;
			}
			set {
				_members.InstanceFields.SetValue ("mServiceUuid.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/field[@name='mServiceUuid128Bit']"
		[Register ("mServiceUuid128Bit")]
		protected global::System.Collections.Generic.IList<byte>? MServiceUuid128Bit {
			get {
				// Descriptor [B marks a Java byte[]. JavaArray<byte>.FromJniHandle exposes it as
				// IList<byte> and releases the local reference, and a null field yields null.
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (_members.InstanceFields.GetObjectValue ("mServiceUuid128Bit.[B", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The managed list becomes a local Java byte[] reference for the assignment and is
				// released in finally.
				IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mServiceUuid128Bit.[B", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/field[@name='mTxPower']"
		[Register ("mTxPower")]
		protected int MTxPower {
			get {
				// Reads the int field mTxPower directly; TxPower exposes only getTxPower.
				int __ret = _members.InstanceFields.GetInt32Value ("mTxPower.I", this);
				return __ret;
			}
			set {
				_members.InstanceFields.SetValue ("mTxPower.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/field[@name='sDistanceCalculator']"
		[Register ("sDistanceCalculator")]
		protected static global::QuabeLia.BoundBeacon.Distance.IDistanceCalculator? SDistanceCalculator {
			get {
				// Static field, so no instance is involved. This reads sDistanceCalculator
				// directly, whereas DistanceCalculator calls the static getDistanceCalculator
				// method.
				return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Distance.IDistanceCalculator> (_members.StaticFields.GetObjectValue ("sDistanceCalculator.Lorg/altbeacon/beacon/distance/DistanceCalculator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The field belongs to the Java class rather than an instance, so assigning it
				// changes the value every Beacon sees.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue ("sDistanceCalculator.Lorg/altbeacon/beacon/distance/DistanceCalculator;", new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/field[@name='sHardwareEqualityEnforced']"
		[Register ("sHardwareEqualityEnforced")]
		protected static bool SHardwareEqualityEnforced {
			get {
				// Static boolean read of sHardwareEqualityEnforced. The public
				// HardwareEqualityEnforced property calls the Java getter and setter instead.
				bool __ret = _members.StaticFields.GetBooleanValue ("sHardwareEqualityEnforced.Z");
				return __ret;
			}
			set {
				// Static write with no Java method involved; the new value is shared by all
				// instances.
				_members.StaticFields.SetValue ("sHardwareEqualityEnforced.Z", value);
			}
		}

		/// <summary>
		/// Shared member table for org/altbeacon/beacon/Beacon. It resolves the JNI class once,
		/// then looks up and caches method and field IDs by the "name.signature" keys used
		/// throughout. Builder keeps its own table for the nested Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/Beacon", typeof (Beacon));

		/// <summary>
		/// new hides the inherited class_ref, so code in this type gets the Beacon class handle
		/// rather than the base type's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime this class's member table, so inherited Java.Lang.Object code resolves
		/// members against Beacon.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// These two members report the Java class and managed type this wrapper was built for. The
		/// runtime compares them with an instance's actual type when choosing how to dispatch
		/// calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Activation constructor the runtime uses to wrap an existing Java Beacon, such as an
		/// object coming through GetObject. transfer says whether the base takes over the given
		/// reference or leaves it with the caller.
		/// </summary>
		protected Beacon (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/constructor[@name='Beacon' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		protected unsafe Beacon () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means this instance is already bound to a Java object. The
			// constructor returns without making a second one, which would otherwise leave the
			// first without its peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// StartCreateInstance gets the runtime type so a managed subclass is backed by its
				// own registered Java class. SetHandle binds the peer before FinishCreateInstance
				// runs the Java constructor, so callbacks from that constructor into overridden
				// members find a bound instance.
				o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/constructor[@name='Beacon' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
		[Register (".ctor", "(Landroid/os/Parcel;)V", "")]
		[global::System.Obsolete ("deprecated")]
		protected unsafe Beacon (global::Android.OS.Parcel? @in) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the parameterless constructor when a Java object is already
			// bound.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Parcel is sent as a zero handle. Otherwise its existing handle is passed
				// as is, with no new reference made for the call.
				__args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
				JniObjectReference o;
				o = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Parcel;)V", this.GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Parcel;)V", this, __args);
			} finally {
				// KeepAlive holds the Parcel wrapper until the JNI calls have returned, so its
				// handle cannot be finalized and released in the middle of construction.
				GC.KeepAlive (@in);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/constructor[@name='Beacon' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Beacon']]"
		[Register (".ctor", "(Lorg/altbeacon/beacon/Beacon;)V", "")]
		protected unsafe Beacon (global::QuabeLia.BoundBeacon.Beacon? otherBeacon) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Passes another Beacon to the Java constructor that takes a Beacon. When otherBeacon
			// is null, Java receives null.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((otherBeacon == null) ? IntPtr.Zero : ((global::Java.Lang.Object) otherBeacon).Handle);
				JniObjectReference o;
				o = _members.InstanceMethods.StartCreateInstance ("(Lorg/altbeacon/beacon/Beacon;)V", this.GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/altbeacon/beacon/Beacon;)V", this, __args);
			} finally {
				// Keeps otherBeacon's wrapper reachable until both construction steps have
				// finished using its handle.
				GC.KeepAlive (otherBeacon);
			}
		}

		/// <summary>
		/// Delegate cache for describeContents, marked obsolete to match the deprecated Java method
		/// it serves.
		/// </summary>
		static Delegate? cb_describeContents;
#pragma warning disable 0169
		[System.Obsolete]
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_DescribeContents);
			return cb_describeContents;
		}

		[System.Obsolete]
		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			// Routes Java's describeContents call to the virtual DescribeContents, so an
			// override's int result is what Java receives.
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DescribeContents ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Each of the three getId callbacks has its own cached delegate and handler, all with the
		/// same object-returning _JniMarshal_PP_L shape.
		/// </summary>
		static Delegate? cb_getId1;
#pragma warning disable 0169
		static Delegate GetGetId1Handler ()
		{
			if (cb_getId1 == null)
				cb_getId1 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetId1);
			return cb_getId1;
		}

		static IntPtr n_GetId1 (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle returns a new local reference to the Identifier's Java object, or
			// zero when Id1 is null. That reference becomes the native return value, and Java
			// takes ownership of it.
			return JNIEnv.ToLocalJniHandle (__this.Id1);
		}
#pragma warning restore 0169

		static Delegate? cb_getId2;
#pragma warning disable 0169
		static Delegate GetGetId2Handler ()
		{
			if (cb_getId2 == null)
				cb_getId2 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetId2);
			return cb_getId2;
		}

		static IntPtr n_GetId2 (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same return path as n_GetId1, reading the virtual Id2.
			return JNIEnv.ToLocalJniHandle (__this.Id2);
		}
#pragma warning restore 0169

		static Delegate? cb_getId3;
#pragma warning disable 0169
		static Delegate GetGetId3Handler ()
		{
			if (cb_getId3 == null)
				cb_getId3 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetId3);
			return cb_getId3;
		}

		static IntPtr n_GetId3 (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same return path as n_GetId1, reading the virtual Id3.
			return JNIEnv.ToLocalJniHandle (__this.Id3);
		}
#pragma warning restore 0169

		static Delegate? cb_getIdentifier_I;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPI_L adds one jint parameter before the object return, matching
		/// (I)Lorg/altbeacon/beacon/Identifier;.
		/// </summary>
		static Delegate GetGetIdentifier_IHandler ()
		{
			if (cb_getIdentifier_I == null)
				cb_getIdentifier_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetIdentifier_I);
			return cb_getIdentifier_I;
		}

		/// <summary>
		/// The jint index is forwarded unchanged to the virtual GetIdentifier, so a managed
		/// override sees the index the Java caller used. For example, Java asking for 2 reaches
		/// GetIdentifier(2).
		/// </summary>
		static IntPtr n_GetIdentifier_I (IntPtr jnienv, IntPtr native__this, int i)
		{
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetIdentifier (i));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getIdentifier' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getIdentifier", "(I)Lorg/altbeacon/beacon/Identifier;", "GetGetIdentifier_IHandler")]
		public virtual unsafe global::QuabeLia.BoundBeacon.Identifier? GetIdentifier (int i)
		{
			// The key pairs the method name with its JNI signature: (I) takes one int, and the
			// return is an Identifier object. _members caches the resolved method ID under this
			// key.
			const string __id = "getIdentifier.(I)Lorg/altbeacon/beacon/Identifier;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// stackalloc puts the single argument on the stack, so the call allocates nothing
				// on the managed heap.
				__args [0] = new JniArgumentValue (i);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetObject with TransferLocalRef wraps and releases the returned local reference.
				// A zero handle from Java gives null, which the nullable return allows.
				return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Identifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate? cb_getIdentifiers;
#pragma warning disable 0169
		static Delegate GetGetIdentifiersHandler ()
		{
			if (cb_getIdentifiers == null)
				cb_getIdentifiers = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIdentifiers);
			return cb_getIdentifiers;
		}

		/// <summary>
		/// Converts the virtual Identifiers list into a local Java list of Identifier objects for
		/// the Java caller, or a zero handle when it is null.
		/// </summary>
		static IntPtr n_GetIdentifiers (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::QuabeLia.BoundBeacon.Identifier>.ToLocalJniHandle (__this.Identifiers);
		}
#pragma warning restore 0169

		static Delegate? cb_isExtraBeaconData;
#pragma warning disable 0169
		static Delegate GetIsExtraBeaconDataHandler ()
		{
			if (cb_isExtraBeaconData == null)
				cb_isExtraBeaconData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsExtraBeaconData);
			return cb_isExtraBeaconData;
		}

		/// <summary>
		/// A jboolean crosses by value, so the virtual IsExtraBeaconData result is returned
		/// directly.
		/// </summary>
		static bool n_IsExtraBeaconData (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsExtraBeaconData;
		}
#pragma warning restore 0169

		static Delegate? cb_isMultiFrameBeacon;
#pragma warning disable 0169
		static Delegate GetIsMultiFrameBeaconHandler ()
		{
			if (cb_isMultiFrameBeacon == null)
				cb_isMultiFrameBeacon = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsMultiFrameBeacon);
			return cb_isMultiFrameBeacon;
		}

		/// <summary>
		/// Same by-value boolean return as n_IsExtraBeaconData, reading the virtual
		/// IsMultiFrameBeacon.
		/// </summary>
		static bool n_IsMultiFrameBeacon (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsMultiFrameBeacon;
		}
#pragma warning restore 0169

		static Delegate? cb_getLastCycleDetectionTimestamp;
#pragma warning disable 0169
		static Delegate GetGetLastCycleDetectionTimestampHandler ()
		{
			if (cb_getLastCycleDetectionTimestamp == null)
				cb_getLastCycleDetectionTimestamp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetLastCycleDetectionTimestamp);
			return cb_getLastCycleDetectionTimestamp;
		}

		/// <summary>
		/// Returns a jlong by value from the virtual LastCycleDetectionTimestamp getter.
		/// </summary>
		static long n_GetLastCycleDetectionTimestamp (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.LastCycleDetectionTimestamp;
		}
#pragma warning restore 0169

		static Delegate? cb_setLastCycleDetectionTimestamp_J;
#pragma warning disable 0169
		static Delegate GetSetLastCycleDetectionTimestamp_JHandler ()
		{
			if (cb_setLastCycleDetectionTimestamp_J == null)
				cb_setLastCycleDetectionTimestamp_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetLastCycleDetectionTimestamp_J);
			return cb_setLastCycleDetectionTimestamp_J;
		}

		/// <summary>
		/// Java's setLastCycleDetectionTimestamp lands here and assigns through the virtual setter,
		/// so an override of the setter runs with the same long value.
		/// </summary>
		static void n_SetLastCycleDetectionTimestamp_J (IntPtr jnienv, IntPtr native__this, long lastCycleDetectionTimestamp)
		{
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LastCycleDetectionTimestamp = lastCycleDetectionTimestamp;
		}
#pragma warning restore 0169

		static Delegate? cb_getManufacturer;
#pragma warning disable 0169
		static Delegate GetGetManufacturerHandler ()
		{
			if (cb_getManufacturer == null)
				cb_getManufacturer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetManufacturer);
			return cb_getManufacturer;
		}

		/// <summary>
		/// Returns the virtual Manufacturer value as a jint.
		/// </summary>
		static int n_GetManufacturer (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Manufacturer;
		}
#pragma warning restore 0169

		static Delegate? cb_getMeasurementCount;
#pragma warning disable 0169
		static Delegate GetGetMeasurementCountHandler ()
		{
			if (cb_getMeasurementCount == null)
				cb_getMeasurementCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMeasurementCount);
			return cb_getMeasurementCount;
		}

		/// <summary>
		/// Returns the read-only virtual MeasurementCount as a jint; no setter callback exists for
		/// it.
		/// </summary>
		static int n_GetMeasurementCount (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MeasurementCount;
		}
#pragma warning restore 0169

		static Delegate? cb_getPacketCount;
#pragma warning disable 0169
		static Delegate GetGetPacketCountHandler ()
		{
			if (cb_getPacketCount == null)
				cb_getPacketCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPacketCount);
			return cb_getPacketCount;
		}

		/// <summary>
		/// Getter callback for PacketCount; the setter has its own n_SetPacketCount_I.
		/// </summary>
		static int n_GetPacketCount (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.PacketCount;
		}
#pragma warning restore 0169

		static Delegate? cb_setPacketCount_I;
#pragma warning disable 0169
		static Delegate GetSetPacketCount_IHandler ()
		{
			if (cb_setPacketCount_I == null)
				cb_setPacketCount_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPacketCount_I);
			return cb_setPacketCount_I;
		}

		/// <summary>
		/// The jint from Java is assigned through the virtual PacketCount setter. For example,
		/// setPacketCount(3) from Java makes an override's setter see 3.
		/// </summary>
		static void n_SetPacketCount_I (IntPtr jnienv, IntPtr native__this, int packetCount)
		{
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.PacketCount = packetCount;
		}
#pragma warning restore 0169

		static Delegate? cb_getParserIdentifier;
#pragma warning disable 0169
		static Delegate GetGetParserIdentifierHandler ()
		{
			if (cb_getParserIdentifier == null)
				cb_getParserIdentifier = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetParserIdentifier);
			return cb_getParserIdentifier;
		}

		/// <summary>
		/// Returns ParserIdentifier as a new java.lang.String local reference, or zero when it is
		/// null.
		/// </summary>
		static IntPtr n_GetParserIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ParserIdentifier);
		}
#pragma warning restore 0169

		static Delegate? cb_getRssi;
#pragma warning disable 0169
		static Delegate GetGetRssiHandler ()
		{
			if (cb_getRssi == null)
				cb_getRssi = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRssi);
			return cb_getRssi;
		}

		/// <summary>
		/// Getter callback for Rssi, returning the virtual value as a jint.
		/// </summary>
		static int n_GetRssi (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Rssi;
		}
#pragma warning restore 0169

		static Delegate? cb_setRssi_I;
#pragma warning disable 0169
		static Delegate GetSetRssi_IHandler ()
		{
			if (cb_setRssi_I == null)
				cb_setRssi_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetRssi_I);
			return cb_setRssi_I;
		}

		/// <summary>
		/// Java's setRssi lands here, and the jint is assigned through the virtual Rssi setter.
		/// </summary>
		static void n_SetRssi_I (IntPtr jnienv, IntPtr native__this, int rssi)
		{
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Rssi = rssi;
		}
#pragma warning restore 0169

		static Delegate? cb_getRunningAverageRssi;
#pragma warning disable 0169
		static Delegate GetGetRunningAverageRssiHandler ()
		{
			if (cb_getRunningAverageRssi == null)
				cb_getRunningAverageRssi = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetRunningAverageRssi);
			return cb_getRunningAverageRssi;
		}

		/// <summary>
		/// Callback for the parameterless getRunningAverageRssi. The obsolete overload with a
		/// double parameter has its own _D delegate and handler further down.
		/// </summary>
		static double n_GetRunningAverageRssi (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RunningAverageRssi;
		}
#pragma warning restore 0169

		static Delegate? cb_setRunningAverageRssi_D;
#pragma warning disable 0169
		static Delegate GetSetRunningAverageRssi_DHandler ()
		{
			if (cb_setRunningAverageRssi_D == null)
				cb_setRunningAverageRssi_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetRunningAverageRssi_D);
			return cb_setRunningAverageRssi_D;
		}

		/// <summary>
		/// Java's setRunningAverageRssi lands here and assigns the jdouble through the virtual
		/// RunningAverageRssi setter.
		/// </summary>
		static void n_SetRunningAverageRssi_D (IntPtr jnienv, IntPtr native__this, double rssi)
		{
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RunningAverageRssi = rssi;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getRunningAverageRssi' and count(parameter)=1 and parameter[1][@type='double']]"
		[global::System.Obsolete ("deprecated")]
		[Register ("getRunningAverageRssi", "(D)D", "GetGetRunningAverageRssi_DHandler")]
		public virtual unsafe double GetRunningAverageRssi (double rssi)
		{
			// Overload taking a double. Its Register connector names
			// GetGetRunningAverageRssi_DHandler, so Java overrides of this signature route to
			// n_GetRunningAverageRssi_D rather than to the parameterless getter's callback.
			const string __id = "getRunningAverageRssi.(D)D";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (rssi);
				// InvokeVirtualDoubleMethod yields a primitive, so the result needs no handle
				// cleanup.
				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the double-argument overload. _JniMarshal_PPD_D takes a jdouble and
		/// returns a jdouble.
		/// </summary>
		static Delegate? cb_getRunningAverageRssi_D;
#pragma warning disable 0169
		[System.Obsolete]
		static Delegate GetGetRunningAverageRssi_DHandler ()
		{
			if (cb_getRunningAverageRssi_D == null)
				cb_getRunningAverageRssi_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_D) n_GetRunningAverageRssi_D);
			return cb_getRunningAverageRssi_D;
		}

		[System.Obsolete]
		static double n_GetRunningAverageRssi_D (IntPtr jnienv, IntPtr native__this, double rssi)
		{
			// Forwards the jdouble argument to the virtual overload, so the value an override
			// computes is what Java receives.
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetRunningAverageRssi (rssi);
		}
#pragma warning restore 0169

		static Delegate? cb_getServiceUuid;
#pragma warning disable 0169
		static Delegate GetGetServiceUuidHandler ()
		{
			if (cb_getServiceUuid == null)
				cb_getServiceUuid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetServiceUuid);
			return cb_getServiceUuid;
		}

		static int n_GetServiceUuid (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the virtual ServiceUuid as a jint.
			return __this.ServiceUuid;
		}
#pragma warning restore 0169

		static Delegate? cb_getServiceUuid128Bit;
#pragma warning disable 0169
		static Delegate GetGetServiceUuid128BitHandler ()
		{
			if (cb_getServiceUuid128Bit == null)
				cb_getServiceUuid128Bit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetServiceUuid128Bit);
			return cb_getServiceUuid128Bit;
		}

		static IntPtr n_GetServiceUuid128Bit (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JNIEnv.NewArray builds a Java byte[] from the managed array for the return value. A
			// null array from an override goes back as a zero handle.
			return JNIEnv.NewArray (__this.GetServiceUuid128Bit ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getServiceUuid128Bit' and count(parameter)=0]"
		[Register ("getServiceUuid128Bit", "()[B", "GetGetServiceUuid128BitHandler")]
		public virtual unsafe byte[] GetServiceUuid128Bit ()
		{
			const string __id = "getServiceUuid128Bit.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetArray converts the returned Java byte[] to a managed byte[], and with
				// TransferLocalRef it releases the local reference. A zero handle gives null.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate? cb_getTxPower;
#pragma warning disable 0169
		static Delegate GetGetTxPowerHandler ()
		{
			if (cb_getTxPower == null)
				cb_getTxPower = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTxPower);
			return cb_getTxPower;
		}

		static int n_GetTxPower (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the virtual TxPower as a jint.
			return __this.TxPower;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='requestData' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.BeaconDataNotifier']]"
		[Register ("requestData", "(Lorg/altbeacon/beacon/BeaconDataNotifier;)V", "GetRequestData_Lorg_altbeacon_beacon_BeaconDataNotifier_Handler")]
		public virtual unsafe void RequestData (global::QuabeLia.BoundBeacon.IBeaconDataNotifier? notifier)
		{
			// Sends the notifier's handle, or zero for null, to Java's requestData. KeepAlive
			// spans only this call.
			const string __id = "requestData.(Lorg/altbeacon/beacon/BeaconDataNotifier;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((notifier == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notifier).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (notifier);
			}
		}

		static Delegate? cb_requestData_Lorg_altbeacon_beacon_BeaconDataNotifier_;
#pragma warning disable 0169
		static Delegate GetRequestData_Lorg_altbeacon_beacon_BeaconDataNotifier_Handler ()
		{
			if (cb_requestData_Lorg_altbeacon_beacon_BeaconDataNotifier_ == null)
				cb_requestData_Lorg_altbeacon_beacon_BeaconDataNotifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RequestData_Lorg_altbeacon_beacon_BeaconDataNotifier_);
			return cb_requestData_Lorg_altbeacon_beacon_BeaconDataNotifier_;
		}

		/// <summary>
		/// Both native__this and native_notifier are owned by Java, so both are wrapped with
		/// DoNotTransfer before the virtual RequestData runs.
		/// </summary>
		static void n_RequestData_Lorg_altbeacon_beacon_BeaconDataNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notifier)
		{
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::QuabeLia.BoundBeacon.IBeaconDataNotifier? notifier = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.IBeaconDataNotifier> (native_notifier, JniHandleOwnership.DoNotTransfer);
			__this.RequestData (notifier);
		}
#pragma warning restore 0169

		static Delegate? cb_setRssiMeasurementCount_I;
#pragma warning disable 0169
		static Delegate GetSetRssiMeasurementCount_IHandler ()
		{
			if (cb_setRssiMeasurementCount_I == null)
				cb_setRssiMeasurementCount_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetRssiMeasurementCount_I);
			return cb_setRssiMeasurementCount_I;
		}

		/// <summary>
		/// Forwards the jint to the virtual SetRssiMeasurementCount, so an override receives Java's
		/// value.
		/// </summary>
		static void n_SetRssiMeasurementCount_I (IntPtr jnienv, IntPtr native__this, int rssiMeasurementCount)
		{
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetRssiMeasurementCount (rssiMeasurementCount);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='setRssiMeasurementCount' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setRssiMeasurementCount", "(I)V", "GetSetRssiMeasurementCount_IHandler")]
		public virtual unsafe void SetRssiMeasurementCount (int rssiMeasurementCount)
		{
			// Void call with one int argument; nothing comes back, so there is no result to wrap
			// or release.
			const string __id = "setRssiMeasurementCount.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (rssiMeasurementCount);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[global::System.Obsolete ("deprecated")]
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel? out1, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			// Two arguments share one stackalloc block, in the order (Landroid/os/Parcel;I)V
			// expects. Slot 0 holds the Parcel handle (zero for null) and slot 1 holds the flags
			// cast to int.
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((out1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) out1).Handle);
				__args [1] = new JniArgumentValue ((int) flags);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (out1);
			}
		}

		static Delegate? cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		[System.Obsolete]
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		[System.Obsolete]
		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native__out, int native_flags)
		{
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Parcel? out1 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native__out, JniHandleOwnership.DoNotTransfer);
			// The jint flags become the managed enum by a plain cast. For example, 1 becomes
			// ParcelableWriteFlags.ReturnValue, and unlisted bits pass through unchanged.
			global::Android.OS.ParcelableWriteFlags flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
			__this.WriteToParcel (out1, flags);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='calculateDistance' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='double']]"
		[global::Android.Runtime.Register ("calculateDistance", "(ID)Ljava/lang/Double;", "")]
		protected static unsafe global::Java.Lang.Double CalculateDistance (int txPower, double bestRssiAvailable)
		{
			// Static call, so no instance is passed. txPower goes as a jint and bestRssiAvailable
			// as a jdouble, so (-59, -70.5) reach Java as exactly those values. The result is a
			// java.lang.Double object, and the ! asserts it is non-null.
			const string __id = "calculateDistance.(ID)Ljava/lang/Double;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (txPower);
				__args [1] = new JniArgumentValue (bestRssiAvailable);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getDistanceCalculator' and count(parameter)=0]"
		public static unsafe global::QuabeLia.BoundBeacon.Distance.IDistanceCalculator? DistanceCalculator {
			[global::Android.Runtime.Register ("getDistanceCalculator", "()Lorg/altbeacon/beacon/distance/DistanceCalculator;", "")]
			get {
				// Calls the static getDistanceCalculator, whereas SDistanceCalculator reads the
				// field directly. A Java null gives null.
				const string __id = "getDistanceCalculator.()Lorg/altbeacon/beacon/distance/DistanceCalculator;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Distance.IDistanceCalculator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setDistanceCalculator", "(Lorg/altbeacon/beacon/distance/DistanceCalculator;)V", "")]
			set {
				const string __id = "setDistanceCalculator.(Lorg/altbeacon/beacon/distance/DistanceCalculator;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// null is sent as a zero handle. Otherwise the value's existing handle is
					// passed, and KeepAlive holds the wrapper until the static call returns.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getHardwareEqualityEnforced' and count(parameter)=0]"
		public static unsafe bool HardwareEqualityEnforced {
			[global::Android.Runtime.Register ("getHardwareEqualityEnforced", "()Z", "")]
			get {
				// Static boolean getter that calls getHardwareEqualityEnforced rather than reading
				// the field.
				const string __id = "getHardwareEqualityEnforced.()Z";
				try {
					var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
					return __rm;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setHardwareEqualityEnforced", "(Z)V", "")]
			set {
				const string __id = "setHardwareEqualityEnforced.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The bool is passed as a jboolean argument to the static
					// setHardwareEqualityEnforced.
					__args [0] = new JniArgumentValue (value);
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='describeContents' and count(parameter)=0]"
		[global::System.Obsolete ("deprecated")]
		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			const string __id = "describeContents.()I";
			try {
				// Calls Java's describeContents and returns its int result unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getBeaconTypeCode' and count(parameter)=0]"
		public virtual unsafe int BeaconTypeCode {
			[Register ("getBeaconTypeCode", "()I", "GetGetBeaconTypeCodeHandler")]
			get {
				// InvokeVirtualInt32Method calls getBeaconTypeCode virtually when this object's
				// type is exactly Beacon. For a managed subclass it calls Beacon's own
				// implementation non-virtually, so an override reading base.BeaconTypeCode reaches
				// Java rather than looping back through n_GetBeaconTypeCode.
				const string __id = "getBeaconTypeCode.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getBluetoothAddress' and count(parameter)=0]"
		public virtual unsafe string? BluetoothAddress {
			[Register ("getBluetoothAddress", "()Ljava/lang/String;", "GetGetBluetoothAddressHandler")]
			get {
				const string __id = "getBluetoothAddress.()Ljava/lang/String;";
				try {
					// Same dispatch rule as BeaconTypeCode. The returned java.lang.String becomes
					// a managed string, and its local reference is released.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getBluetoothName' and count(parameter)=0]"
		public virtual unsafe string? BluetoothName {
			[Register ("getBluetoothName", "()Ljava/lang/String;", "GetGetBluetoothNameHandler")]
			get {
				const string __id = "getBluetoothName.()Ljava/lang/String;";
				try {
					// Same string conversion and reference release as BluetoothAddress, calling
					// getBluetoothName.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getDataFields' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Java.Lang.Long>? DataFields {
			[Register ("getDataFields", "()Ljava/util/List;", "GetGetDataFieldsHandler")]
			get {
				const string __id = "getDataFields.()Ljava/util/List;";
				try {
					// FromJniHandle wraps the returned Java list as IList<Long> and takes over the
					// local reference; a Java null gives null.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaList<global::Java.Lang.Long>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getDistance' and count(parameter)=0]"
		public virtual unsafe double Distance {
			[Register ("getDistance", "()D", "GetGetDistanceHandler")]
			get {
				const string __id = "getDistance.()D";
				try {
					// Primitive double result, so there is no reference to release.
					var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='setExtraDataFields' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.Long&gt;']]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Java.Lang.Long>? ExtraDataFields {
			[Register ("getExtraDataFields", "()Ljava/util/List;", "GetGetExtraDataFieldsHandler")]
			get {
				const string __id = "getExtraDataFields.()Ljava/util/List;";
				try {
					// Same typed list conversion as DataFields, calling getExtraDataFields.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaList<global::Java.Lang.Long>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setExtraDataFields", "(Ljava/util/List;)V", "GetSetExtraDataFields_Ljava_util_List_Handler")]
			set {
				const string __id = "setExtraDataFields.(Ljava/util/List;)V";
				// The list handle is made before the try so the finally can release it whatever
				// the call does. A null list gives a zero handle, which Java receives as null.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Java.Lang.Long>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deletes the temporary Java list reference. KeepAlive then holds the managed
					// list until this point, so it is not collected while Java uses its handle.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getter half of FirstCycleDetectionTimestamp; _JniMarshal_PP_J
		/// returns a jlong.
		/// </summary>
		static Delegate? cb_getFirstCycleDetectionTimestamp;
#pragma warning disable 0169
		static Delegate GetGetFirstCycleDetectionTimestampHandler ()
		{
			if (cb_getFirstCycleDetectionTimestamp == null)
				cb_getFirstCycleDetectionTimestamp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetFirstCycleDetectionTimestamp);
			return cb_getFirstCycleDetectionTimestamp;
		}

		/// <summary>
		/// Returns the virtual FirstCycleDetectionTimestamp by value as a jlong.
		/// </summary>
		static long n_GetFirstCycleDetectionTimestamp (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.FirstCycleDetectionTimestamp;
		}
#pragma warning restore 0169

		static Delegate? cb_setFirstCycleDetectionTimestamp_J;
#pragma warning disable 0169
		static Delegate GetSetFirstCycleDetectionTimestamp_JHandler ()
		{
			if (cb_setFirstCycleDetectionTimestamp_J == null)
				cb_setFirstCycleDetectionTimestamp_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetFirstCycleDetectionTimestamp_J);
			return cb_setFirstCycleDetectionTimestamp_J;
		}

		/// <summary>
		/// Java's setFirstCycleDetectionTimestamp lands here and assigns the long through the
		/// virtual setter.
		/// </summary>
		static void n_SetFirstCycleDetectionTimestamp_J (IntPtr jnienv, IntPtr native__this, long firstCycleDetectionTimestamp)
		{
			global::QuabeLia.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.FirstCycleDetectionTimestamp = firstCycleDetectionTimestamp;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getFirstCycleDetectionTimestamp' and count(parameter)=0]"
		public virtual unsafe long FirstCycleDetectionTimestamp {
			[Register ("getFirstCycleDetectionTimestamp", "()J", "GetGetFirstCycleDetectionTimestampHandler")]
			get {
				const string __id = "getFirstCycleDetectionTimestamp.()J";
				try {
					// InvokeVirtualInt64Method returns the jlong directly, with no conversion.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setFirstCycleDetectionTimestamp", "(J)V", "GetSetFirstCycleDetectionTimestamp_JHandler")]
			set {
				const string __id = "setFirstCycleDetectionTimestamp.(J)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The long is passed as a jlong argument unchanged.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getId1' and count(parameter)=0]"
		public virtual unsafe global::QuabeLia.BoundBeacon.Identifier? Id1 {
			[Register ("getId1", "()Lorg/altbeacon/beacon/Identifier;", "GetGetId1Handler")]
			get {
				const string __id = "getId1.()Lorg/altbeacon/beacon/Identifier;";
				try {
					// Wraps the returned Identifier; a zero handle from Java yields null.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Identifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getId2' and count(parameter)=0]"
		public virtual unsafe global::QuabeLia.BoundBeacon.Identifier? Id2 {
			[Register ("getId2", "()Lorg/altbeacon/beacon/Identifier;", "GetGetId2Handler")]
			get {
				const string __id = "getId2.()Lorg/altbeacon/beacon/Identifier;";
				try {
					// Same Identifier wrapping as Id1, calling getId2.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Identifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getId3' and count(parameter)=0]"
		public virtual unsafe global::QuabeLia.BoundBeacon.Identifier? Id3 {
			[Register ("getId3", "()Lorg/altbeacon/beacon/Identifier;", "GetGetId3Handler")]
			get {
				const string __id = "getId3.()Lorg/altbeacon/beacon/Identifier;";
				try {
					// Same Identifier wrapping as Id1, calling getId3.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Identifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getIdentifiers' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::QuabeLia.BoundBeacon.Identifier>? Identifiers {
			[Register ("getIdentifiers", "()Ljava/util/List;", "GetGetIdentifiersHandler")]
			get {
				const string __id = "getIdentifiers.()Ljava/util/List;";
				try {
					// Wraps the returned Java list as IList<Identifier> and takes over its local
					// reference.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaList<global::QuabeLia.BoundBeacon.Identifier>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='isExtraBeaconData' and count(parameter)=0]"
		public virtual unsafe bool IsExtraBeaconData {
			[Register ("isExtraBeaconData", "()Z", "GetIsExtraBeaconDataHandler")]
			get {
				const string __id = "isExtraBeaconData.()Z";
				try {
					// Boolean result of isExtraBeaconData, returned by value.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='isMultiFrameBeacon' and count(parameter)=0]"
		public virtual unsafe bool IsMultiFrameBeacon {
			[Register ("isMultiFrameBeacon", "()Z", "GetIsMultiFrameBeaconHandler")]
			get {
				const string __id = "isMultiFrameBeacon.()Z";
				try {
					// Boolean result of isMultiFrameBeacon, returned by value.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getLastCycleDetectionTimestamp' and count(parameter)=0]"
		public virtual unsafe long LastCycleDetectionTimestamp {
			[Register ("getLastCycleDetectionTimestamp", "()J", "GetGetLastCycleDetectionTimestampHandler")]
			get {
				const string __id = "getLastCycleDetectionTimestamp.()J";
				try {
					// Long result of getLastCycleDetectionTimestamp, returned by value.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setLastCycleDetectionTimestamp", "(J)V", "GetSetLastCycleDetectionTimestamp_JHandler")]
			set {
				const string __id = "setLastCycleDetectionTimestamp.(J)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the long to setLastCycleDetectionTimestamp as a jlong.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getManufacturer' and count(parameter)=0]"
		public virtual unsafe int Manufacturer {
			[Register ("getManufacturer", "()I", "GetGetManufacturerHandler")]
			get {
				const string __id = "getManufacturer.()I";
				try {
					// Int result of getManufacturer, returned by value.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getMeasurementCount' and count(parameter)=0]"
		public virtual unsafe int MeasurementCount {
			[Register ("getMeasurementCount", "()I", "GetGetMeasurementCountHandler")]
			get {
				const string __id = "getMeasurementCount.()I";
				try {
					// Int result of getMeasurementCount; this property has no setter.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getPacketCount' and count(parameter)=0]"
		public virtual unsafe int PacketCount {
			[Register ("getPacketCount", "()I", "GetGetPacketCountHandler")]
			get {
				const string __id = "getPacketCount.()I";
				try {
					// Int result of getPacketCount, returned by value.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setPacketCount", "(I)V", "GetSetPacketCount_IHandler")]
			set {
				const string __id = "setPacketCount.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the int to setPacketCount as a jint.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getParserIdentifier' and count(parameter)=0]"
		public virtual unsafe string? ParserIdentifier {
			[Register ("getParserIdentifier", "()Ljava/lang/String;", "GetGetParserIdentifierHandler")]
			get {
				const string __id = "getParserIdentifier.()Ljava/lang/String;";
				try {
					// Converts getParserIdentifier's string result and releases its local
					// reference; a Java null gives null.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getRssi' and count(parameter)=0]"
		public virtual unsafe int Rssi {
			[Register ("getRssi", "()I", "GetGetRssiHandler")]
			get {
				const string __id = "getRssi.()I";
				try {
					// Int result of getRssi, returned by value.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setRssi", "(I)V", "GetSetRssi_IHandler")]
			set {
				const string __id = "setRssi.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the int to setRssi as a jint.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getRunningAverageRssi' and count(parameter)=0]"
		public virtual unsafe double RunningAverageRssi {
			[Register ("getRunningAverageRssi", "()D", "GetGetRunningAverageRssiHandler")]
			get {
				const string __id = "getRunningAverageRssi.()D";
				try {
					// Double result of the parameterless getRunningAverageRssi.
					var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setRunningAverageRssi", "(D)V", "GetSetRunningAverageRssi_DHandler")]
			set {
				const string __id = "setRunningAverageRssi.(D)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the double to setRunningAverageRssi as a jdouble.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getServiceUuid' and count(parameter)=0]"
		public virtual unsafe int ServiceUuid {
			[Register ("getServiceUuid", "()I", "GetGetServiceUuidHandler")]
			get {
				const string __id = "getServiceUuid.()I";
				try {
					// Int result of getServiceUuid, returned by value.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getTxPower' and count(parameter)=0]"
		public virtual unsafe int TxPower {
			[Register ("getTxPower", "()I", "GetGetTxPowerHandler")]
			get {
				const string __id = "getTxPower.()I";
				try {
					// Int result of getTxPower, returned by value.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}
	}
}
