/*
 * Wraps the nested Java class Beacon$Builder so managed code can set a Beacon's values one call at
 * a time and then produce the Beacon with Build. Each Set… method and CopyBeaconFields passes its
 * argument to the Java method of the same name and wraps the Builder it returns, so calls can be
 * chained. The Java builder has a Beacon-typed field, mBeacon, which the protected MBeacon
 * property reads or replaces directly. The static n_ methods carry Java calls back to managed
 * overrides, and the Get…Handler methods cache those callback delegates on first use.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon {
	public partial class Beacon {
		// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']"
		[Register ("org/altbeacon/beacon/Beacon$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/field[@name='mBeacon']"
			[Register ("mBeacon")]
			protected global::QuabeLia.BoundBeacon.Beacon? MBeacon {
				// Reads the Java builder's mBeacon field directly. A null field gives null;
				// otherwise the object is wrapped, and TransferLocalRef releases the local
				// reference.
				get {
					return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (_members.InstanceFields.GetObjectValue ("mBeacon.Lorg/altbeacon/beacon/Beacon;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// Replaces mBeacon with another Beacon's Java object (zero for null) without
					// calling any builder method. The temporary local reference is deleted in
					// finally.
					IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("mBeacon.Lorg/altbeacon/beacon/Beacon;", this, new JniObjectReference (native_value));
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Separate member table for org/altbeacon/beacon/Beacon$Builder, the JNI name of the
			/// nested Java class. Keys such as "setRssi.(I)Lorg/altbeacon/beacon/Beacon$Builder;"
			/// resolve against this table, not against Beacon's.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/Beacon$Builder", typeof (Builder));

			/// <summary>
			/// new hides the inherited class_ref, so Builder code gets the Beacon$Builder class
			/// handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returns Builder's own table, so inherited Java.Lang.Object logic resolves members
			/// against Beacon$Builder.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports Beacon$Builder and Builder as the class and type this wrapper covers. The
			/// runtime compares them with an instance's real type when dispatching.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java builder, such as the one each setter returns. transfer says
			/// whether the base takes over that reference.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/constructor[@name='Beacon.Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when this instance already has a Java object bound, so no second
				// builder is created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniObjectReference o;
					// Passing the runtime type lets a managed subclass of Builder be backed by its
					// own Java class. SetHandle binds the peer before FinishCreateInstance runs
					// the Java constructor.
					o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for build, created on the first request by GetBuildHandler and
			/// reused afterwards.
			/// </summary>
			static Delegate? cb_build;
#pragma warning disable 0169
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Java's build call on a managed subclass lands here. The Beacon returned by the
			/// virtual Build goes back as a new local reference, or as zero if an override returns
			/// null.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::QuabeLia.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lorg/altbeacon/beacon/Beacon;", "GetBuildHandler")]
			public virtual unsafe global::QuabeLia.BoundBeacon.Beacon Build ()
			{
				// The signature ()Lorg/altbeacon/beacon/Beacon; takes no arguments, so no argument
				// block is allocated and null is passed instead.
				const string __id = "build.()Lorg/altbeacon/beacon/Beacon;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the produced Beacon and releases the local reference. If a managed
					// peer already exists for that Java object, GetObject returns it, and the !
					// asserts that Java did not return null.
					return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for copyBeaconFields. _JniMarshal_PPL_L takes one object and returns
			/// one.
			/// </summary>
			static Delegate? cb_copyBeaconFields_Lorg_altbeacon_beacon_Beacon_;
#pragma warning disable 0169
			static Delegate GetCopyBeaconFields_Lorg_altbeacon_beacon_Beacon_Handler ()
			{
				if (cb_copyBeaconFields_Lorg_altbeacon_beacon_Beacon_ == null)
					cb_copyBeaconFields_Lorg_altbeacon_beacon_Beacon_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CopyBeaconFields_Lorg_altbeacon_beacon_Beacon_);
				return cb_copyBeaconFields_Lorg_altbeacon_beacon_Beacon_;
			}

			/// <summary>
			/// Both handles come from Java, so the builder and the source Beacon are wrapped with
			/// DoNotTransfer. The Builder returned by the virtual CopyBeaconFields goes back as a
			/// new local reference.
			/// </summary>
			static IntPtr n_CopyBeaconFields_Lorg_altbeacon_beacon_Beacon_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beacon)
			{
				global::QuabeLia.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::QuabeLia.BoundBeacon.Beacon? beacon = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (native_beacon, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CopyBeaconFields (beacon));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='copyBeaconFields' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Beacon']]"
			[Register ("copyBeaconFields", "(Lorg/altbeacon/beacon/Beacon;)Lorg/altbeacon/beacon/Beacon$Builder;", "GetCopyBeaconFields_Lorg_altbeacon_beacon_Beacon_Handler")]
			public virtual unsafe global::QuabeLia.BoundBeacon.Beacon.Builder CopyBeaconFields (global::QuabeLia.BoundBeacon.Beacon? beacon)
			{
				// Sends the source Beacon's handle, or zero for null, to copyBeaconFields and
				// wraps the returned Builder. The copying itself is done by the Java method.
				const string __id = "copyBeaconFields.(Lorg/altbeacon/beacon/Beacon;)Lorg/altbeacon/beacon/Beacon$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((beacon == null) ? IntPtr.Zero : ((global::Java.Lang.Object) beacon).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Keeps the source Beacon's wrapper alive until the call returns, so its
					// handle stays valid while Java reads it.
					GC.KeepAlive (beacon);
				}
			}

			/// <summary>
			/// Cached delegate for setBeaconTypeCode. _JniMarshal_PPI_L takes a jint and returns an
			/// object.
			/// </summary>
			static Delegate? cb_setBeaconTypeCode_I;
#pragma warning disable 0169
			static Delegate GetSetBeaconTypeCode_IHandler ()
			{
				if (cb_setBeaconTypeCode_I == null)
					cb_setBeaconTypeCode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetBeaconTypeCode_I);
				return cb_setBeaconTypeCode_I;
			}

			/// <summary>
			/// The jint type code is forwarded to the virtual SetBeaconTypeCode, and the Builder it
			/// returns goes back to Java as a local reference.
			/// </summary>
			static IntPtr n_SetBeaconTypeCode_I (IntPtr jnienv, IntPtr native__this, int beaconTypeCode)
			{
				global::QuabeLia.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.SetBeaconTypeCode (beaconTypeCode));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setBeaconTypeCode' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setBeaconTypeCode", "(I)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetBeaconTypeCode_IHandler")]
			public virtual unsafe global::QuabeLia.BoundBeacon.Beacon.Builder SetBeaconTypeCode (int beaconTypeCode)
			{
				// The int argument passes by value. The returned Builder is wrapped, its local
				// reference is released, and ! asserts it is non-null.
				const string __id = "setBeaconTypeCode.(I)Lorg/altbeacon/beacon/Beacon$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (beaconTypeCode);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for setBluetoothAddress, which takes a string handle and returns a
			/// builder handle.
			/// </summary>
			static Delegate? cb_setBluetoothAddress_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetBluetoothAddress_Ljava_lang_String_Handler ()
			{
				if (cb_setBluetoothAddress_Ljava_lang_String_ == null)
					cb_setBluetoothAddress_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetBluetoothAddress_Ljava_lang_String_);
				return cb_setBluetoothAddress_Ljava_lang_String_;
			}

			/// <summary>
			/// The address handle belongs to the caller, so GetString reads it with DoNotTransfer
			/// and gives null for a Java null. The Builder result from the override becomes a local
			/// reference.
			/// </summary>
			static IntPtr n_SetBluetoothAddress_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bluetoothAddress)
			{
				global::QuabeLia.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? bluetoothAddress = JNIEnv.GetString (native_bluetoothAddress, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetBluetoothAddress (bluetoothAddress));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setBluetoothAddress' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setBluetoothAddress", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetBluetoothAddress_Ljava_lang_String_Handler")]
			public virtual unsafe global::QuabeLia.BoundBeacon.Beacon.Builder SetBluetoothAddress (string? bluetoothAddress)
			{
				const string __id = "setBluetoothAddress.(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;";
				// NewString creates a local java.lang.String before the try, so the finally can
				// delete it even if the call throws. A null address is sent as a zero handle,
				// which Java reads as null.
				IntPtr native_bluetoothAddress = JNIEnv.NewString (bluetoothAddress);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_bluetoothAddress);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Releases only the temporary string reference; anything the Java builder
					// stored keeps its own reference.
					JNIEnv.DeleteLocalRef (native_bluetoothAddress);
				}
			}

			/// <summary>
			/// Cached delegate for setBluetoothName, with the same string-in, builder-out shape as
			/// the address setter.
			/// </summary>
			static Delegate? cb_setBluetoothName_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetBluetoothName_Ljava_lang_String_Handler ()
			{
				if (cb_setBluetoothName_Ljava_lang_String_ == null)
					cb_setBluetoothName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetBluetoothName_Ljava_lang_String_);
				return cb_setBluetoothName_Ljava_lang_String_;
			}

			/// <summary>
			/// Same string conversion as the address callback, here for the name passed to the
			/// virtual SetBluetoothName.
			/// </summary>
			static IntPtr n_SetBluetoothName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
			{
				global::QuabeLia.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetBluetoothName (name));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setBluetoothName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setBluetoothName", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetBluetoothName_Ljava_lang_String_Handler")]
			public virtual unsafe global::QuabeLia.BoundBeacon.Beacon.Builder SetBluetoothName (string? name)
			{
				const string __id = "setBluetoothName.(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;";
				// The temporary string has the same lifetime as in SetBluetoothAddress: it is
				// created before the try and released in finally.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Cached delegate for setDataFields, which takes a list handle and returns a builder
			/// handle.
			/// </summary>
			static Delegate? cb_setDataFields_Ljava_util_List_;
#pragma warning disable 0169
			static Delegate GetSetDataFields_Ljava_util_List_Handler ()
			{
				if (cb_setDataFields_Ljava_util_List_ == null)
					cb_setDataFields_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetDataFields_Ljava_util_List_);
				return cb_setDataFields_Ljava_util_List_;
			}

			/// <summary>
			/// The Java list is wrapped as IList&lt;Long&gt; without taking ownership and is then
			/// passed to the virtual SetDataFields.
			/// </summary>
			static IntPtr n_SetDataFields_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dataFields)
			{
				global::QuabeLia.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::System.Collections.Generic.IList<global::Java.Lang.Long>? dataFields = global::Android.Runtime.JavaList<global::Java.Lang.Long>.FromJniHandle (native_dataFields, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetDataFields (dataFields));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setDataFields' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.Long&gt;']]"
			[Register ("setDataFields", "(Ljava/util/List;)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetDataFields_Ljava_util_List_Handler")]
			public virtual unsafe global::QuabeLia.BoundBeacon.Beacon.Builder SetDataFields (global::System.Collections.Generic.IList<global::Java.Lang.Long>? dataFields)
			{
				const string __id = "setDataFields.(Ljava/util/List;)Lorg/altbeacon/beacon/Beacon$Builder;";
				// ToLocalJniHandle turns the managed list into a local Java list reference, or
				// zero for null. It is created before the try so that it is always released.
				IntPtr native_dataFields = global::Android.Runtime.JavaList<global::Java.Lang.Long>.ToLocalJniHandle (dataFields);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_dataFields);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Deletes the temporary list reference, and KeepAlive holds the managed list
					// until this point.
					JNIEnv.DeleteLocalRef (native_dataFields);
					GC.KeepAlive (dataFields);
				}
			}

			/// <summary>
			/// Cached delegate for setExtraDataFields, with the same list-in, builder-out shape as
			/// setDataFields.
			/// </summary>
			static Delegate? cb_setExtraDataFields_Ljava_util_List_;
#pragma warning disable 0169
			static Delegate GetSetExtraDataFields_Ljava_util_List_Handler ()
			{
				if (cb_setExtraDataFields_Ljava_util_List_ == null)
					cb_setExtraDataFields_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetExtraDataFields_Ljava_util_List_);
				return cb_setExtraDataFields_Ljava_util_List_;
			}

			/// <summary>
			/// Same conversion as n_SetDataFields, wrapping the Java list for the virtual
			/// SetExtraDataFields.
			/// </summary>
			static IntPtr n_SetExtraDataFields_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_extraDataFields)
			{
				global::QuabeLia.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::System.Collections.Generic.IList<global::Java.Lang.Long>? extraDataFields = global::Android.Runtime.JavaList<global::Java.Lang.Long>.FromJniHandle (native_extraDataFields, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetExtraDataFields (extraDataFields));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setExtraDataFields' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.Long&gt;']]"
			[Register ("setExtraDataFields", "(Ljava/util/List;)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetExtraDataFields_Ljava_util_List_Handler")]
			public virtual unsafe global::QuabeLia.BoundBeacon.Beacon.Builder SetExtraDataFields (global::System.Collections.Generic.IList<global::Java.Lang.Long>? extraDataFields)
			{
				const string __id = "setExtraDataFields.(Ljava/util/List;)Lorg/altbeacon/beacon/Beacon$Builder;";
				// Same list handling as SetDataFields: the local reference is built first, then
				// released with KeepAlive in finally.
				IntPtr native_extraDataFields = global::Android.Runtime.JavaList<global::Java.Lang.Long>.ToLocalJniHandle (extraDataFields);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_extraDataFields);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_extraDataFields);
					GC.KeepAlive (extraDataFields);
				}
			}

			/// <summary>
			/// Each of the three id setters keeps its own cached delegate and connector, all with
			/// the one-string-in, builder-out shape.
			/// </summary>
			static Delegate? cb_setId1_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetId1_Ljava_lang_String_Handler ()
			{
				if (cb_setId1_Ljava_lang_String_ == null)
					cb_setId1_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetId1_Ljava_lang_String_);
				return cb_setId1_Ljava_lang_String_;
			}

			/// <summary>
			/// The string comes in with DoNotTransfer, and the Builder from the virtual SetId1 goes
			/// out as a new local reference.
			/// </summary>
			static IntPtr n_SetId1_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id1String)
			{
				global::QuabeLia.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? id1String = JNIEnv.GetString (native_id1String, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetId1 (id1String));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setId1' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setId1", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetId1_Ljava_lang_String_Handler")]
			public virtual unsafe global::QuabeLia.BoundBeacon.Beacon.Builder SetId1 (string? id1String)
			{
				const string __id = "setId1.(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;";
				// The id string crosses as a temporary java.lang.String. How the text is
				// interpreted happens inside the Java setId1.
				IntPtr native_id1String = JNIEnv.NewString (id1String);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_id1String);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_id1String);
				}
			}

			/// <summary>
			/// Cached delegate for setId2, built once like the setId1 one.
			/// </summary>
			static Delegate? cb_setId2_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetId2_Ljava_lang_String_Handler ()
			{
				if (cb_setId2_Ljava_lang_String_ == null)
					cb_setId2_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetId2_Ljava_lang_String_);
				return cb_setId2_Ljava_lang_String_;
			}

			/// <summary>
			/// Same string-in, builder-out path as n_SetId1, calling the virtual SetId2.
			/// </summary>
			static IntPtr n_SetId2_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id2String)
			{
				global::QuabeLia.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? id2String = JNIEnv.GetString (native_id2String, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetId2 (id2String));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setId2' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setId2", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetId2_Ljava_lang_String_Handler")]
			public virtual unsafe global::QuabeLia.BoundBeacon.Beacon.Builder SetId2 (string? id2String)
			{
				const string __id = "setId2.(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;";
				// Temporary java.lang.String for setId2, deleted in finally; a null input becomes
				// a Java null.
				IntPtr native_id2String = JNIEnv.NewString (id2String);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_id2String);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_id2String);
				}
			}

			/// <summary>
			/// Cached delegate for setId3, built once like the other id setters.
			/// </summary>
			static Delegate? cb_setId3_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetId3_Ljava_lang_String_Handler ()
			{
				if (cb_setId3_Ljava_lang_String_ == null)
					cb_setId3_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetId3_Ljava_lang_String_);
				return cb_setId3_Ljava_lang_String_;
			}

			/// <summary>
			/// Same string-in, builder-out path as n_SetId1, calling the virtual SetId3.
			/// </summary>
			static IntPtr n_SetId3_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id3String)
			{
				global::QuabeLia.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? id3String = JNIEnv.GetString (native_id3String, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetId3 (id3String));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setId3' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setId3", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetId3_Ljava_lang_String_Handler")]
			public virtual unsafe global::QuabeLia.BoundBeacon.Beacon.Builder SetId3 (string? id3String)
			{
				const string __id = "setId3.(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;";
				// Temporary java.lang.String for setId3, deleted in finally; a null input becomes
				// a Java null.
				IntPtr native_id3String = JNIEnv.NewString (id3String);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_id3String);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_id3String);
				}
			}

			/// <summary>
			/// Cached delegate for setIdentifiers, which takes a list of Identifier objects.
			/// </summary>
			static Delegate? cb_setIdentifiers_Ljava_util_List_;
#pragma warning disable 0169
			static Delegate GetSetIdentifiers_Ljava_util_List_Handler ()
			{
				if (cb_setIdentifiers_Ljava_util_List_ == null)
					cb_setIdentifiers_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetIdentifiers_Ljava_util_List_);
				return cb_setIdentifiers_Ljava_util_List_;
			}

			/// <summary>
			/// Wraps the Java list as IList&lt;Identifier&gt;, leaving ownership with Java, and
			/// forwards it to the virtual SetIdentifiers.
			/// </summary>
			static IntPtr n_SetIdentifiers_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_identifiers)
			{
				global::QuabeLia.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::System.Collections.Generic.IList<global::QuabeLia.BoundBeacon.Identifier>? identifiers = global::Android.Runtime.JavaList<global::QuabeLia.BoundBeacon.Identifier>.FromJniHandle (native_identifiers, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetIdentifiers (identifiers));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setIdentifiers' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;org.altbeacon.beacon.Identifier&gt;']]"
			[Register ("setIdentifiers", "(Ljava/util/List;)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetIdentifiers_Ljava_util_List_Handler")]
			public virtual unsafe global::QuabeLia.BoundBeacon.Beacon.Builder SetIdentifiers (global::System.Collections.Generic.IList<global::QuabeLia.BoundBeacon.Identifier>? identifiers)
			{
				const string __id = "setIdentifiers.(Ljava/util/List;)Lorg/altbeacon/beacon/Beacon$Builder;";
				// The typed JavaList<Identifier> conversion turns the managed list into a local
				// Java list of Identifier objects, or zero for a null list.
				IntPtr native_identifiers = global::Android.Runtime.JavaList<global::QuabeLia.BoundBeacon.Identifier>.ToLocalJniHandle (identifiers);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_identifiers);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_identifiers);
					// KeepAlive comes after the delete and keeps the managed list reachable until
					// the call is finished.
					GC.KeepAlive (identifiers);
				}
			}

			/// <summary>
			/// Cached delegate for setManufacturer, with the int-in, builder-out shape.
			/// </summary>
			static Delegate? cb_setManufacturer_I;
#pragma warning disable 0169
			static Delegate GetSetManufacturer_IHandler ()
			{
				if (cb_setManufacturer_I == null)
					cb_setManufacturer_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetManufacturer_I);
				return cb_setManufacturer_I;
			}

			/// <summary>
			/// Forwards the jint to the virtual SetManufacturer and returns the resulting Builder
			/// as a local reference.
			/// </summary>
			static IntPtr n_SetManufacturer_I (IntPtr jnienv, IntPtr native__this, int manufacturer)
			{
				global::QuabeLia.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.SetManufacturer (manufacturer));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setManufacturer' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setManufacturer", "(I)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetManufacturer_IHandler")]
			public virtual unsafe global::QuabeLia.BoundBeacon.Beacon.Builder SetManufacturer (int manufacturer)
			{
				// The manufacturer int passes by value; the result is wrapped and asserted
				// non-null.
				const string __id = "setManufacturer.(I)Lorg/altbeacon/beacon/Beacon$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (manufacturer);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for setMultiFrameBeacon. _JniMarshal_PPZ_L takes a jboolean and
			/// returns an object.
			/// </summary>
			static Delegate? cb_setMultiFrameBeacon_Z;
#pragma warning disable 0169
			static Delegate GetSetMultiFrameBeacon_ZHandler ()
			{
				if (cb_setMultiFrameBeacon_Z == null)
					cb_setMultiFrameBeacon_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetMultiFrameBeacon_Z);
				return cb_setMultiFrameBeacon_Z;
			}

			/// <summary>
			/// Forwards the jboolean to the virtual SetMultiFrameBeacon and returns its Builder as
			/// a local reference.
			/// </summary>
			static IntPtr n_SetMultiFrameBeacon_Z (IntPtr jnienv, IntPtr native__this, bool multiFrameBeacon)
			{
				global::QuabeLia.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.SetMultiFrameBeacon (multiFrameBeacon));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setMultiFrameBeacon' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setMultiFrameBeacon", "(Z)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetMultiFrameBeacon_ZHandler")]
			public virtual unsafe global::QuabeLia.BoundBeacon.Beacon.Builder SetMultiFrameBeacon (bool multiFrameBeacon)
			{
				// The bool passes as a jboolean, matching the (Z) in the signature.
				const string __id = "setMultiFrameBeacon.(Z)Lorg/altbeacon/beacon/Beacon$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (multiFrameBeacon);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for setParserIdentifier, with the string-in, builder-out shape.
			/// </summary>
			static Delegate? cb_setParserIdentifier_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetParserIdentifier_Ljava_lang_String_Handler ()
			{
				if (cb_setParserIdentifier_Ljava_lang_String_ == null)
					cb_setParserIdentifier_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetParserIdentifier_Ljava_lang_String_);
				return cb_setParserIdentifier_Ljava_lang_String_;
			}

			/// <summary>
			/// Reads the caller's string with DoNotTransfer, so Java keeps its reference, and
			/// forwards it to the virtual SetParserIdentifier.
			/// </summary>
			static IntPtr n_SetParserIdentifier_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id)
			{
				global::QuabeLia.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetParserIdentifier (id));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setParserIdentifier' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setParserIdentifier", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetParserIdentifier_Ljava_lang_String_Handler")]
			public virtual unsafe global::QuabeLia.BoundBeacon.Beacon.Builder SetParserIdentifier (string? id)
			{
				const string __id = "setParserIdentifier.(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;";
				// Temporary java.lang.String for the parser identifier, created before the try and
				// deleted in finally.
				IntPtr native_id = JNIEnv.NewString (id);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_id);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_id);
				}
			}

			/// <summary>
			/// Builder's own cb_setRssi_I, separate from Beacon's field of the same name because
			/// each class has its own statics. This one's shape, _JniMarshal_PPI_L, returns a
			/// Builder, while Beacon's returns void.
			/// </summary>
			static Delegate? cb_setRssi_I;
#pragma warning disable 0169
			static Delegate GetSetRssi_IHandler ()
			{
				if (cb_setRssi_I == null)
					cb_setRssi_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetRssi_I);
				return cb_setRssi_I;
			}

			/// <summary>
			/// Forwards the jint to the virtual SetRssi and returns the Builder as a local
			/// reference.
			/// </summary>
			static IntPtr n_SetRssi_I (IntPtr jnienv, IntPtr native__this, int rssi)
			{
				global::QuabeLia.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.SetRssi (rssi));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setRssi' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setRssi", "(I)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetRssi_IHandler")]
			public virtual unsafe global::QuabeLia.BoundBeacon.Beacon.Builder SetRssi (int rssi)
			{
				// The RSSI int passes by value; the result is wrapped and asserted non-null.
				const string __id = "setRssi.(I)Lorg/altbeacon/beacon/Beacon$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (rssi);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for setRunningAverageRssi. _JniMarshal_PPD_L takes a jdouble and
			/// returns an object.
			/// </summary>
			static Delegate? cb_setRunningAverageRssi_D;
#pragma warning disable 0169
			static Delegate GetSetRunningAverageRssi_DHandler ()
			{
				if (cb_setRunningAverageRssi_D == null)
					cb_setRunningAverageRssi_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_L) n_SetRunningAverageRssi_D);
				return cb_setRunningAverageRssi_D;
			}

			/// <summary>
			/// Forwards the jdouble to the virtual SetRunningAverageRssi and returns the Builder as
			/// a local reference.
			/// </summary>
			static IntPtr n_SetRunningAverageRssi_D (IntPtr jnienv, IntPtr native__this, double rssi)
			{
				global::QuabeLia.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.SetRunningAverageRssi (rssi));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setRunningAverageRssi' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("setRunningAverageRssi", "(D)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetRunningAverageRssi_DHandler")]
			public virtual unsafe global::QuabeLia.BoundBeacon.Beacon.Builder SetRunningAverageRssi (double rssi)
			{
				// The double passes by value as a jdouble, matching (D) in the signature.
				const string __id = "setRunningAverageRssi.(D)Lorg/altbeacon/beacon/Beacon$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (rssi);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for setServiceUuid, with the int-in, builder-out shape.
			/// </summary>
			static Delegate? cb_setServiceUuid_I;
#pragma warning disable 0169
			static Delegate GetSetServiceUuid_IHandler ()
			{
				if (cb_setServiceUuid_I == null)
					cb_setServiceUuid_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetServiceUuid_I);
				return cb_setServiceUuid_I;
			}

			/// <summary>
			/// Forwards the jint to the virtual SetServiceUuid and returns the Builder as a local
			/// reference.
			/// </summary>
			static IntPtr n_SetServiceUuid_I (IntPtr jnienv, IntPtr native__this, int serviceUuid)
			{
				global::QuabeLia.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.SetServiceUuid (serviceUuid));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setServiceUuid' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setServiceUuid", "(I)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetServiceUuid_IHandler")]
			public virtual unsafe global::QuabeLia.BoundBeacon.Beacon.Builder SetServiceUuid (int serviceUuid)
			{
				// The int passes by value; the returned Builder is wrapped and asserted non-null.
				const string __id = "setServiceUuid.(I)Lorg/altbeacon/beacon/Beacon$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (serviceUuid);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}

			/// <summary>
			/// The arrayB suffix marks the byte[] parameter. _JniMarshal_PPL_L treats that array as
			/// an object handle.
			/// </summary>
			static Delegate? cb_setServiceUuid128Bit_arrayB;
#pragma warning disable 0169
			static Delegate GetSetServiceUuid128Bit_arrayBHandler ()
			{
				if (cb_setServiceUuid128Bit_arrayB == null)
					cb_setServiceUuid128Bit_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetServiceUuid128Bit_arrayB);
				return cb_setServiceUuid128Bit_arrayB;
			}

			static IntPtr n_SetServiceUuid128Bit_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_serviceUuid128Bit)
			{
				global::QuabeLia.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// GetArray converts the caller's Java byte[] to a managed array without taking
				// over its reference; null stays null.
				byte[]? serviceUuid128Bit = (byte[]?) JNIEnv.GetArray (native_serviceUuid128Bit, JniHandleOwnership.DoNotTransfer, typeof (byte));
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetServiceUuid128Bit (serviceUuid128Bit));
				// After the override runs, CopyArray writes the managed bytes back into the
				// caller's Java array. Changes the override made, such as altering byte 0 of a
				// 16-byte array, are therefore visible to Java. This step is skipped for null.
				if (serviceUuid128Bit != null)
					JNIEnv.CopyArray (serviceUuid128Bit, native_serviceUuid128Bit);
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setServiceUuid128Bit' and count(parameter)=1 and parameter[1][@type='byte[]']]"
			[Register ("setServiceUuid128Bit", "([B)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetServiceUuid128Bit_arrayBHandler")]
			public virtual unsafe global::QuabeLia.BoundBeacon.Beacon.Builder SetServiceUuid128Bit (byte[]? serviceUuid128Bit)
			{
				const string __id = "setServiceUuid128Bit.([B)Lorg/altbeacon/beacon/Beacon$Builder;";
				// NewArray creates a Java byte[] holding the managed bytes; a null input gives a
				// zero handle.
				IntPtr native_serviceUuid128Bit = JNIEnv.NewArray (serviceUuid128Bit);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_serviceUuid128Bit);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// The copy-back and the release run only for non-null input. For null, only a
					// zero handle was sent.
					if (serviceUuid128Bit != null) {
						// Copies the Java array's bytes back into the caller's managed array, so
						// any change Java made during the call is visible afterwards. The
						// temporary reference is deleted next.
						JNIEnv.CopyArray (native_serviceUuid128Bit, serviceUuid128Bit);
						JNIEnv.DeleteLocalRef (native_serviceUuid128Bit);
					}
					// Keeps the managed array reachable until the copy-back has finished.
					GC.KeepAlive (serviceUuid128Bit);
				}
			}

			/// <summary>
			/// Cached delegate for setTxPower, with the int-in, builder-out shape.
			/// </summary>
			static Delegate? cb_setTxPower_I;
#pragma warning disable 0169
			static Delegate GetSetTxPower_IHandler ()
			{
				if (cb_setTxPower_I == null)
					cb_setTxPower_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetTxPower_I);
				return cb_setTxPower_I;
			}

			/// <summary>
			/// Forwards the jint to the virtual SetTxPower and returns the Builder as a local
			/// reference.
			/// </summary>
			static IntPtr n_SetTxPower_I (IntPtr jnienv, IntPtr native__this, int txPower)
			{
				global::QuabeLia.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.SetTxPower (txPower));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setTxPower' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setTxPower", "(I)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetTxPower_IHandler")]
			public virtual unsafe global::QuabeLia.BoundBeacon.Beacon.Builder SetTxPower (int txPower)
			{
				// The txPower int passes by value. The returned Builder is wrapped, its local
				// reference is released, and ! asserts it is non-null.
				const string __id = "setTxPower.(I)Lorg/altbeacon/beacon/Beacon$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (txPower);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}

		}
	}
}
