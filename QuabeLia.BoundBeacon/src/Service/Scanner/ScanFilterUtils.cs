/*
 * Exposes the Java ScanFilterUtils class to managed code. Each public virtual method turns its
 * managed list arguments into local Java list references and invokes the Java method. It then
 * wraps the returned Java list and frees the argument references in a finally block. Each n_
 * method runs the reverse path: when Java calls one of these methods on an object with a managed
 * override, it wraps the Java arguments, calls the override and returns its result as a local Java
 * reference. The nested ScanFilterData maps five Java instance fields to properties that read or
 * write the Java object on every access.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon.Service.Scanner {
	[global::Android.Runtime.RegisterAttribute ("org/altbeacon/beacon/service/scanner/ScanFilterUtils", DoNotGenerateAcw=true)]
	public class ScanFilterUtils : global::Java.Lang.Object {

		/// <summary>
		/// Mirrors the Java TAG constant. As a C# const, its value is compiled into each caller
		/// rather than read from Java.
		/// </summary>
		[Register ("TAG")]
		public const String Tag = (String) "ScanFilterUtils";

		/// <summary>
		/// Member table for the outer class only. ScanFilterData declares its own, and that one
		/// hides this one inside the nested class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/scanner/ScanFilterUtils", typeof (ScanFilterUtils));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lets the runtime wrap an existing Java ScanFilterUtils without creating a new one.
		/// transfer decides whether the wrapper takes over the passed reference.
		/// </summary>
		protected ScanFilterUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='ScanFilterUtils']/constructor[@name='ScanFilterUtils' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ScanFilterUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the no-argument Java constructor.
			const string __id = "()V";

			// A set Handle means a Java peer already exists, for instance during activation from
			// Java, so no second instance is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passes no argument buffer because the constructor takes no arguments. The runtime
			// type lets a managed subclass get its own Java class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		static Delegate? cb_createScanFilterDataForBeaconParser_Lorg_altbeacon_beacon_BeaconParser_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetCreateScanFilterDataForBeaconParser_Lorg_altbeacon_beacon_BeaconParser_Ljava_util_List_Handler ()
		{
			// Built on first request and cached. The handler name in the method's Register
			// attribute is how the runtime finds this delegate when it binds the Java method to
			// managed code.
			if (cb_createScanFilterDataForBeaconParser_Lorg_altbeacon_beacon_BeaconParser_Ljava_util_List_ == null)
				cb_createScanFilterDataForBeaconParser_Lorg_altbeacon_beacon_BeaconParser_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_CreateScanFilterDataForBeaconParser_Lorg_altbeacon_beacon_BeaconParser_Ljava_util_List_);
			return cb_createScanFilterDataForBeaconParser_Lorg_altbeacon_beacon_BeaconParser_Ljava_util_List_;
		}

		/// <summary>
		/// Called from Java when createScanFilterDataForBeaconParser runs on an object with a
		/// managed override. It wraps the arguments without owning them, because the caller's JNI
		/// frame owns those references.
		/// </summary>
		static IntPtr n_CreateScanFilterDataForBeaconParser_Lorg_altbeacon_beacon_BeaconParser_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beaconParser, IntPtr native_identifiers)
		{
			var __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.Scanner.ScanFilterUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var beaconParser = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconParser> (native_beaconParser, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java list of identifiers as a managed list. DoNotTransfer leaves the
			// caller's local reference alone.
			var identifiers = global::Android.Runtime.JavaList<global::QuabeLia.BoundBeacon.Identifier>.FromJniHandle (native_identifiers, JniHandleOwnership.DoNotTransfer);
			// Calls the override through the virtual method, so a managed subclass's version runs.
			// Its list is returned to Java as a new local reference.
			IntPtr __ret = global::Android.Runtime.JavaList<global::QuabeLia.BoundBeacon.Service.Scanner.ScanFilterUtils.ScanFilterData>.ToLocalJniHandle (__this.CreateScanFilterDataForBeaconParser (beaconParser, identifiers));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='ScanFilterUtils']/method[@name='createScanFilterDataForBeaconParser' and count(parameter)=2 and parameter[1][@type='org.altbeacon.beacon.BeaconParser'] and parameter[2][@type='java.util.List&lt;org.altbeacon.beacon.Identifier&gt;']]"
		[Register ("createScanFilterDataForBeaconParser", "(Lorg/altbeacon/beacon/BeaconParser;Ljava/util/List;)Ljava/util/List;", "GetCreateScanFilterDataForBeaconParser_Lorg_altbeacon_beacon_BeaconParser_Ljava_util_List_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::QuabeLia.BoundBeacon.Service.Scanner.ScanFilterUtils.ScanFilterData>? CreateScanFilterDataForBeaconParser (global::QuabeLia.BoundBeacon.BeaconParser? beaconParser, global::System.Collections.Generic.IList<global::QuabeLia.BoundBeacon.Identifier?>? identifiers)
		{
			// Turns the managed identifiers into a local reference to a Java list. This happens
			// before the try block, so the finally block can free it.
			global::System.IntPtr native_identifiers = global::Android.Runtime.JavaList<global::QuabeLia.BoundBeacon.Identifier>.ToLocalJniHandle (identifiers);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null parser is passed to Java as a JNI null reference.
				__args [0] = new JniArgumentValue ((beaconParser == null) ? IntPtr.Zero : ((global::Java.Lang.Object) beaconParser).Handle);
				__args [1] = new JniArgumentValue (native_identifiers);
				// InvokeVirtualObjectMethod dispatches virtually when this object's type is the
				// bound class. For a managed subclass it calls the Java implementation
				// non-virtually, so a managed override that calls the base method reaches Java
				// instead of calling itself again.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createScanFilterDataForBeaconParser.(Lorg/altbeacon/beacon/BeaconParser;Ljava/util/List;)Ljava/util/List;", this, __args);
				// TransferLocalRef gives the returned local reference to the new managed list
				// wrapper, so it needs no separate DeleteLocalRef.
				return global::Android.Runtime.JavaList<global::QuabeLia.BoundBeacon.Service.Scanner.ScanFilterUtils.ScanFilterData>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the local argument list even if the Java call throws. Without this, each
				// call would use up a local reference slot in the current JNI frame.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_identifiers);
				// Keeps the managed arguments reachable until the call has finished, so their Java
				// handles stay valid throughout.
				GC.KeepAlive (beaconParser);
				GC.KeepAlive (identifiers);
			}
		}

		static Delegate? cb_createScanFiltersForBeaconParsers_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetCreateScanFiltersForBeaconParsers_Ljava_util_List_Handler ()
		{
			if (cb_createScanFiltersForBeaconParsers_Ljava_util_List_ == null)
				cb_createScanFiltersForBeaconParsers_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateScanFiltersForBeaconParsers_Ljava_util_List_);
			return cb_createScanFiltersForBeaconParsers_Ljava_util_List_;
		}

		/// <summary>
		/// Java-to-managed entry for the one-list overload. It wraps the parsers list without
		/// taking ownership, then runs the managed CreateScanFiltersForBeaconParsers.
		/// </summary>
		static IntPtr n_CreateScanFiltersForBeaconParsers_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beaconParsers)
		{
			var __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.Scanner.ScanFilterUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var beaconParsers = global::Android.Runtime.JavaList<global::QuabeLia.BoundBeacon.BeaconParser>.FromJniHandle (native_beaconParsers, JniHandleOwnership.DoNotTransfer);
			// The managed list of ScanFilter is turned into a new local Java list reference, which
			// becomes the value Java receives.
			IntPtr __ret = global::Android.Runtime.JavaList<global::Android.Bluetooth.LE.ScanFilter>.ToLocalJniHandle (__this.CreateScanFiltersForBeaconParsers (beaconParsers));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='ScanFilterUtils']/method[@name='createScanFiltersForBeaconParsers' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;org.altbeacon.beacon.BeaconParser&gt;']]"
		[Register ("createScanFiltersForBeaconParsers", "(Ljava/util/List;)Ljava/util/List;", "GetCreateScanFiltersForBeaconParsers_Ljava_util_List_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Android.Bluetooth.LE.ScanFilter>? CreateScanFiltersForBeaconParsers (global::System.Collections.Generic.IList<global::QuabeLia.BoundBeacon.BeaconParser?>? beaconParsers)
		{
			// Single-list overload: the parsers are converted to a Java list before the try block
			// and freed in finally, like the parser-and-identifiers method above.
			global::System.IntPtr native_beaconParsers = global::Android.Runtime.JavaList<global::QuabeLia.BoundBeacon.BeaconParser>.ToLocalJniHandle (beaconParsers);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_beaconParsers);
				// This selector string has one List parameter. The two-list overload below uses a
				// different signature string, which keeps the two Java overloads apart.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createScanFiltersForBeaconParsers.(Ljava/util/List;)Ljava/util/List;", this, __args);
				return global::Android.Runtime.JavaList<global::Android.Bluetooth.LE.ScanFilter>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_beaconParsers);
				GC.KeepAlive (beaconParsers);
			}
		}

		static Delegate? cb_createScanFiltersForBeaconParsers_Ljava_util_List_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetCreateScanFiltersForBeaconParsers_Ljava_util_List_Ljava_util_List_Handler ()
		{
			if (cb_createScanFiltersForBeaconParsers_Ljava_util_List_Ljava_util_List_ == null)
				cb_createScanFiltersForBeaconParsers_Ljava_util_List_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_CreateScanFiltersForBeaconParsers_Ljava_util_List_Ljava_util_List_);
			return cb_createScanFiltersForBeaconParsers_Ljava_util_List_Ljava_util_List_;
		}

		/// <summary>
		/// Java-to-managed entry for the two-list overload. Both lists are wrapped without
		/// ownership before the managed override is called.
		/// </summary>
		static IntPtr n_CreateScanFiltersForBeaconParsers_Ljava_util_List_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beaconParsers, IntPtr native_regions)
		{
			var __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.Scanner.ScanFilterUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var beaconParsers = global::Android.Runtime.JavaList<global::QuabeLia.BoundBeacon.BeaconParser>.FromJniHandle (native_beaconParsers, JniHandleOwnership.DoNotTransfer);
			var regions = global::Android.Runtime.JavaList<global::QuabeLia.BoundBeacon.Region>.FromJniHandle (native_regions, JniHandleOwnership.DoNotTransfer);
			// The call resolves to the two-argument managed overload because both wrapped lists
			// are passed.
			IntPtr __ret = global::Android.Runtime.JavaList<global::Android.Bluetooth.LE.ScanFilter>.ToLocalJniHandle (__this.CreateScanFiltersForBeaconParsers (beaconParsers, regions));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='ScanFilterUtils']/method[@name='createScanFiltersForBeaconParsers' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;org.altbeacon.beacon.BeaconParser&gt;'] and parameter[2][@type='java.util.List&lt;org.altbeacon.beacon.Region&gt;']]"
		[Register ("createScanFiltersForBeaconParsers", "(Ljava/util/List;Ljava/util/List;)Ljava/util/List;", "GetCreateScanFiltersForBeaconParsers_Ljava_util_List_Ljava_util_List_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Android.Bluetooth.LE.ScanFilter>? CreateScanFiltersForBeaconParsers (global::System.Collections.Generic.IList<global::QuabeLia.BoundBeacon.BeaconParser?>? beaconParsers, global::System.Collections.Generic.IList<global::QuabeLia.BoundBeacon.Region?>? regions)
		{
			// Both argument lists are converted up front. The finally block then frees both local
			// references and keeps both managed lists alive until the Java call returns.
			global::System.IntPtr native_beaconParsers = global::Android.Runtime.JavaList<global::QuabeLia.BoundBeacon.BeaconParser>.ToLocalJniHandle (beaconParsers);
			global::System.IntPtr native_regions = global::Android.Runtime.JavaList<global::QuabeLia.BoundBeacon.Region>.ToLocalJniHandle (regions);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_beaconParsers);
				__args [1] = new JniArgumentValue (native_regions);
				// The argument order in the buffer must match the signature: parsers in slot 0,
				// regions in slot 1.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createScanFiltersForBeaconParsers.(Ljava/util/List;Ljava/util/List;)Ljava/util/List;", this, __args);
				return global::Android.Runtime.JavaList<global::Android.Bluetooth.LE.ScanFilter>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_beaconParsers);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_regions);
				GC.KeepAlive (beaconParsers);
				GC.KeepAlive (regions);
			}
		}

		static Delegate? cb_createWildcardScanFilters;
#pragma warning disable 0169
		static Delegate GetCreateWildcardScanFiltersHandler ()
		{
			if (cb_createWildcardScanFilters == null)
				cb_createWildcardScanFilters = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateWildcardScanFilters);
			return cb_createWildcardScanFilters;
		}

		/// <summary>
		/// Java-to-managed entry for the no-argument method. It only maps the receiver and converts
		/// the returned managed list into a local Java reference.
		/// </summary>
		static IntPtr n_CreateWildcardScanFilters (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.Scanner.ScanFilterUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Android.Bluetooth.LE.ScanFilter>.ToLocalJniHandle (__this.CreateWildcardScanFilters ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='ScanFilterUtils']/method[@name='createWildcardScanFilters' and count(parameter)=0]"
		[Register ("createWildcardScanFilters", "()Ljava/util/List;", "GetCreateWildcardScanFiltersHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Android.Bluetooth.LE.ScanFilter>? CreateWildcardScanFilters ()
		{
			// The id joins the Java method name and its JNI signature with a dot, the format the
			// member table uses to look up and cache the method.
			const string __id = "createWildcardScanFilters.()Ljava/util/List;";
			try {
				// null is passed as the argument buffer because the Java method takes no
				// parameters.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Android.Bluetooth.LE.ScanFilter>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Wraps the nested Java class ScanFilterUtils$ScanFilterData. Only a protected constructor
		/// is declared, so instances come from Java, such as the elements of the list
		/// CreateScanFilterDataForBeaconParser returns.
		/// </summary>
		[global::Android.Runtime.Register ("org/altbeacon/beacon/service/scanner/ScanFilterUtils$ScanFilterData", DoNotGenerateAcw=true)]
		public class ScanFilterData : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='ScanFilterUtils.ScanFilterData']/field[@name='filter']"
			[Register ("filter")]
			public global::System.Collections.Generic.IList<byte>? Filter {
				get {
					// Field ids use the form name.signature; [B is the JNI type of a Java byte
					// array.
					const string __id = "filter.[B";

		
					// Each read fetches the field from Java again. Nothing is cached, so two reads
					// can differ if Java changed the field in between.
					var __v = _members.InstanceFields.GetObjectValue (__id, this);
					return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					const string __id = "filter.[B";

					// The managed bytes are turned into a local Java array reference. After
					// SetValue the Java field holds its own reference, so freeing the local one in
					// finally is correct.
					IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='ScanFilterUtils.ScanFilterData']/field[@name='manufacturer']"
			[Register ("manufacturer")]
			public int Manufacturer {
				get {
					const string __id = "manufacturer.I";

		
					var __v = _members.InstanceFields.GetInt32Value (__id, this);
					return __v;
				}
				set {
					const string __id = "manufacturer.I";

					try {
						// Writes the int straight into the Java field. The empty finally holds
						// nothing to release.
						_members.InstanceFields.SetValue (__id, this, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='ScanFilterUtils.ScanFilterData']/field[@name='mask']"
			[Register ("mask")]
			public global::System.Collections.Generic.IList<byte>? Mask {
				get {
					const string __id = "mask.[B";

		
					var __v = _members.InstanceFields.GetObjectValue (__id, this);
					return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					const string __id = "mask.[B";

					IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='ScanFilterUtils.ScanFilterData']/field[@name='serviceUuid']"
			[Register ("serviceUuid")]
			public global::Java.Lang.Long? ServiceUuid {
				get {
					// The field holds a boxed java.lang.Long, so it can be null on the Java side,
					// which is why the property type is nullable.
					const string __id = "serviceUuid.Ljava/lang/Long;";

		
					var __v = _members.InstanceFields.GetObjectValue (__id, this);
					// Wraps the returned local reference as a Java.Lang.Long and takes ownership
					// of it through TransferLocalRef.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					const string __id = "serviceUuid.Ljava/lang/Long;";

					// The Long wrapper's handle becomes a local reference that is stored in the
					// field and then freed, the same pattern as the byte-array setters.
					IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='ScanFilterUtils.ScanFilterData']/field[@name='serviceUuid128Bit']"
			[Register ("serviceUuid128Bit")]
			public global::System.Collections.Generic.IList<byte>? ServiceUuid128Bit {
				get {
					// Same byte-array field handling as Filter and Mask, applied to the
					// serviceUuid128Bit field.
					const string __id = "serviceUuid128Bit.[B";

		
					var __v = _members.InstanceFields.GetObjectValue (__id, this);
					return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					const string __id = "serviceUuid128Bit.[B";

					IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Member table for the nested Java class. Because it hides the outer _members, the
			/// field properties above look up their fields on ScanFilterData and not on
			/// ScanFilterUtils.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/scanner/ScanFilterUtils$ScanFilterData", typeof (ScanFilterData));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Tells the runtime which Java class this binding level belongs to; ThresholdType
			/// gives the matching managed type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used by the runtime to wrap a ScanFilterData that already exists in Java, for
			/// example one taken from a returned list.
			/// </summary>
			protected ScanFilterData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
