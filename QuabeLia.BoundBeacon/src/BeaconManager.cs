/*
 * Exposes the Java class org.altbeacon.beacon.BeaconManager to managed code. Each property or
 * method packs its arguments into JniArgumentValue slots, calls the Java member named by an id
 * string of the form name.signature, and wraps any returned reference as a managed object. One
 * static JniPeerMembers record caches the class and member lookups for all of these calls. Each
 * overridable member also has a cached delegate, a handler getter named in its Register attribute
 * and an n_ entry point, so a Java call on an object whose managed subclass overrides that member
 * reaches the override. Static Java members have no such callbacks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/BeaconManager", DoNotGenerateAcw=true)]
	public partial class BeaconManager : global::Java.Lang.Object {
		/// <summary>
		/// This lookup record for org/altbeacon/beacon/BeaconManager is shared by every member
		/// below. Each id string is resolved to a JNI field or method ID the first time it is used
		/// and then cached. A wrong id string therefore fails only when that member is first
		/// reached, not when the class loads.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/BeaconManager", typeof (BeaconManager));

		/// <summary>
		/// Reads and writes the Java field monitorNotifiers directly rather than through an
		/// accessor method, so no Java getter or setter logic runs. The value is typed only as the
		/// non-generic ICollection, so the managed side puts no element type on it.
		/// </summary>
		[global::Android.Runtime.Register ("monitorNotifiers")]
		protected global::System.Collections.ICollection MonitorNotifiers {
			get {
				// A field id is the field name, a dot, then the field's JNI type, here
				// java.util.Set. A type that differs from the Java declaration makes the lookup
				// fail on first access.
				const string __id = "monitorNotifiers.Ljava/util/Set;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// FromJniHandle with TransferLocalRef takes over the local reference that
				// GetObjectValue returned, so the getter does not delete it itself.
				return JavaSet.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "monitorNotifiers.Ljava/util/Set;";
				// Gets a local reference to a Java Set for the managed value. The field write
				// stores that object. The finally block then deletes the local reference, even if
				// the write throws, so repeated writes do not pile up local references.
				IntPtr native_value = JavaSet.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same raw field access as MonitorNotifiers, for the Java Set field rangeNotifiers.
		/// Writing it replaces the whole field value in one step and does not go through
		/// AddRangeNotifier or RemoveRangeNotifier.
		/// </summary>
		[global::Android.Runtime.Register ("rangeNotifiers")]
		protected global::System.Collections.ICollection RangeNotifiers {
			get {
				const string __id = "rangeNotifiers.Ljava/util/Set;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// The field read returns a local reference, which the JavaSet wrapper takes over,
				// as in MonitorNotifiers.
				return JavaSet.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "rangeNotifiers.Ljava/util/Set;";
				IntPtr native_value = JavaSet.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Static Java field sInstance of type BeaconManager, accessed through StaticFields, so no
		/// instance is needed. It is protected, so only managed subclasses can reach it.
		/// </summary>
		[global::Android.Runtime.Register ("sInstance")]
		protected static global::QuabeLia.BoundBeacon.BeaconManager SInstance {
			get {
				const string __id = "sInstance.Lorg/altbeacon/beacon/BeaconManager;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// GetObject returns the managed peer already registered for this Java object if
				// there is one. Otherwise it builds a wrapper through the protected (IntPtr,
				// JniHandleOwnership) constructor, taking over the local reference.
				return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "sInstance.Lorg/altbeacon/beacon/BeaconManager;";
				// Makes a fresh local reference to the value's Java object. The finally block
				// deletes it once the static field holds its own reference.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// JNI handle of the Java class, owned by the shared record. Code in this assembly may pass
		/// it to JNI but must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the Java.Lang.Object base the same lookup record, so calls the base class makes
		/// resolve against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this bound class to the Java.Lang.Object base.
		/// Both are read from the shared record, so they always name the same class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for example one returned from a Java call and
		/// turned into a managed peer by GetObject elsewhere in this class. The transfer argument
		/// says whether the wrapper takes over the passed reference.
		/// </summary>
		protected BeaconManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/constructor[@name='BeaconManager' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		protected unsafe BeaconManager (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI constructor signature with one android.content.Context argument. At the JNI
			// level every Java constructor returns void.
			const string __id = "(Landroid/content/Context;)V";
			// A non-zero handle means the base constructor already attached a Java object. This
			// happens when Java created the object and is activating its managed peer. Creating a
			// second Java object here would leave one of the two unattached.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [1];
				// Passes the Context's existing Java handle, or a JNI null when context is null.
				// No new reference is created, so none is deleted afterwards.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Creation takes three steps. StartCreateInstance makes the Java object for the
				// real runtime type. SetHandle binds it to this wrapper and converts the local
				// reference. FinishCreateInstance then runs the Java constructor if the first step
				// only allocated the object, as it does for managed subclasses. SetHandle must
				// come first because the finish step works on this object's handle.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps context reachable until every JNI call that used its raw handle has
				// returned.
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached delegate for the getBackgroundBetweenScanPeriod callback. It is built on first
		/// request and held in a static field, so it stays alive while Java keeps the native
		/// function pointer made from it.
		/// </summary>
		static Delegate cb_getBackgroundBetweenScanPeriod;
#pragma warning disable 0169
		/// <summary>
		/// Named by string in the getter's Register attribute. The runtime calls it by that name
		/// when it registers a managed subclass's overrides with Java, which is why nothing in this
		/// class calls it directly.
		/// </summary>
		static Delegate GetGetBackgroundBetweenScanPeriodHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetBackgroundBetweenScanPeriod so that a
			// managed exception thrown inside it is handed back to Java instead of escaping across
			// the JNI boundary.
			if (cb_getBackgroundBetweenScanPeriod == null)
				cb_getBackgroundBetweenScanPeriod = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetBackgroundBetweenScanPeriod);
			return cb_getBackgroundBetweenScanPeriod;
		}

		/// <summary>
		/// Runs when Java calls getBackgroundBetweenScanPeriod on an object whose managed class
		/// overrides the property. The object handle is borrowed from the JNI frame, hence
		/// DoNotTransfer. Reading the virtual property then runs the override.
		/// </summary>
		static long n_GetBackgroundBetweenScanPeriod (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BackgroundBetweenScanPeriod;
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter callback trio: this delegate field, the handler getter named in the setter's
		/// Register attribute, and the n_ entry point that receives the new long from Java.
		/// </summary>
		static Delegate cb_setBackgroundBetweenScanPeriod_J;
#pragma warning disable 0169
		static Delegate GetSetBackgroundBetweenScanPeriod_JHandler ()
		{
			if (cb_setBackgroundBetweenScanPeriod_J == null)
				cb_setBackgroundBetweenScanPeriod_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetBackgroundBetweenScanPeriod_J);
			return cb_setBackgroundBetweenScanPeriod_J;
		}

		static void n_SetBackgroundBetweenScanPeriod_J (IntPtr jnienv, IntPtr native__this, long p)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigning through the virtual property sends the value to a managed override of the
			// setter, if one exists.
			__this.BackgroundBetweenScanPeriod = p;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual wrapper over the Java getter and setter pair. J in both signatures is Java long
		/// and maps to C# long, so values cross unchanged. The matching default constant,
		/// DefaultBackgroundBetweenScanPeriod, is 300000.
		/// </summary>
		public virtual unsafe long BackgroundBetweenScanPeriod {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getBackgroundBetweenScanPeriod' and count(parameter)=0]"
			[Register ("getBackgroundBetweenScanPeriod", "()J", "GetGetBackgroundBetweenScanPeriodHandler")]
			get {
				const string __id = "getBackgroundBetweenScanPeriod.()J";
				// When this object is exactly a BeaconManager, the call goes through Java virtual
				// dispatch. For a managed subclass the Java implementation is called
				// non-virtually, so an override that reads base.BackgroundBetweenScanPeriod
				// reaches Java instead of calling itself again.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setBackgroundBetweenScanPeriod' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setBackgroundBetweenScanPeriod", "(J)V", "GetSetBackgroundBetweenScanPeriod_JHandler")]
			set {
				const string __id = "setBackgroundBetweenScanPeriod.(J)V";
				var __args = stackalloc JniArgumentValue [1];
				// A primitive is stored by value in the stack slot. No JNI reference is created,
				// so nothing needs releasing after the call.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Getter callback for getBackgroundMode. Func&lt;IntPtr, IntPtr, bool&gt; matches a Java
		/// method that takes only the environment and this, and returns a boolean.
		/// </summary>
		static Delegate cb_getBackgroundMode;
#pragma warning disable 0169
		static Delegate GetGetBackgroundModeHandler ()
		{
			if (cb_getBackgroundMode == null)
				cb_getBackgroundMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetBackgroundMode);
			return cb_getBackgroundMode;
		}

		/// <summary>
		/// Lets a managed override of BackgroundMode answer when Java itself asks the object for
		/// its background mode.
		/// </summary>
		static bool n_GetBackgroundMode (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BackgroundMode;
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter callback for setBackgroundMode. Both the handler getter and its n_ method carry
		/// Obsolete. The attribute only causes compiler warnings for code that references them and
		/// does not change what the runtime registers.
		/// </summary>
		static Delegate cb_setBackgroundMode_Z;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetSetBackgroundMode_ZHandler ()
		{
			if (cb_setBackgroundMode_Z == null)
				cb_setBackgroundMode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetBackgroundMode_Z);
			return cb_setBackgroundMode_Z;
		}

		[global::System.Obsolete]
		static void n_SetBackgroundMode_Z (IntPtr jnienv, IntPtr native__this, bool backgroundMode)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BackgroundMode = backgroundMode;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean mode flag kept on the Java object. Z is Java boolean. JniArgumentValue stores it
		/// as a JNI byte, 1 for true and 0 for false. SetBackgroundModeInternal further down calls
		/// a different Java method, setBackgroundModeInternal.
		/// </summary>
		public virtual unsafe bool BackgroundMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getBackgroundMode' and count(parameter)=0]"
			[Register ("getBackgroundMode", "()Z", "GetGetBackgroundModeHandler")]
			get {
				const string __id = "getBackgroundMode.()Z";
				// Read straight from Java. No managed copy is kept, so every read crosses JNI and
				// reflects changes made on the Java side.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setBackgroundMode' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setBackgroundMode", "(Z)V", "GetSetBackgroundMode_ZHandler")]
			set {
				const string __id = "setBackgroundMode.(Z)V";
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Uses the same virtual or non-virtual choice as the getters, so a managed
				// override of this setter can call base and reach Java.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Getter callback for getBackgroundScanPeriod, built on first request like the other
		/// period callbacks.
		/// </summary>
		static Delegate cb_getBackgroundScanPeriod;
#pragma warning disable 0169
		static Delegate GetGetBackgroundScanPeriodHandler ()
		{
			if (cb_getBackgroundScanPeriod == null)
				cb_getBackgroundScanPeriod = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetBackgroundScanPeriod);
			return cb_getBackgroundScanPeriod;
		}

		/// <summary>
		/// Turns the borrowed handle into the managed peer and returns the property value, which
		/// Java receives as its long result.
		/// </summary>
		static long n_GetBackgroundScanPeriod (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BackgroundScanPeriod;
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter callback for setBackgroundScanPeriod. The _J suffix mirrors the single long
		/// parameter in the JNI signature.
		/// </summary>
		static Delegate cb_setBackgroundScanPeriod_J;
#pragma warning disable 0169
		static Delegate GetSetBackgroundScanPeriod_JHandler ()
		{
			if (cb_setBackgroundScanPeriod_J == null)
				cb_setBackgroundScanPeriod_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetBackgroundScanPeriod_J);
			return cb_setBackgroundScanPeriod_J;
		}

		static void n_SetBackgroundScanPeriod_J (IntPtr jnienv, IntPtr native__this, long p)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BackgroundScanPeriod = p;
		}
#pragma warning restore 0169

		/// <summary>
		/// Background scan period as a long; the default constant DefaultBackgroundScanPeriod is
		/// 10000. Assigning it makes only the one setBackgroundScanPeriod call. UpdateScanPeriods
		/// is a separate method of this class.
		/// </summary>
		public virtual unsafe long BackgroundScanPeriod {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getBackgroundScanPeriod' and count(parameter)=0]"
			[Register ("getBackgroundScanPeriod", "()J", "GetGetBackgroundScanPeriodHandler")]
			get {
				const string __id = "getBackgroundScanPeriod.()J";
				// InvokeVirtualInt64Method returns the Java long directly. No reference is
				// involved, so nothing needs releasing.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setBackgroundScanPeriod' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setBackgroundScanPeriod", "(J)V", "GetSetBackgroundScanPeriod_JHandler")]
			set {
				const string __id = "setBackgroundScanPeriod.(J)V";
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// A Java exception thrown by the setter comes back as a managed exception from
				// this call.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Only a getter callback exists, because BeaconParsers has no setter. Java can read a
		/// managed override but has no setter to call back.
		/// </summary>
		static Delegate cb_getBeaconParsers;
#pragma warning disable 0169
		static Delegate GetGetBeaconParsersHandler ()
		{
			if (cb_getBeaconParsers == null)
				cb_getBeaconParsers = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBeaconParsers);
			return cb_getBeaconParsers;
		}

		/// <summary>
		/// Returns a local reference to a Java List for the managed IList. Java owns that reference
		/// once the callback returns.
		/// </summary>
		static IntPtr n_GetBeaconParsers (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::QuabeLia.BoundBeacon.BeaconParser>.ToLocalJniHandle (__this.BeaconParsers);
		}
#pragma warning restore 0169

		/// <summary>
		/// Parsers held by the Java object, exposed as an IList typed to BeaconParser. The property
		/// is read-only, and each read asks Java for the list again.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::QuabeLia.BoundBeacon.BeaconParser> BeaconParsers {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getBeaconParsers' and count(parameter)=0]"
			[Register ("getBeaconParsers", "()Ljava/util/List;", "GetGetBeaconParsersHandler")]
			get {
				const string __id = "getBeaconParsers.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// JavaList<BeaconParser>.FromJniHandle wraps the returned java.util.List and takes
				// over its local reference.
				return global::Android.Runtime.JavaList<global::QuabeLia.BoundBeacon.BeaconParser>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='DEFAULT_BACKGROUND_BETWEEN_SCAN_PERIOD']"
		[Register ("DEFAULT_BACKGROUND_BETWEEN_SCAN_PERIOD")]
		public const long DefaultBackgroundBetweenScanPeriod = (long) 300000L;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='DEFAULT_BACKGROUND_SCAN_PERIOD']"
		[Register ("DEFAULT_BACKGROUND_SCAN_PERIOD")]
		public const long DefaultBackgroundScanPeriod = (long) 10000L;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='DEFAULT_EXIT_PERIOD']"
		[Register ("DEFAULT_EXIT_PERIOD")]
		public const long DefaultExitPeriod = (long) 10000L;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='DEFAULT_FOREGROUND_BETWEEN_SCAN_PERIOD']"
		[Register ("DEFAULT_FOREGROUND_BETWEEN_SCAN_PERIOD")]
		public const long DefaultForegroundBetweenScanPeriod = (long) 0L;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='DEFAULT_FOREGROUND_SCAN_PERIOD']"
		[Register ("DEFAULT_FOREGROUND_SCAN_PERIOD")]
		public const long DefaultForegroundScanPeriod = (long) 1100L;

		/// <summary>
		/// Static Java flag with accessors isAndroidLScanningDisabled and
		/// setAndroidLScanningDisabled. Static Java methods cannot be overridden, so the Register
		/// attributes name no handler and no callback exists.
		/// </summary>
		public static unsafe bool AndroidLScanningDisabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='isAndroidLScanningDisabled' and count(parameter)=0]"
			[Register ("isAndroidLScanningDisabled", "()Z", "")]
			get {
				// The id is passed inline instead of through a const; the lookup and caching are
				// the same. null means the Java method takes no arguments.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isAndroidLScanningDisabled.()Z", null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setAndroidLScanningDisabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAndroidLScanningDisabled", "(Z)V", "")]
			set {
				const string __id = "setAndroidLScanningDisabled.(Z)V";
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Static invocation needs no object reference, only the argument slot.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			}
		}

		/// <summary>
		/// Static simulator setting typed as the interface IBeaconSimulator. GetObject returns a
		/// managed wrapper for the Java object that implements the interface.
		/// </summary>
		public static unsafe global::QuabeLia.BoundBeacon.Simulator.IBeaconSimulator BeaconSimulator {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getBeaconSimulator' and count(parameter)=0]"
			[Register ("getBeaconSimulator", "()Lorg/altbeacon/beacon/simulator/BeaconSimulator;", "")]
			get {
				const string __id = "getBeaconSimulator.()Lorg/altbeacon/beacon/simulator/BeaconSimulator;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// TransferLocalRef lets the wrapper take over the local reference returned by the
				// static getter.
				return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Simulator.IBeaconSimulator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setBeaconSimulator' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.simulator.BeaconSimulator']]"
			[Register ("setBeaconSimulator", "(Lorg/altbeacon/beacon/simulator/BeaconSimulator;)V", "")]
			set {
				const string __id = "setBeaconSimulator.(Lorg/altbeacon/beacon/simulator/BeaconSimulator;)V";
				try {
					var __args = stackalloc JniArgumentValue [1];
					// The value is cast to Java.Lang.Object to read its handle. An implementation
					// passed here must therefore derive from Java.Lang.Object; a plain managed
					// class that only implements the interface fails the cast with
					// InvalidCastException. A null value is sent as a JNI null.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
					// Keeps the simulator wrapper alive until the static setter has returned.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Getter callback for the protected DataRequestNotifier, so Java can read the value from a
		/// managed override.
		/// </summary>
		static Delegate cb_getDataRequestNotifier;
#pragma warning disable 0169
		static Delegate GetGetDataRequestNotifierHandler ()
		{
			if (cb_getDataRequestNotifier == null)
				cb_getDataRequestNotifier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDataRequestNotifier);
			return cb_getDataRequestNotifier;
		}

		static IntPtr n_GetDataRequestNotifier (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed notifier goes back to Java as a new local reference, which Java owns
			// from then on.
			return JNIEnv.ToLocalJniHandle (__this.DataRequestNotifier);
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter callback. Its name spells out the Java parameter type,
		/// org.altbeacon.beacon.RangeNotifier, with separators replaced, which keeps it distinct
		/// from any other setDataRequestNotifier overload.
		/// </summary>
		static Delegate cb_setDataRequestNotifier_Lorg_altbeacon_beacon_RangeNotifier_;
#pragma warning disable 0169
		static Delegate GetSetDataRequestNotifier_Lorg_altbeacon_beacon_RangeNotifier_Handler ()
		{
			if (cb_setDataRequestNotifier_Lorg_altbeacon_beacon_RangeNotifier_ == null)
				cb_setDataRequestNotifier_Lorg_altbeacon_beacon_RangeNotifier_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDataRequestNotifier_Lorg_altbeacon_beacon_RangeNotifier_);
			return cb_setDataRequestNotifier_Lorg_altbeacon_beacon_RangeNotifier_;
		}

		static void n_SetDataRequestNotifier_Lorg_altbeacon_beacon_RangeNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notifier)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming notifier handle is also borrowed from the JNI frame, hence
			// DoNotTransfer. GetObject finds or makes an IRangeNotifier wrapper for it before the
			// virtual setter runs.
			global::QuabeLia.BoundBeacon.IRangeNotifier __notifier = (global::QuabeLia.BoundBeacon.IRangeNotifier)global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.IRangeNotifier> (native_notifier, JniHandleOwnership.DoNotTransfer);
			__this.DataRequestNotifier = __notifier;
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected, so only subclasses see it. The Java type is RangeNotifier. Both reading and
		/// writing cross JNI every time.
		/// </summary>
		protected virtual unsafe global::QuabeLia.BoundBeacon.IRangeNotifier DataRequestNotifier {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getDataRequestNotifier' and count(parameter)=0]"
			[Register ("getDataRequestNotifier", "()Lorg/altbeacon/beacon/RangeNotifier;", "GetGetDataRequestNotifierHandler")]
			get {
				const string __id = "getDataRequestNotifier.()Lorg/altbeacon/beacon/RangeNotifier;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.IRangeNotifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setDataRequestNotifier' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.RangeNotifier']]"
			[Register ("setDataRequestNotifier", "(Lorg/altbeacon/beacon/RangeNotifier;)V", "GetSetDataRequestNotifier_Lorg_altbeacon_beacon_RangeNotifier_Handler")]
			set {
				const string __id = "setDataRequestNotifier.(Lorg/altbeacon/beacon/RangeNotifier;)V";
				try {
					var __args = stackalloc JniArgumentValue [1];
					// null clears the value with a JNI null. A non-null notifier must derive from
					// Java.Lang.Object for the cast to succeed.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the notifier wrapper alive while Java uses its raw handle during the
					// call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Static string setting with no managed copy. Each read and write calls Java's static
		/// accessor.
		/// </summary>
		public static unsafe string DistanceModelUpdateUrl {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getDistanceModelUpdateUrl' and count(parameter)=0]"
			[Register ("getDistanceModelUpdateUrl", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getDistanceModelUpdateUrl.()Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetString copies the Java string into a managed string. Because of
				// TransferLocalRef it also releases the local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setDistanceModelUpdateUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setDistanceModelUpdateUrl", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setDistanceModelUpdateUrl.(Ljava/lang/String;)V";
				// NewString makes a Java string local reference from the managed text. The finally
				// block deletes it after the call, whether or not the call throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Getter callback for getForegroundBetweenScanPeriod.
		/// </summary>
		static Delegate cb_getForegroundBetweenScanPeriod;
#pragma warning disable 0169
		static Delegate GetGetForegroundBetweenScanPeriodHandler ()
		{
			if (cb_getForegroundBetweenScanPeriod == null)
				cb_getForegroundBetweenScanPeriod = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetForegroundBetweenScanPeriod);
			return cb_getForegroundBetweenScanPeriod;
		}

		/// <summary>
		/// Returns the managed property value. For a class that does not override it, this leads
		/// back into Java through the non-virtual path of the getter.
		/// </summary>
		static long n_GetForegroundBetweenScanPeriod (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ForegroundBetweenScanPeriod;
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter callback for setForegroundBetweenScanPeriod. The _J suffix marks its single long
		/// parameter.
		/// </summary>
		static Delegate cb_setForegroundBetweenScanPeriod_J;
#pragma warning disable 0169
		static Delegate GetSetForegroundBetweenScanPeriod_JHandler ()
		{
			if (cb_setForegroundBetweenScanPeriod_J == null)
				cb_setForegroundBetweenScanPeriod_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetForegroundBetweenScanPeriod_J);
			return cb_setForegroundBetweenScanPeriod_J;
		}

		static void n_SetForegroundBetweenScanPeriod_J (IntPtr jnienv, IntPtr native__this, long p)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ForegroundBetweenScanPeriod = p;
		}
#pragma warning restore 0169

		/// <summary>
		/// Foreground between-scan period as a long on the Java object; the default constant
		/// DefaultForegroundBetweenScanPeriod is 0. Assigning it makes only the one Java setter
		/// call.
		/// </summary>
		public virtual unsafe long ForegroundBetweenScanPeriod {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getForegroundBetweenScanPeriod' and count(parameter)=0]"
			[Register ("getForegroundBetweenScanPeriod", "()J", "GetGetForegroundBetweenScanPeriodHandler")]
			get {
				const string __id = "getForegroundBetweenScanPeriod.()J";
				// The getter result arrives as a JNI long with no conversion.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setForegroundBetweenScanPeriod' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setForegroundBetweenScanPeriod", "(J)V", "GetSetForegroundBetweenScanPeriod_JHandler")]
			set {
				const string __id = "setForegroundBetweenScanPeriod.(J)V";
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Same stack-slot pattern as the other long setters. Nothing is allocated on the
				// heap or in JNI.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Getter callback for getForegroundScanPeriod.
		/// </summary>
		static Delegate cb_getForegroundScanPeriod;
#pragma warning disable 0169
		static Delegate GetGetForegroundScanPeriodHandler ()
		{
			if (cb_getForegroundScanPeriod == null)
				cb_getForegroundScanPeriod = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetForegroundScanPeriod);
			return cb_getForegroundScanPeriod;
		}

		static long n_GetForegroundScanPeriod (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual property, so a managed override supplies the value Java
			// sees.
			return __this.ForegroundScanPeriod;
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter callback for setForegroundScanPeriod.
		/// </summary>
		static Delegate cb_setForegroundScanPeriod_J;
#pragma warning disable 0169
		static Delegate GetSetForegroundScanPeriod_JHandler ()
		{
			if (cb_setForegroundScanPeriod_J == null)
				cb_setForegroundScanPeriod_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetForegroundScanPeriod_J);
			return cb_setForegroundScanPeriod_J;
		}

		static void n_SetForegroundScanPeriod_J (IntPtr jnienv, IntPtr native__this, long p)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ForegroundScanPeriod = p;
		}
#pragma warning restore 0169

		/// <summary>
		/// Foreground scan period as a long; its default constant DefaultForegroundScanPeriod is
		/// 1100. As with the other periods, assigning it does not call UpdateScanPeriods.
		/// </summary>
		public virtual unsafe long ForegroundScanPeriod {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getForegroundScanPeriod' and count(parameter)=0]"
			[Register ("getForegroundScanPeriod", "()J", "GetGetForegroundScanPeriodHandler")]
			get {
				const string __id = "getForegroundScanPeriod.()J";
				// Each read asks Java; the managed side holds no cached copy.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setForegroundScanPeriod' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setForegroundScanPeriod", "(J)V", "GetSetForegroundScanPeriod_JHandler")]
			set {
				const string __id = "setForegroundScanPeriod.(J)V";
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Forwards the long to setForegroundScanPeriod with the same dispatch rule as the
				// other virtual setters.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Getter-only callback, so Java can read a managed override of
		/// ForegroundServiceNotification.
		/// </summary>
		static Delegate cb_getForegroundServiceNotification;
#pragma warning disable 0169
		static Delegate GetGetForegroundServiceNotificationHandler ()
		{
			if (cb_getForegroundServiceNotification == null)
				cb_getForegroundServiceNotification = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetForegroundServiceNotification);
			return cb_getForegroundServiceNotification;
		}

		static IntPtr n_GetForegroundServiceNotification (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the Notification's Java object to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.ForegroundServiceNotification);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only here. EnableForegroundServiceScanning is the member of this class that takes a
		/// Notification and an id.
		/// </summary>
		public virtual unsafe global::Android.App.Notification ForegroundServiceNotification {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getForegroundServiceNotification' and count(parameter)=0]"
			[Register ("getForegroundServiceNotification", "()Landroid/app/Notification;", "GetGetForegroundServiceNotificationHandler")]
			get {
				const string __id = "getForegroundServiceNotification.()Landroid/app/Notification;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject wraps the returned android.app.Notification, reusing its registered
				// managed peer if one exists.
				return global::Java.Lang.Object.GetObject<global::Android.App.Notification> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback for the int getter. Func&lt;IntPtr, IntPtr, int&gt; matches the JNI signature
		/// ()I.
		/// </summary>
		static Delegate cb_getForegroundServiceNotificationId;
#pragma warning disable 0169
		static Delegate GetGetForegroundServiceNotificationIdHandler ()
		{
			if (cb_getForegroundServiceNotificationId == null)
				cb_getForegroundServiceNotificationId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetForegroundServiceNotificationId);
			return cb_getForegroundServiceNotificationId;
		}

		static int n_GetForegroundServiceNotificationId (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ForegroundServiceNotificationId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Notification id as a Java int, read-only here. EnableForegroundServiceScanning is where
		/// an id is passed to Java.
		/// </summary>
		public virtual unsafe int ForegroundServiceNotificationId {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getForegroundServiceNotificationId' and count(parameter)=0]"
			[Register ("getForegroundServiceNotificationId", "()I", "GetGetForegroundServiceNotificationIdHandler")]
			get {
				const string __id = "getForegroundServiceNotificationId.()I";
				// InvokeVirtualInt32Method follows the same virtual or non-virtual rule as the
				// long getters.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Getter callback for getIntentScanStrategyCoordinator.
		/// </summary>
		static Delegate cb_getIntentScanStrategyCoordinator;
#pragma warning disable 0169
		static Delegate GetGetIntentScanStrategyCoordinatorHandler ()
		{
			if (cb_getIntentScanStrategyCoordinator == null)
				cb_getIntentScanStrategyCoordinator = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIntentScanStrategyCoordinator);
			return cb_getIntentScanStrategyCoordinator;
		}

		static IntPtr n_GetIntentScanStrategyCoordinator (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the coordinator's Java object as a local reference for Java to own.
			return JNIEnv.ToLocalJniHandle (__this.IntentScanStrategyCoordinator);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returned as the bound class IntentScanStrategyCoordinator rather than an interface.
		/// SetIntentScanningStrategyEnabled further down is a separate Java call with a boolean.
		/// </summary>
		public virtual unsafe global::QuabeLia.BoundBeacon.Service.IntentScanStrategyCoordinator IntentScanStrategyCoordinator {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getIntentScanStrategyCoordinator' and count(parameter)=0]"
			[Register ("getIntentScanStrategyCoordinator", "()Lorg/altbeacon/beacon/service/IntentScanStrategyCoordinator;", "GetGetIntentScanStrategyCoordinatorHandler")]
			get {
				const string __id = "getIntentScanStrategyCoordinator.()Lorg/altbeacon/beacon/service/IntentScanStrategyCoordinator;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Java object and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.IntentScanStrategyCoordinator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Getter callback for isAnyConsumerBound.
		/// </summary>
		static Delegate cb_isAnyConsumerBound;
#pragma warning disable 0169
		static Delegate GetIsAnyConsumerBoundHandler ()
		{
			if (cb_isAnyConsumerBound == null)
				cb_isAnyConsumerBound = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAnyConsumerBound);
			return cb_isAnyConsumerBound;
		}

		static bool n_IsAnyConsumerBound (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAnyConsumerBound;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean answer computed by Java on each read. Nothing here tracks binding, so Bind and
		/// BindInternal affect it only through Java.
		/// </summary>
		public virtual unsafe bool IsAnyConsumerBound {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='isAnyConsumerBound' and count(parameter)=0]"
			[Register ("isAnyConsumerBound", "()Z", "GetIsAnyConsumerBoundHandler")]
			get {
				const string __id = "isAnyConsumerBound.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				// A boolean result needs no reference handling.
				return __rm;
			}
		}

		/// <summary>
		/// Getter callback for isAutoBindActive.
		/// </summary>
		static Delegate cb_isAutoBindActive;
#pragma warning disable 0169
		static Delegate GetIsAutoBindActiveHandler ()
		{
			if (cb_isAutoBindActive == null)
				cb_isAutoBindActive = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAutoBindActive);
			return cb_isAutoBindActive;
		}

		static bool n_IsAutoBindActive (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAutoBindActive;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only boolean from Java's isAutoBindActive; this class exposes no setter for it.
		/// </summary>
		public virtual unsafe bool IsAutoBindActive {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='isAutoBindActive' and count(parameter)=0]"
			[Register ("isAutoBindActive", "()Z", "GetIsAutoBindActiveHandler")]
			get {
				const string __id = "isAutoBindActive.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Getter callback for isBackgroundModeUninitialized.
		/// </summary>
		static Delegate cb_isBackgroundModeUninitialized;
#pragma warning disable 0169
		static Delegate GetIsBackgroundModeUninitializedHandler ()
		{
			if (cb_isBackgroundModeUninitialized == null)
				cb_isBackgroundModeUninitialized = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsBackgroundModeUninitialized);
			return cb_isBackgroundModeUninitialized;
		}

		static bool n_IsBackgroundModeUninitialized (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsBackgroundModeUninitialized;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only boolean from Java. The BackgroundMode property and SetBackgroundModeInternal
		/// are the bound members that set a mode.
		/// </summary>
		public virtual unsafe bool IsBackgroundModeUninitialized {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='isBackgroundModeUninitialized' and count(parameter)=0]"
			[Register ("isBackgroundModeUninitialized", "()Z", "GetIsBackgroundModeUninitializedHandler")]
			get {
				const string __id = "isBackgroundModeUninitialized.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Getter callback for isMainProcess.
		/// </summary>
		static Delegate cb_isMainProcess;
#pragma warning disable 0169
		static Delegate GetIsMainProcessHandler ()
		{
			if (cb_isMainProcess == null)
				cb_isMainProcess = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsMainProcess);
			return cb_isMainProcess;
		}

		static bool n_IsMainProcess (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsMainProcess;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only boolean from Java. CheckIfMainProcess further down is a separate protected
		/// void method with no result.
		/// </summary>
		public virtual unsafe bool IsMainProcess {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='isMainProcess' and count(parameter)=0]"
			[Register ("isMainProcess", "()Z", "GetIsMainProcessHandler")]
			get {
				const string __id = "isMainProcess.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Getter callback for isScannerInDifferentProcess.
		/// </summary>
		static Delegate cb_isScannerInDifferentProcess;
#pragma warning disable 0169
		static Delegate GetIsScannerInDifferentProcessHandler ()
		{
			if (cb_isScannerInDifferentProcess == null)
				cb_isScannerInDifferentProcess = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsScannerInDifferentProcess);
			return cb_isScannerInDifferentProcess;
		}

		static bool n_IsScannerInDifferentProcess (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsScannerInDifferentProcess;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only boolean from Java. SetScannerInSameProcess further down is a separate Java
		/// method that takes its own flag.
		/// </summary>
		public virtual unsafe bool IsScannerInDifferentProcess {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='isScannerInDifferentProcess' and count(parameter)=0]"
			[Register ("isScannerInDifferentProcess", "()Z", "GetIsScannerInDifferentProcessHandler")]
			get {
				const string __id = "isScannerInDifferentProcess.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Static flag with getter getManifestCheckingDisabled and setter
		/// setManifestCheckingDisabled. The deprecated SetsManifestCheckingDisabled further down
		/// calls another Java method, setsManifestCheckingDisabled.
		/// </summary>
		public static unsafe bool ManifestCheckingDisabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getManifestCheckingDisabled' and count(parameter)=0]"
			[Register ("getManifestCheckingDisabled", "()Z", "")]
			get {
				const string __id = "getManifestCheckingDisabled.()Z";
				// Static boolean read. No instance or reference is involved.
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setManifestCheckingDisabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setManifestCheckingDisabled", "(Z)V", "")]
			set {
				const string __id = "setManifestCheckingDisabled.(Z)V";
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Static setter call with one boolean slot.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			}
		}

		/// <summary>
		/// Getter callback for getMonitoredRegions.
		/// </summary>
		static Delegate cb_getMonitoredRegions;
#pragma warning disable 0169
		static Delegate GetGetMonitoredRegionsHandler ()
		{
			if (cb_getMonitoredRegions == null)
				cb_getMonitoredRegions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMonitoredRegions);
			return cb_getMonitoredRegions;
		}

		static IntPtr n_GetMonitoredRegions (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaCollection<Region>.ToLocalJniHandle turns the managed collection into a local
			// reference to a Java Collection for the return value.
			return JavaCollection<global::QuabeLia.BoundBeacon.Region>.ToLocalJniHandle (__this.MonitoredRegions);
		}
#pragma warning restore 0169

		/// <summary>
		/// Regions that Java's getMonitoredRegions returns, typed as Region. The property is
		/// getter-only. StartMonitoring and StopMonitoring are the bound methods that take a Region
		/// for monitoring.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.ICollection<global::QuabeLia.BoundBeacon.Region> MonitoredRegions {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getMonitoredRegions' and count(parameter)=0]"
			[Register ("getMonitoredRegions", "()Ljava/util/Collection;", "GetGetMonitoredRegionsHandler")]
			get {
				const string __id = "getMonitoredRegions.()Ljava/util/Collection;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned java.util.Collection and takes over its local reference.
				return global::Android.Runtime.JavaCollection<global::QuabeLia.BoundBeacon.Region>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback for the deprecated single-notifier getter. Both it and its n_ method are marked
		/// Obsolete.
		/// </summary>
		static Delegate cb_getMonitoringNotifier;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetGetMonitoringNotifierHandler ()
		{
			if (cb_getMonitoringNotifier == null)
				cb_getMonitoringNotifier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMonitoringNotifier);
			return cb_getMonitoringNotifier;
		}

		[global::System.Obsolete]
		static IntPtr n_GetMonitoringNotifier (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands the override's notifier back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.MonitoringNotifier);
		}
#pragma warning restore 0169

		/// <summary>
		/// Deprecated single-notifier getter. MonitoringNotifiers returns the Java Set form.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe global::QuabeLia.BoundBeacon.IMonitorNotifier MonitoringNotifier {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getMonitoringNotifier' and count(parameter)=0]"
			[Register ("getMonitoringNotifier", "()Lorg/altbeacon/beacon/MonitorNotifier;", "GetGetMonitoringNotifierHandler")]
			get {
				const string __id = "getMonitoringNotifier.()Lorg/altbeacon/beacon/MonitorNotifier;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject picks a managed IMonitorNotifier wrapper for the returned Java object.
				return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.IMonitorNotifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Getter callback for getMonitoringNotifiers.
		/// </summary>
		static Delegate cb_getMonitoringNotifiers;
#pragma warning disable 0169
		static Delegate GetGetMonitoringNotifiersHandler ()
		{
			if (cb_getMonitoringNotifiers == null)
				cb_getMonitoringNotifiers = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMonitoringNotifiers);
			return cb_getMonitoringNotifiers;
		}

		static IntPtr n_GetMonitoringNotifiers (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed collection into a local reference to a Java Set. The JNI signature
			// promises a Set, so a Set is what is built.
			return JavaSet<global::QuabeLia.BoundBeacon.IMonitorNotifier>.ToLocalJniHandle (__this.MonitoringNotifiers);
		}
#pragma warning restore 0169

		/// <summary>
		/// Java returns a java.util.Set, exposed here as ICollection&lt;IMonitorNotifier&gt;.
		/// AddMonitorNotifier, RemoveMonitorNotifier and RemoveAllMonitorNotifiers are the bound
		/// methods that change notifiers.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.ICollection<global::QuabeLia.BoundBeacon.IMonitorNotifier> MonitoringNotifiers {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getMonitoringNotifiers' and count(parameter)=0]"
			[Register ("getMonitoringNotifiers", "()Ljava/util/Set;", "GetGetMonitoringNotifiersHandler")]
			get {
				const string __id = "getMonitoringNotifiers.()Ljava/util/Set;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// JavaSet<IMonitorNotifier>.FromJniHandle gives the ICollection view over the Java
				// Set and takes over the local reference.
				return JavaSet<global::QuabeLia.BoundBeacon.IMonitorNotifier>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Getter callback for getNonBeaconLeScanCallback.
		/// </summary>
		static Delegate cb_getNonBeaconLeScanCallback;
#pragma warning disable 0169
		static Delegate GetGetNonBeaconLeScanCallbackHandler ()
		{
			if (cb_getNonBeaconLeScanCallback == null)
				cb_getNonBeaconLeScanCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNonBeaconLeScanCallback);
			return cb_getNonBeaconLeScanCallback;
		}

		static IntPtr n_GetNonBeaconLeScanCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's callback object to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.NonBeaconLeScanCallback);
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter callback. Its name carries the full Java parameter type,
		/// org.altbeacon.beacon.service.scanner.NonBeaconLeScanCallback.
		/// </summary>
		static Delegate cb_setNonBeaconLeScanCallback_Lorg_altbeacon_beacon_service_scanner_NonBeaconLeScanCallback_;
#pragma warning disable 0169
		static Delegate GetSetNonBeaconLeScanCallback_Lorg_altbeacon_beacon_service_scanner_NonBeaconLeScanCallback_Handler ()
		{
			if (cb_setNonBeaconLeScanCallback_Lorg_altbeacon_beacon_service_scanner_NonBeaconLeScanCallback_ == null)
				cb_setNonBeaconLeScanCallback_Lorg_altbeacon_beacon_service_scanner_NonBeaconLeScanCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetNonBeaconLeScanCallback_Lorg_altbeacon_beacon_service_scanner_NonBeaconLeScanCallback_);
			return cb_setNonBeaconLeScanCallback_Lorg_altbeacon_beacon_service_scanner_NonBeaconLeScanCallback_;
		}

		static void n_SetNonBeaconLeScanCallback_Lorg_altbeacon_beacon_service_scanner_NonBeaconLeScanCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The borrowed callback handle is wrapped with DoNotTransfer before the virtual setter
			// runs.
			global::QuabeLia.BoundBeacon.Service.Scanner.INonBeaconLeScanCallback __callback = (global::QuabeLia.BoundBeacon.Service.Scanner.INonBeaconLeScanCallback)global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.Scanner.INonBeaconLeScanCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.NonBeaconLeScanCallback = __callback;
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds a Java object of type NonBeaconLeScanCallback. Both directions have callbacks, so
		/// a managed subclass can override reading and writing.
		/// </summary>
		public virtual unsafe global::QuabeLia.BoundBeacon.Service.Scanner.INonBeaconLeScanCallback NonBeaconLeScanCallback {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getNonBeaconLeScanCallback' and count(parameter)=0]"
			[Register ("getNonBeaconLeScanCallback", "()Lorg/altbeacon/beacon/service/scanner/NonBeaconLeScanCallback;", "GetGetNonBeaconLeScanCallbackHandler")]
			get {
				const string __id = "getNonBeaconLeScanCallback.()Lorg/altbeacon/beacon/service/scanner/NonBeaconLeScanCallback;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.Scanner.INonBeaconLeScanCallback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setNonBeaconLeScanCallback' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.service.scanner.NonBeaconLeScanCallback']]"
			[Register ("setNonBeaconLeScanCallback", "(Lorg/altbeacon/beacon/service/scanner/NonBeaconLeScanCallback;)V", "GetSetNonBeaconLeScanCallback_Lorg_altbeacon_beacon_service_scanner_NonBeaconLeScanCallback_Handler")]
			set {
				const string __id = "setNonBeaconLeScanCallback.(Lorg/altbeacon/beacon/service/scanner/NonBeaconLeScanCallback;)V";
				try {
					var __args = stackalloc JniArgumentValue [1];
					// A non-null callback must derive from Java.Lang.Object for the cast; null is
					// sent as a JNI null.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the callback wrapper alive through the JNI call that received its raw
					// handle.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Getter callback for getRangedRegions.
		/// </summary>
		static Delegate cb_getRangedRegions;
#pragma warning disable 0169
		static Delegate GetGetRangedRegionsHandler ()
		{
			if (cb_getRangedRegions == null)
				cb_getRangedRegions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRangedRegions);
			return cb_getRangedRegions;
		}

		static IntPtr n_GetRangedRegions (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same conversion as MonitoredRegions: the managed collection becomes a Java
			// Collection local reference.
			return JavaCollection<global::QuabeLia.BoundBeacon.Region>.ToLocalJniHandle (__this.RangedRegions);
		}
#pragma warning restore 0169

		/// <summary>
		/// Regions that Java's getRangedRegions returns, typed as Region and getter-only.
		/// StartRangingBeacons and StopRangingBeacons are the bound methods that take a Region for
		/// ranging.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.ICollection<global::QuabeLia.BoundBeacon.Region> RangedRegions {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getRangedRegions' and count(parameter)=0]"
			[Register ("getRangedRegions", "()Ljava/util/Collection;", "GetGetRangedRegionsHandler")]
			get {
				const string __id = "getRangedRegions.()Ljava/util/Collection;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned collection and takes over its local reference.
				return global::Android.Runtime.JavaCollection<global::QuabeLia.BoundBeacon.Region>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback for the deprecated single ranging notifier getter, marked Obsolete.
		/// </summary>
		static Delegate cb_getRangingNotifier;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetGetRangingNotifierHandler ()
		{
			if (cb_getRangingNotifier == null)
				cb_getRangingNotifier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRangingNotifier);
			return cb_getRangingNotifier;
		}

		[global::System.Obsolete]
		static IntPtr n_GetRangingNotifier (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's notifier to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.RangingNotifier);
		}
#pragma warning restore 0169

		/// <summary>
		/// Deprecated single-notifier getter. RangingNotifiers returns the Set form.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe global::QuabeLia.BoundBeacon.IRangeNotifier RangingNotifier {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getRangingNotifier' and count(parameter)=0]"
			[Register ("getRangingNotifier", "()Lorg/altbeacon/beacon/RangeNotifier;", "GetGetRangingNotifierHandler")]
			get {
				const string __id = "getRangingNotifier.()Lorg/altbeacon/beacon/RangeNotifier;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned RangeNotifier object as IRangeNotifier.
				return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.IRangeNotifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Getter callback for getRangingNotifiers.
		/// </summary>
		static Delegate cb_getRangingNotifiers;
#pragma warning disable 0169
		static Delegate GetGetRangingNotifiersHandler ()
		{
			if (cb_getRangingNotifiers == null)
				cb_getRangingNotifiers = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRangingNotifiers);
			return cb_getRangingNotifiers;
		}

		static IntPtr n_GetRangingNotifiers (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Builds a Java Set local reference from the managed collection, to match the
			// ()Ljava/util/Set; signature.
			return JavaSet<global::QuabeLia.BoundBeacon.IRangeNotifier>.ToLocalJniHandle (__this.RangingNotifiers);
		}
#pragma warning restore 0169

		/// <summary>
		/// Java's Set of range notifiers as ICollection&lt;IRangeNotifier&gt;. AddRangeNotifier,
		/// RemoveRangeNotifier and RemoveAllRangeNotifiers are the bound methods that change it.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.ICollection<global::QuabeLia.BoundBeacon.IRangeNotifier> RangingNotifiers {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getRangingNotifiers' and count(parameter)=0]"
			[Register ("getRangingNotifiers", "()Ljava/util/Set;", "GetGetRangingNotifiersHandler")]
			get {
				const string __id = "getRangingNotifiers.()Ljava/util/Set;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// JavaSet<IRangeNotifier> gives the collection view over the Java Set and takes
				// over the local reference.
				return JavaSet<global::QuabeLia.BoundBeacon.IRangeNotifier>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Static long period with accessors getRegionExitPeriod and setRegionExitPeriod; the
		/// default constant DefaultExitPeriod is 10000. Being static, it needs no instance and has
		/// no callbacks.
		/// </summary>
		public static unsafe long RegionExitPeriod {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getRegionExitPeriod' and count(parameter)=0]"
			[Register ("getRegionExitPeriod", "()J", "")]
			get {
				const string __id = "getRegionExitPeriod.()J";
				// Static long read with no arguments.
				var __rm = _members.StaticMethods.InvokeInt64Method (__id, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setRegionExitPeriod' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setRegionExitPeriod", "(J)V", "")]
			set {
				const string __id = "setRegionExitPeriod.(J)V";
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Static setter call; the long travels by value in the slot.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			}
		}

		/// <summary>
		/// Getter callback for isRegionStatePersistenceEnabled.
		/// </summary>
		static Delegate cb_isRegionStatePersistenceEnabled;
#pragma warning disable 0169
		static Delegate GetIsRegionStatePersistenceEnabledHandler ()
		{
			if (cb_isRegionStatePersistenceEnabled == null)
				cb_isRegionStatePersistenceEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRegionStatePersistenceEnabled);
			return cb_isRegionStatePersistenceEnabled;
		}

		static bool n_IsRegionStatePersistenceEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RegionStatePersistenceEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter callback for setRegionStatePersistenceEnabled, which is distinct from the
		/// deprecated setRegionStatePeristenceEnabled callback further down.
		/// </summary>
		static Delegate cb_setRegionStatePersistenceEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetRegionStatePersistenceEnabled_ZHandler ()
		{
			if (cb_setRegionStatePersistenceEnabled_Z == null)
				cb_setRegionStatePersistenceEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetRegionStatePersistenceEnabled_Z);
			return cb_setRegionStatePersistenceEnabled_Z;
		}

		static void n_SetRegionStatePersistenceEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Routes Java's setter call to a managed override through the virtual property.
			__this.RegionStatePersistenceEnabled = enabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean persistence flag on the Java object. Assigning it calls
		/// setRegionStatePersistenceEnabled. The deprecated method SetRegionStatePeristenceEnabled
		/// calls the separately named Java method setRegionStatePeristenceEnabled.
		/// </summary>
		public virtual unsafe bool RegionStatePersistenceEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='isRegionStatePersistenceEnabled' and count(parameter)=0]"
			[Register ("isRegionStatePersistenceEnabled", "()Z", "GetIsRegionStatePersistenceEnabledHandler")]
			get {
				const string __id = "isRegionStatePersistenceEnabled.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				// Each read asks Java; no managed copy exists.
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setRegionStatePersistenceEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setRegionStatePersistenceEnabled", "(Z)V", "GetSetRegionStatePersistenceEnabled_ZHandler")]
			set {
				const string __id = "setRegionStatePersistenceEnabled.(Z)V";
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Forwards the boolean to Java with the usual virtual or non-virtual choice.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Static Java Class object. The Java parameter is a Class of a DistanceCalculator subtype,
		/// but the managed type is plain Java.Lang.Class, so nothing here checks which class is
		/// passed.
		/// </summary>
		public static unsafe global::Java.Lang.Class RssiFilterImplClass {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getRssiFilterImplClass' and count(parameter)=0]"
			[Register ("getRssiFilterImplClass", "()Ljava/lang/Class;", "")]
			get {
				const string __id = "getRssiFilterImplClass.()Ljava/lang/Class;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Wraps the returned java.lang.Class and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setRssiFilterImplClass' and count(parameter)=1 and parameter[1][@type='java.lang.Class&lt;? extends org.altbeacon.beacon.distance.DistanceCalculator&gt;']]"
			[Register ("setRssiFilterImplClass", "(Ljava/lang/Class;)V", "")]
			set {
				const string __id = "setRssiFilterImplClass.(Ljava/lang/Class;)V";
				try {
					var __args = stackalloc JniArgumentValue [1];
					// Passes the Class object's existing handle, or a JNI null.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
					// Keeps the Class wrapper alive until the static setter returns.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Getter callback for getScheduledScanJobsEnabled.
		/// </summary>
		static Delegate cb_getScheduledScanJobsEnabled;
#pragma warning disable 0169
		static Delegate GetGetScheduledScanJobsEnabledHandler ()
		{
			if (cb_getScheduledScanJobsEnabled == null)
				cb_getScheduledScanJobsEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetScheduledScanJobsEnabled);
			return cb_getScheduledScanJobsEnabled;
		}

		static bool n_GetScheduledScanJobsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property, so a managed override answers Java's call.
			return __this.ScheduledScanJobsEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only here. SetEnableScheduledScanJobs is the method that calls the Java setter
		/// setEnableScheduledScanJobs.
		/// </summary>
		public virtual unsafe bool ScheduledScanJobsEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getScheduledScanJobsEnabled' and count(parameter)=0]"
			[Register ("getScheduledScanJobsEnabled", "()Z", "GetGetScheduledScanJobsEnabledHandler")]
			get {
				const string __id = "getScheduledScanJobsEnabled.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				// The boolean comes back from Java with no reference to release.
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getInstanceForApplication' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getInstanceForApplication", "(Landroid/content/Context;)Lorg/altbeacon/beacon/BeaconManager;", "")]
		public static unsafe global::QuabeLia.BoundBeacon.BeaconManager GetInstanceForApplication (global::Android.Content.Context context)
		{
			// Static factory for a BeaconManager tied to the given Context. The Java object it
			// returns is wrapped by GetObject, so if Java returns the same object on later calls,
			// the same registered managed peer comes back.
			const string __id = "getInstanceForApplication.(Landroid/content/Context;)Lorg/altbeacon/beacon/BeaconManager;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Passes the Context's handle, or a JNI null when context is null.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef lets the wrapper take over the returned local reference.
				return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps context alive until the static call has returned.
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Callback so a managed override of AddMonitorNotifier also handles calls Java makes on
		/// this object.
		/// </summary>
		static Delegate cb_addMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_;
#pragma warning disable 0169
		static Delegate GetAddMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_Handler ()
		{
			if (cb_addMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ == null)
				cb_addMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_);
			return cb_addMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_;
		}

		static void n_AddMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notifier)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The notifier handle is borrowed, so it is wrapped with DoNotTransfer before the
			// virtual method runs.
			global::QuabeLia.BoundBeacon.IMonitorNotifier __notifier = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.IMonitorNotifier> (native_notifier, JniHandleOwnership.DoNotTransfer);
			__this.AddMonitorNotifier (__notifier);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='addMonitorNotifier' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.MonitorNotifier']]"
		[Register ("addMonitorNotifier", "(Lorg/altbeacon/beacon/MonitorNotifier;)V", "GetAddMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_Handler")]
		public virtual unsafe void AddMonitorNotifier (global::QuabeLia.BoundBeacon.IMonitorNotifier notifier)
		{
			// Adds the notifier on the Java side only. This class keeps no managed list of
			// notifiers, so MonitoringNotifiers reads the result back from Java.
			const string __id = "addMonitorNotifier.(Lorg/altbeacon/beacon/MonitorNotifier;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A non-null notifier must derive from Java.Lang.Object for the cast; null is sent
				// as a JNI null.
				__args [0] = new JniArgumentValue (notifier == null ? IntPtr.Zero : ((global::Java.Lang.Object) notifier).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the notifier wrapper alive until Java has finished with its raw handle in
				// this call.
				global::System.GC.KeepAlive (notifier);
			}
		}

		/// <summary>
		/// Callback so Java's addRangeNotifier calls reach a managed override.
		/// </summary>
		static Delegate cb_addRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_;
#pragma warning disable 0169
		static Delegate GetAddRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_Handler ()
		{
			if (cb_addRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_ == null)
				cb_addRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_);
			return cb_addRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_;
		}

		static void n_AddRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notifier)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The range notifier handle is borrowed and wrapped as IRangeNotifier without taking
			// ownership.
			global::QuabeLia.BoundBeacon.IRangeNotifier __notifier = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.IRangeNotifier> (native_notifier, JniHandleOwnership.DoNotTransfer);
			__this.AddRangeNotifier (__notifier);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='addRangeNotifier' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.RangeNotifier']]"
		[Register ("addRangeNotifier", "(Lorg/altbeacon/beacon/RangeNotifier;)V", "GetAddRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_Handler")]
		public virtual unsafe void AddRangeNotifier (global::QuabeLia.BoundBeacon.IRangeNotifier notifier)
		{
			// Adds a range notifier on the Java side. RangingNotifiers reads the resulting set
			// back from Java.
			const string __id = "addRangeNotifier.(Lorg/altbeacon/beacon/RangeNotifier;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (notifier == null ? IntPtr.Zero : ((global::Java.Lang.Object) notifier).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the notifier wrapper alive through the call.
				global::System.GC.KeepAlive (notifier);
			}
		}

		/// <summary>
		/// Callback for applySettings. Action&lt;IntPtr, IntPtr&gt; matches a Java method with no
		/// arguments and no result.
		/// </summary>
		static Delegate cb_applySettings;
#pragma warning disable 0169
		static Delegate GetApplySettingsHandler ()
		{
			if (cb_applySettings == null)
				cb_applySettings = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ApplySettings);
			return cb_applySettings;
		}

		static void n_ApplySettings (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual method, so a managed override handles Java's call.
			__this.ApplySettings ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='applySettings' and count(parameter)=0]"
		[Register ("applySettings", "()V", "GetApplySettingsHandler")]
		public virtual unsafe void ApplySettings ()
		{
			// No arguments, so null is passed for the argument pointer. Any Java exception
			// surfaces as a managed exception from this call.
			const string __id = "applySettings.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Callback for the deprecated bind; both the handler getter and the n_ method are marked
		/// Obsolete.
		/// </summary>
		static Delegate cb_bind_Lorg_altbeacon_beacon_BeaconConsumer_;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetBind_Lorg_altbeacon_beacon_BeaconConsumer_Handler ()
		{
			if (cb_bind_Lorg_altbeacon_beacon_BeaconConsumer_ == null)
				cb_bind_Lorg_altbeacon_beacon_BeaconConsumer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Bind_Lorg_altbeacon_beacon_BeaconConsumer_);
			return cb_bind_Lorg_altbeacon_beacon_BeaconConsumer_;
		}

		[global::System.Obsolete]
		static void n_Bind_Lorg_altbeacon_beacon_BeaconConsumer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_consumer)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the borrowed consumer handle as IBeaconConsumer before calling the virtual
			// Bind.
			global::QuabeLia.BoundBeacon.IBeaconConsumer __consumer = (global::QuabeLia.BoundBeacon.IBeaconConsumer)global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.IBeaconConsumer> (native_consumer, JniHandleOwnership.DoNotTransfer);
			__this.Bind (__consumer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='bind' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.BeaconConsumer']]"
		[Register ("bind", "(Lorg/altbeacon/beacon/BeaconConsumer;)V", "GetBind_Lorg_altbeacon_beacon_BeaconConsumer_Handler")]
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe void Bind (global::QuabeLia.BoundBeacon.IBeaconConsumer consumer)
		{
			// Deprecated single-argument bind. The consumer is passed by handle, so it must be a
			// Java.Lang.Object-derived instance.
			const string __id = "bind.(Lorg/altbeacon/beacon/BeaconConsumer;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (consumer == null ? IntPtr.Zero : ((global::Java.Lang.Object) consumer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the consumer wrapper alive until the JNI call returns.
				global::System.GC.KeepAlive (consumer);
			}
		}

		/// <summary>
		/// Callback for bindInternal, which is not deprecated, unlike bind.
		/// </summary>
		static Delegate cb_bindInternal_Lorg_altbeacon_beacon_InternalBeaconConsumer_;
#pragma warning disable 0169
		static Delegate GetBindInternal_Lorg_altbeacon_beacon_InternalBeaconConsumer_Handler ()
		{
			if (cb_bindInternal_Lorg_altbeacon_beacon_InternalBeaconConsumer_ == null)
				cb_bindInternal_Lorg_altbeacon_beacon_InternalBeaconConsumer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_BindInternal_Lorg_altbeacon_beacon_InternalBeaconConsumer_);
			return cb_bindInternal_Lorg_altbeacon_beacon_InternalBeaconConsumer_;
		}

		static void n_BindInternal_Lorg_altbeacon_beacon_InternalBeaconConsumer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_consumer)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the borrowed handle as IInternalBeaconConsumer.
			global::QuabeLia.BoundBeacon.IInternalBeaconConsumer __consumer = (global::QuabeLia.BoundBeacon.IInternalBeaconConsumer)global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.IInternalBeaconConsumer> (native_consumer, JniHandleOwnership.DoNotTransfer);
			__this.BindInternal (__consumer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='bindInternal' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.InternalBeaconConsumer']]"
		[Register ("bindInternal", "(Lorg/altbeacon/beacon/InternalBeaconConsumer;)V", "GetBindInternal_Lorg_altbeacon_beacon_InternalBeaconConsumer_Handler")]
		public virtual unsafe void BindInternal (global::QuabeLia.BoundBeacon.IInternalBeaconConsumer consumer)
		{
			// Binding call that takes an InternalBeaconConsumer. UnbindInternal further down takes
			// the same type.
			const string __id = "bindInternal.(Lorg/altbeacon/beacon/InternalBeaconConsumer;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (consumer == null ? IntPtr.Zero : ((global::Java.Lang.Object) consumer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the consumer wrapper alive through the call.
				global::System.GC.KeepAlive (consumer);
			}
		}

		/// <summary>
		/// Callback for checkAvailability, which returns a boolean.
		/// </summary>
		static Delegate cb_checkAvailability;
#pragma warning disable 0169
		static Delegate GetCheckAvailabilityHandler ()
		{
			if (cb_checkAvailability == null)
				cb_checkAvailability = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_CheckAvailability);
			return cb_checkAvailability;
		}

		static bool n_CheckAvailability (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed override's result to Java as a JNI boolean.
			return __this.CheckAvailability ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='checkAvailability' and count(parameter)=0]"
		[Register ("checkAvailability", "()Z", "GetCheckAvailabilityHandler")]
		public virtual unsafe bool CheckAvailability ()
		{
			// Returns Java's boolean answer. A Java exception thrown by the call arrives as a
			// managed exception, not as a false result.
			const string __id = "checkAvailability.()Z";
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Callback for the protected checkIfMainProcess.
		/// </summary>
		static Delegate cb_checkIfMainProcess;
#pragma warning disable 0169
		static Delegate GetCheckIfMainProcessHandler ()
		{
			if (cb_checkIfMainProcess == null)
				cb_checkIfMainProcess = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CheckIfMainProcess);
			return cb_checkIfMainProcess;
		}

		static void n_CheckIfMainProcess (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual method, so a subclass override handles Java's call.
			__this.CheckIfMainProcess ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='checkIfMainProcess' and count(parameter)=0]"
		[Register ("checkIfMainProcess", "()V", "GetCheckIfMainProcessHandler")]
		protected virtual unsafe void CheckIfMainProcess ()
		{
			// Protected, so only subclasses can call it. It returns nothing; IsMainProcess is the
			// read side.
			const string __id = "checkIfMainProcess.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Callback for disableForegroundServiceScanning.
		/// </summary>
		static Delegate cb_disableForegroundServiceScanning;
#pragma warning disable 0169
		static Delegate GetDisableForegroundServiceScanningHandler ()
		{
			if (cb_disableForegroundServiceScanning == null)
				cb_disableForegroundServiceScanning = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DisableForegroundServiceScanning);
			return cb_disableForegroundServiceScanning;
		}

		static void n_DisableForegroundServiceScanning (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method so an override runs when Java calls it.
			__this.DisableForegroundServiceScanning ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='disableForegroundServiceScanning' and count(parameter)=0]"
		[Register ("disableForegroundServiceScanning", "()V", "GetDisableForegroundServiceScanningHandler")]
		public virtual unsafe void DisableForegroundServiceScanning ()
		{
			// No arguments; EnableForegroundServiceScanning is the bound counterpart that takes a
			// Notification and id.
			const string __id = "disableForegroundServiceScanning.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Callback for enableForegroundServiceScanning. Its name ends in _I for the trailing int
		/// parameter.
		/// </summary>
		static Delegate cb_enableForegroundServiceScanning_Landroid_app_Notification_I;
#pragma warning disable 0169
		static Delegate GetEnableForegroundServiceScanning_Landroid_app_Notification_IHandler ()
		{
			if (cb_enableForegroundServiceScanning_Landroid_app_Notification_I == null)
				cb_enableForegroundServiceScanning_Landroid_app_Notification_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_EnableForegroundServiceScanning_Landroid_app_Notification_I);
			return cb_enableForegroundServiceScanning_Landroid_app_Notification_I;
		}

		static void n_EnableForegroundServiceScanning_Landroid_app_Notification_I (IntPtr jnienv, IntPtr native__this, IntPtr native_notification, int notificationId)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps only the Notification handle. The int id arrives as a plain value and is
			// passed through unchanged.
			global::Android.App.Notification __notification = global::Java.Lang.Object.GetObject<global::Android.App.Notification> (native_notification, JniHandleOwnership.DoNotTransfer);
			__this.EnableForegroundServiceScanning (__notification, notificationId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='enableForegroundServiceScanning' and count(parameter)=2 and parameter[1][@type='android.app.Notification'] and parameter[2][@type='int']]"
		[Register ("enableForegroundServiceScanning", "(Landroid/app/Notification;I)V", "GetEnableForegroundServiceScanning_Landroid_app_Notification_IHandler")]
		public virtual unsafe void EnableForegroundServiceScanning (global::Android.App.Notification notification, int notificationId)
		{
			// The signature lists a Notification then an int, so the argument slots must be filled
			// in that order.
			const string __id = "enableForegroundServiceScanning.(Landroid/app/Notification;I)V";
			try {
				// Two slots in Java parameter order: the Notification's handle first, then
				// notificationId by value.
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (notification == null ? IntPtr.Zero : ((global::Java.Lang.Object) notification).Handle);
				__args [1] = new JniArgumentValue (notificationId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the Notification needs KeepAlive; the int has no Java peer.
				global::System.GC.KeepAlive (notification);
			}
		}

		/// <summary>
		/// Callback for handleStategyFailover.
		/// </summary>
		static Delegate cb_handleStategyFailover;
#pragma warning disable 0169
		static Delegate GetHandleStategyFailoverHandler ()
		{
			if (cb_handleStategyFailover == null)
				cb_handleStategyFailover = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_HandleStategyFailover);
			return cb_handleStategyFailover;
		}

		static void n_HandleStategyFailover (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual method so a managed override answers Java's call.
			__this.HandleStategyFailover ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='handleStategyFailover' and count(parameter)=0]"
		[Register ("handleStategyFailover", "()V", "GetHandleStategyFailoverHandler")]
		public virtual unsafe void HandleStategyFailover ()
		{
			// No arguments and no result; the Java method name is used exactly as it is spelled.
			const string __id = "handleStategyFailover.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Callback for the deprecated isBound, marked Obsolete with its n_ method.
		/// </summary>
		static Delegate cb_isBound_Lorg_altbeacon_beacon_BeaconConsumer_;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetIsBound_Lorg_altbeacon_beacon_BeaconConsumer_Handler ()
		{
			if (cb_isBound_Lorg_altbeacon_beacon_BeaconConsumer_ == null)
				cb_isBound_Lorg_altbeacon_beacon_BeaconConsumer_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsBound_Lorg_altbeacon_beacon_BeaconConsumer_);
			return cb_isBound_Lorg_altbeacon_beacon_BeaconConsumer_;
		}

		[global::System.Obsolete]
		static bool n_IsBound_Lorg_altbeacon_beacon_BeaconConsumer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_consumer)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::QuabeLia.BoundBeacon.IBeaconConsumer __consumer = (global::QuabeLia.BoundBeacon.IBeaconConsumer)global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.IBeaconConsumer> (native_consumer, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual IsBound with the wrapped consumer and returns its boolean to Java.
			bool __ret = __this.IsBound (__consumer);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='isBound' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.BeaconConsumer']]"
		[Register ("isBound", "(Lorg/altbeacon/beacon/BeaconConsumer;)Z", "GetIsBound_Lorg_altbeacon_beacon_BeaconConsumer_Handler")]
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe bool IsBound (global::QuabeLia.BoundBeacon.IBeaconConsumer consumer)
		{
			// Deprecated check that takes a BeaconConsumer. IsAnyConsumerBound is the
			// argument-free query.
			const string __id = "isBound.(Lorg/altbeacon/beacon/BeaconConsumer;)Z";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (consumer == null ? IntPtr.Zero : ((global::Java.Lang.Object) consumer).Handle);
				// The result is captured before the finally block, so KeepAlive runs after the JNI
				// call has completed but before the method returns.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (consumer);
			}
		}

		/// <summary>
		/// Callback for isRegionViewModelInitialized.
		/// </summary>
		static Delegate cb_isRegionViewModelInitialized_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		static Delegate GetIsRegionViewModelInitialized_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_isRegionViewModelInitialized_Lorg_altbeacon_beacon_Region_ == null)
				cb_isRegionViewModelInitialized_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsRegionViewModelInitialized_Lorg_altbeacon_beacon_Region_);
			return cb_isRegionViewModelInitialized_Lorg_altbeacon_beacon_Region_;
		}

		static bool n_IsRegionViewModelInitialized_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the borrowed Region handle before calling the virtual method.
			global::QuabeLia.BoundBeacon.Region __region = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsRegionViewModelInitialized (__region);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='isRegionViewModelInitialized' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("isRegionViewModelInitialized", "(Lorg/altbeacon/beacon/Region;)Z", "GetIsRegionViewModelInitialized_Lorg_altbeacon_beacon_Region_Handler")]
		public virtual unsafe bool IsRegionViewModelInitialized (global::QuabeLia.BoundBeacon.Region region)
		{
			// Boolean query that takes a Region. A null region is sent as a JNI null.
			const string __id = "isRegionViewModelInitialized.(Lorg/altbeacon/beacon/Region;)Z";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (region == null ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				// Returns Java's answer once the finally block has kept region alive past the
				// call.
				return __rm;
			} finally {
				global::System.GC.KeepAlive (region);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='logDebug' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("logDebug", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		[global::System.Obsolete ("deprecated")]
		public static unsafe void LogDebug (string tag, string message)
		{
			// Deprecated static logging helper taking a tag and a message.
			const string __id = "logDebug.(Ljava/lang/String;Ljava/lang/String;)V";
			// Both strings become Java local references before the try block. They are deleted in
			// the finally block in the order they were created.
			IntPtr native_tag = JNIEnv.NewString (tag);
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_tag);
				__args [1] = new JniArgumentValue (native_message);
				// Static call with two string slots in Java parameter order: tag, then message.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Deleting the two local references here keeps repeated logging from filling the
				// JNI local reference table.
				JNIEnv.DeleteLocalRef (native_tag);
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='logDebug' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[Register ("logDebug", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		[global::System.Obsolete ("deprecated")]
		public static unsafe void LogDebug (string tag, string message, global::Java.Lang.Throwable t)
		{
			// Three-argument overload that adds a Java Throwable after the two strings.
			const string __id = "logDebug.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V";
			IntPtr native_tag = JNIEnv.NewString (tag);
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_tag);
				__args [1] = new JniArgumentValue (native_message);
				// The Throwable is passed by its existing handle, or a JNI null. No new reference
				// is made for it, so only the two strings are deleted afterwards.
				__args [2] = new JniArgumentValue (t == null ? IntPtr.Zero : ((global::Java.Lang.Object) t).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_tag);
				JNIEnv.DeleteLocalRef (native_message);
				// Keeps the Throwable wrapper alive until the static call returns.
				global::System.GC.KeepAlive (t);
			}
		}

		/// <summary>
		/// Callback for removeAllMonitorNotifiers.
		/// </summary>
		static Delegate cb_removeAllMonitorNotifiers;
#pragma warning disable 0169
		static Delegate GetRemoveAllMonitorNotifiersHandler ()
		{
			if (cb_removeAllMonitorNotifiers == null)
				cb_removeAllMonitorNotifiers = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RemoveAllMonitorNotifiers);
			return cb_removeAllMonitorNotifiers;
		}

		static void n_RemoveAllMonitorNotifiers (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual method so an override handles Java's call.
			__this.RemoveAllMonitorNotifiers ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='removeAllMonitorNotifiers' and count(parameter)=0]"
		[Register ("removeAllMonitorNotifiers", "()V", "GetRemoveAllMonitorNotifiersHandler")]
		public virtual unsafe void RemoveAllMonitorNotifiers ()
		{
			// Clears monitor notifiers on the Java side. RemoveMonitorNotifier removes a single
			// one.
			const string __id = "removeAllMonitorNotifiers.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Callback for removeAllRangeNotifiers.
		/// </summary>
		static Delegate cb_removeAllRangeNotifiers;
#pragma warning disable 0169
		static Delegate GetRemoveAllRangeNotifiersHandler ()
		{
			if (cb_removeAllRangeNotifiers == null)
				cb_removeAllRangeNotifiers = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RemoveAllRangeNotifiers);
			return cb_removeAllRangeNotifiers;
		}

		static void n_RemoveAllRangeNotifiers (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method so a managed override runs.
			__this.RemoveAllRangeNotifiers ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='removeAllRangeNotifiers' and count(parameter)=0]"
		[Register ("removeAllRangeNotifiers", "()V", "GetRemoveAllRangeNotifiersHandler")]
		public virtual unsafe void RemoveAllRangeNotifiers ()
		{
			// Clears range notifiers on the Java side. RemoveRangeNotifier removes a single one.
			const string __id = "removeAllRangeNotifiers.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Callback for removeMonitorNotifier. Func&lt;IntPtr, IntPtr, IntPtr, bool&gt; matches one
		/// object argument and a boolean result.
		/// </summary>
		static Delegate cb_removeMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_;
#pragma warning disable 0169
		static Delegate GetRemoveMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_Handler ()
		{
			if (cb_removeMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ == null)
				cb_removeMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RemoveMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_);
			return cb_removeMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_;
		}

		static bool n_RemoveMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notifier)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::QuabeLia.BoundBeacon.IMonitorNotifier __notifier = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.IMonitorNotifier> (native_notifier, JniHandleOwnership.DoNotTransfer);
			// Returns the override's boolean to Java.
			bool __ret = __this.RemoveMonitorNotifier (__notifier);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='removeMonitorNotifier' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.MonitorNotifier']]"
		[Register ("removeMonitorNotifier", "(Lorg/altbeacon/beacon/MonitorNotifier;)Z", "GetRemoveMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_Handler")]
		public virtual unsafe bool RemoveMonitorNotifier (global::QuabeLia.BoundBeacon.IMonitorNotifier notifier)
		{
			// Returns Java's boolean result for removing the given monitor notifier.
			const string __id = "removeMonitorNotifier.(Lorg/altbeacon/beacon/MonitorNotifier;)Z";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (notifier == null ? IntPtr.Zero : ((global::Java.Lang.Object) notifier).Handle);
				// The result is held in __rm while the finally block keeps notifier alive.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (notifier);
			}
		}

		/// <summary>
		/// Callback for the deprecated removeMonitoreNotifier, a separately named Java method from
		/// removeMonitorNotifier.
		/// </summary>
		static Delegate cb_removeMonitoreNotifier_Lorg_altbeacon_beacon_MonitorNotifier_;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetRemoveMonitoreNotifier_Lorg_altbeacon_beacon_MonitorNotifier_Handler ()
		{
			if (cb_removeMonitoreNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ == null)
				cb_removeMonitoreNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RemoveMonitoreNotifier_Lorg_altbeacon_beacon_MonitorNotifier_);
			return cb_removeMonitoreNotifier_Lorg_altbeacon_beacon_MonitorNotifier_;
		}

		[global::System.Obsolete]
		static bool n_RemoveMonitoreNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notifier)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::QuabeLia.BoundBeacon.IMonitorNotifier __notifier = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.IMonitorNotifier> (native_notifier, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual deprecated method and returns its boolean.
			bool __ret = __this.RemoveMonitoreNotifier (__notifier);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='removeMonitoreNotifier' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.MonitorNotifier']]"
		[Register ("removeMonitoreNotifier", "(Lorg/altbeacon/beacon/MonitorNotifier;)Z", "GetRemoveMonitoreNotifier_Lorg_altbeacon_beacon_MonitorNotifier_Handler")]
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe bool RemoveMonitoreNotifier (global::QuabeLia.BoundBeacon.IMonitorNotifier notifier)
		{
			// Deprecated and separately named from RemoveMonitorNotifier. Each calls its own Java
			// method.
			const string __id = "removeMonitoreNotifier.(Lorg/altbeacon/beacon/MonitorNotifier;)Z";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (notifier == null ? IntPtr.Zero : ((global::Java.Lang.Object) notifier).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps notifier alive through the call.
				global::System.GC.KeepAlive (notifier);
			}
		}

		/// <summary>
		/// Callback for removeRangeNotifier.
		/// </summary>
		static Delegate cb_removeRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_;
#pragma warning disable 0169
		static Delegate GetRemoveRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_Handler ()
		{
			if (cb_removeRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_ == null)
				cb_removeRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RemoveRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_);
			return cb_removeRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_;
		}

		static bool n_RemoveRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notifier)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::QuabeLia.BoundBeacon.IRangeNotifier __notifier = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.IRangeNotifier> (native_notifier, JniHandleOwnership.DoNotTransfer);
			// Returns the override's boolean to Java.
			bool __ret = __this.RemoveRangeNotifier (__notifier);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='removeRangeNotifier' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.RangeNotifier']]"
		[Register ("removeRangeNotifier", "(Lorg/altbeacon/beacon/RangeNotifier;)Z", "GetRemoveRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_Handler")]
		public virtual unsafe bool RemoveRangeNotifier (global::QuabeLia.BoundBeacon.IRangeNotifier notifier)
		{
			// Returns Java's boolean result for removing the given range notifier.
			const string __id = "removeRangeNotifier.(Lorg/altbeacon/beacon/RangeNotifier;)Z";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (notifier == null ? IntPtr.Zero : ((global::Java.Lang.Object) notifier).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps notifier alive until the JNI call completes.
				global::System.GC.KeepAlive (notifier);
			}
		}

		/// <summary>
		/// Callback for requestStateForRegion.
		/// </summary>
		static Delegate cb_requestStateForRegion_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		static Delegate GetRequestStateForRegion_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_requestStateForRegion_Lorg_altbeacon_beacon_Region_ == null)
				cb_requestStateForRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RequestStateForRegion_Lorg_altbeacon_beacon_Region_);
			return cb_requestStateForRegion_Lorg_altbeacon_beacon_Region_;
		}

		static void n_RequestStateForRegion_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the borrowed Region handle with DoNotTransfer.
			global::QuabeLia.BoundBeacon.Region __region = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			__this.RequestStateForRegion (__region);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='requestStateForRegion' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("requestStateForRegion", "(Lorg/altbeacon/beacon/Region;)V", "GetRequestStateForRegion_Lorg_altbeacon_beacon_Region_Handler")]
		public virtual unsafe void RequestStateForRegion (global::QuabeLia.BoundBeacon.Region region)
		{
			// Void call that takes one Region. Any result arrives later through Java, not as a
			// return value here.
			const string __id = "requestStateForRegion.(Lorg/altbeacon/beacon/Region;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (region == null ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps region alive through the call.
				global::System.GC.KeepAlive (region);
			}
		}

		/// <summary>
		/// Callback for setBackgroundModeInternal, separate from the BackgroundMode setter
		/// callback.
		/// </summary>
		static Delegate cb_setBackgroundModeInternal_Z;
#pragma warning disable 0169
		static Delegate GetSetBackgroundModeInternal_ZHandler ()
		{
			if (cb_setBackgroundModeInternal_Z == null)
				cb_setBackgroundModeInternal_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetBackgroundModeInternal_Z);
			return cb_setBackgroundModeInternal_Z;
		}

		static void n_SetBackgroundModeInternal_Z (IntPtr jnienv, IntPtr native__this, bool backgroundMode)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual method with the boolean Java passed.
			__this.SetBackgroundModeInternal (backgroundMode);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setBackgroundModeInternal' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setBackgroundModeInternal", "(Z)V", "GetSetBackgroundModeInternal_ZHandler")]
		public virtual unsafe void SetBackgroundModeInternal (bool backgroundMode)
		{
			// Public method that calls Java's setBackgroundModeInternal. Assigning BackgroundMode
			// instead calls setBackgroundMode.
			const string __id = "setBackgroundModeInternal.(Z)V";
			var __args = stackalloc JniArgumentValue [1];
			// The boolean goes into the slot as a JNI byte.
			__args [0] = new JniArgumentValue (backgroundMode);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setDebug' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setDebug", "(Z)V", "")]
		public static unsafe void SetDebug (bool debug)
		{
			// Static debug switch; it is static, so there is no callback or instance.
			const string __id = "setDebug.(Z)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (debug);
			// Static void call with one boolean slot.
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		/// <summary>
		/// Callback for setEnableScheduledScanJobs.
		/// </summary>
		static Delegate cb_setEnableScheduledScanJobs_Z;
#pragma warning disable 0169
		static Delegate GetSetEnableScheduledScanJobs_ZHandler ()
		{
			if (cb_setEnableScheduledScanJobs_Z == null)
				cb_setEnableScheduledScanJobs_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEnableScheduledScanJobs_Z);
			return cb_setEnableScheduledScanJobs_Z;
		}

		static void n_SetEnableScheduledScanJobs_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual method so a managed override sees Java's call.
			__this.SetEnableScheduledScanJobs (enabled);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setEnableScheduledScanJobs' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setEnableScheduledScanJobs", "(Z)V", "GetSetEnableScheduledScanJobs_ZHandler")]
		public virtual unsafe void SetEnableScheduledScanJobs (bool enabled)
		{
			// Setter-style method for the value that ScheduledScanJobsEnabled reads back from
			// Java.
			const string __id = "setEnableScheduledScanJobs.(Z)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enabled);
			// Same virtual or non-virtual dispatch rule as the other instance calls.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Callback for setIntentScanningStrategyEnabled.
		/// </summary>
		static Delegate cb_setIntentScanningStrategyEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetIntentScanningStrategyEnabled_ZHandler ()
		{
			if (cb_setIntentScanningStrategyEnabled_Z == null)
				cb_setIntentScanningStrategyEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetIntentScanningStrategyEnabled_Z);
			return cb_setIntentScanningStrategyEnabled_Z;
		}

		static void n_SetIntentScanningStrategyEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method with the boolean from Java.
			__this.SetIntentScanningStrategyEnabled (enabled);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setIntentScanningStrategyEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setIntentScanningStrategyEnabled", "(Z)V", "GetSetIntentScanningStrategyEnabled_ZHandler")]
		public virtual unsafe void SetIntentScanningStrategyEnabled (bool enabled)
		{
			// Boolean switch sent to Java. IntentScanStrategyCoordinator is the related getter
			// bound in this class.
			const string __id = "setIntentScanningStrategyEnabled.(Z)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enabled);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Callback for setMaxTrackingAge. The _I suffix marks its int parameter.
		/// </summary>
		static Delegate cb_setMaxTrackingAge_I;
#pragma warning disable 0169
		static Delegate GetSetMaxTrackingAge_IHandler ()
		{
			if (cb_setMaxTrackingAge_I == null)
				cb_setMaxTrackingAge_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMaxTrackingAge_I);
			return cb_setMaxTrackingAge_I;
		}

		static void n_SetMaxTrackingAge_I (IntPtr jnienv, IntPtr native__this, int maxTrackingAge)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes Java's int straight to the virtual method.
			__this.SetMaxTrackingAge (maxTrackingAge);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setMaxTrackingAge' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setMaxTrackingAge", "(I)V", "GetSetMaxTrackingAge_IHandler")]
		public virtual unsafe void SetMaxTrackingAge (int maxTrackingAge)
		{
			const string __id = "setMaxTrackingAge.(I)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (maxTrackingAge);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Callback for the deprecated setMonitorNotifier, marked Obsolete with its n_ method.
		/// </summary>
		static Delegate cb_setMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetSetMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_Handler ()
		{
			if (cb_setMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ == null)
				cb_setMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_);
			return cb_setMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_;
		}

		[global::System.Obsolete]
		static void n_SetMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notifier)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::QuabeLia.BoundBeacon.IMonitorNotifier __notifier = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.IMonitorNotifier> (native_notifier, JniHandleOwnership.DoNotTransfer);
			// Runs the deprecated virtual setter with the wrapped notifier.
			__this.SetMonitorNotifier (__notifier);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setMonitorNotifier' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.MonitorNotifier']]"
		[Register ("setMonitorNotifier", "(Lorg/altbeacon/beacon/MonitorNotifier;)V", "GetSetMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_Handler")]
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe void SetMonitorNotifier (global::QuabeLia.BoundBeacon.IMonitorNotifier notifier)
		{
			// Deprecated single-notifier setter. AddMonitorNotifier is the bound method for the
			// notifier set.
			const string __id = "setMonitorNotifier.(Lorg/altbeacon/beacon/MonitorNotifier;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (notifier == null ? IntPtr.Zero : ((global::Java.Lang.Object) notifier).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps notifier alive through the call.
				global::System.GC.KeepAlive (notifier);
			}
		}

		/// <summary>
		/// Callback for the deprecated setRangeNotifier.
		/// </summary>
		static Delegate cb_setRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetSetRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_Handler ()
		{
			if (cb_setRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_ == null)
				cb_setRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_);
			return cb_setRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_;
		}

		[global::System.Obsolete]
		static void n_SetRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notifier)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::QuabeLia.BoundBeacon.IRangeNotifier __notifier = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.IRangeNotifier> (native_notifier, JniHandleOwnership.DoNotTransfer);
			// Runs the deprecated virtual setter with the wrapped range notifier.
			__this.SetRangeNotifier (__notifier);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setRangeNotifier' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.RangeNotifier']]"
		[Register ("setRangeNotifier", "(Lorg/altbeacon/beacon/RangeNotifier;)V", "GetSetRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_Handler")]
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe void SetRangeNotifier (global::QuabeLia.BoundBeacon.IRangeNotifier notifier)
		{
			// Deprecated single-notifier setter. AddRangeNotifier is the bound method for the
			// notifier set.
			const string __id = "setRangeNotifier.(Lorg/altbeacon/beacon/RangeNotifier;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (notifier == null ? IntPtr.Zero : ((global::Java.Lang.Object) notifier).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps notifier alive through the call.
				global::System.GC.KeepAlive (notifier);
			}
		}

		/// <summary>
		/// Callback for the deprecated setRegionStatePeristenceEnabled, named exactly as the Java
		/// method is spelled.
		/// </summary>
		static Delegate cb_setRegionStatePeristenceEnabled_Z;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetSetRegionStatePeristenceEnabled_ZHandler ()
		{
			if (cb_setRegionStatePeristenceEnabled_Z == null)
				cb_setRegionStatePeristenceEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetRegionStatePeristenceEnabled_Z);
			return cb_setRegionStatePeristenceEnabled_Z;
		}

		[global::System.Obsolete]
		static void n_SetRegionStatePeristenceEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the deprecated virtual method with the boolean.
			__this.SetRegionStatePeristenceEnabled (enabled);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setRegionStatePeristenceEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setRegionStatePeristenceEnabled", "(Z)V", "GetSetRegionStatePeristenceEnabled_ZHandler")]
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe void SetRegionStatePeristenceEnabled (bool enabled)
		{
			// Deprecated. The RegionStatePersistenceEnabled property setter calls the other Java
			// method, setRegionStatePersistenceEnabled.
			const string __id = "setRegionStatePeristenceEnabled.(Z)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enabled);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Callback for setScannerInSameProcess.
		/// </summary>
		static Delegate cb_setScannerInSameProcess_Z;
#pragma warning disable 0169
		static Delegate GetSetScannerInSameProcess_ZHandler ()
		{
			if (cb_setScannerInSameProcess_Z == null)
				cb_setScannerInSameProcess_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetScannerInSameProcess_Z);
			return cb_setScannerInSameProcess_Z;
		}

		static void n_SetScannerInSameProcess_Z (IntPtr jnienv, IntPtr native__this, bool isScanner)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual method with the flag Java passed.
			__this.SetScannerInSameProcess (isScanner);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setScannerInSameProcess' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setScannerInSameProcess", "(Z)V", "GetSetScannerInSameProcess_ZHandler")]
		public virtual unsafe void SetScannerInSameProcess (bool isScanner)
		{
			// Boolean flag sent to Java. IsScannerInDifferentProcess is a separate read-only
			// query.
			const string __id = "setScannerInSameProcess.(Z)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (isScanner);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setUseTrackingCache' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setUseTrackingCache", "(Z)V", "")]
		public static unsafe void SetUseTrackingCache (bool useTrackingCache)
		{
			// Static switch, so there is no callback or instance.
			const string __id = "setUseTrackingCache.(Z)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (useTrackingCache);
			// Static void call with one boolean slot.
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setsManifestCheckingDisabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setsManifestCheckingDisabled", "(Z)V", "")]
		[global::System.Obsolete ("deprecated")]
		public static unsafe void SetsManifestCheckingDisabled (bool disabled)
		{
			// Deprecated static method named setsManifestCheckingDisabled. The
			// ManifestCheckingDisabled property setter calls setManifestCheckingDisabled instead.
			const string __id = "setsManifestCheckingDisabled.(Z)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (disabled);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		/// <summary>
		/// Callback for shutdownIfIdle, which returns a boolean.
		/// </summary>
		static Delegate cb_shutdownIfIdle;
#pragma warning disable 0169
		static Delegate GetShutdownIfIdleHandler ()
		{
			if (cb_shutdownIfIdle == null)
				cb_shutdownIfIdle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ShutdownIfIdle);
			return cb_shutdownIfIdle;
		}

		static bool n_ShutdownIfIdle (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's boolean to Java.
			return __this.ShutdownIfIdle ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='shutdownIfIdle' and count(parameter)=0]"
		[Register ("shutdownIfIdle", "()Z", "GetShutdownIfIdleHandler")]
		public virtual unsafe bool ShutdownIfIdle ()
		{
			// Returns Java's boolean. Nothing in this class acts on it.
			const string __id = "shutdownIfIdle.()Z";
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Callback for startMonitoring.
		/// </summary>
		static Delegate cb_startMonitoring_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		static Delegate GetStartMonitoring_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_startMonitoring_Lorg_altbeacon_beacon_Region_ == null)
				cb_startMonitoring_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StartMonitoring_Lorg_altbeacon_beacon_Region_);
			return cb_startMonitoring_Lorg_altbeacon_beacon_Region_;
		}

		static void n_StartMonitoring_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the borrowed Region handle before the virtual call.
			global::QuabeLia.BoundBeacon.Region __region = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			__this.StartMonitoring (__region);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='startMonitoring' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("startMonitoring", "(Lorg/altbeacon/beacon/Region;)V", "GetStartMonitoring_Lorg_altbeacon_beacon_Region_Handler")]
		public virtual unsafe void StartMonitoring (global::QuabeLia.BoundBeacon.Region region)
		{
			// Starts monitoring the given Region on the Java side. MonitoredRegions reads the
			// regions back from Java.
			const string __id = "startMonitoring.(Lorg/altbeacon/beacon/Region;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null region is sent as a JNI null; otherwise the Region's existing handle is
				// passed.
				__args [0] = new JniArgumentValue (region == null ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps region alive until Java has returned.
				global::System.GC.KeepAlive (region);
			}
		}

		/// <summary>
		/// Callback for the deprecated startMonitoringBeaconsInRegion.
		/// </summary>
		static Delegate cb_startMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetStartMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_startMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ == null)
				cb_startMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StartMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_);
			return cb_startMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
		}

		[global::System.Obsolete]
		static void n_StartMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::QuabeLia.BoundBeacon.Region __region = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			// Runs the deprecated virtual method with the wrapped Region.
			__this.StartMonitoringBeaconsInRegion (__region);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='startMonitoringBeaconsInRegion' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("startMonitoringBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V", "GetStartMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Handler")]
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe void StartMonitoringBeaconsInRegion (global::QuabeLia.BoundBeacon.Region region)
		{
			// Deprecated method that calls a separately named Java method from StartMonitoring,
			// with the same single Region argument.
			const string __id = "startMonitoringBeaconsInRegion.(Lorg/altbeacon/beacon/Region;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (region == null ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps region alive through the call.
				global::System.GC.KeepAlive (region);
			}
		}

		/// <summary>
		/// Callback for startRangingBeacons.
		/// </summary>
		static Delegate cb_startRangingBeacons_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		static Delegate GetStartRangingBeacons_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_startRangingBeacons_Lorg_altbeacon_beacon_Region_ == null)
				cb_startRangingBeacons_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StartRangingBeacons_Lorg_altbeacon_beacon_Region_);
			return cb_startRangingBeacons_Lorg_altbeacon_beacon_Region_;
		}

		static void n_StartRangingBeacons_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Region handle without taking ownership.
			global::QuabeLia.BoundBeacon.Region __region = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			__this.StartRangingBeacons (__region);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='startRangingBeacons' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("startRangingBeacons", "(Lorg/altbeacon/beacon/Region;)V", "GetStartRangingBeacons_Lorg_altbeacon_beacon_Region_Handler")]
		public virtual unsafe void StartRangingBeacons (global::QuabeLia.BoundBeacon.Region region)
		{
			// Starts ranging for the given Region on the Java side. RangedRegions reads the ranged
			// regions back from Java.
			const string __id = "startRangingBeacons.(Lorg/altbeacon/beacon/Region;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (region == null ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps region alive through the call.
				global::System.GC.KeepAlive (region);
			}
		}

		/// <summary>
		/// Callback for the deprecated startRangingBeaconsInRegion.
		/// </summary>
		static Delegate cb_startRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetStartRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_startRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ == null)
				cb_startRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StartRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_);
			return cb_startRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
		}

		[global::System.Obsolete]
		static void n_StartRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::QuabeLia.BoundBeacon.Region __region = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			// Runs the deprecated virtual method with the wrapped Region.
			__this.StartRangingBeaconsInRegion (__region);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='startRangingBeaconsInRegion' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("startRangingBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V", "GetStartRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Handler")]
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe void StartRangingBeaconsInRegion (global::QuabeLia.BoundBeacon.Region region)
		{
			// Deprecated method that calls a separately named Java method from
			// StartRangingBeacons.
			const string __id = "startRangingBeaconsInRegion.(Lorg/altbeacon/beacon/Region;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (region == null ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps region alive through the call.
				global::System.GC.KeepAlive (region);
			}
		}

		/// <summary>
		/// Callback for stopMonitoring.
		/// </summary>
		static Delegate cb_stopMonitoring_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		static Delegate GetStopMonitoring_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_stopMonitoring_Lorg_altbeacon_beacon_Region_ == null)
				cb_stopMonitoring_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StopMonitoring_Lorg_altbeacon_beacon_Region_);
			return cb_stopMonitoring_Lorg_altbeacon_beacon_Region_;
		}

		static void n_StopMonitoring_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the borrowed Region handle.
			global::QuabeLia.BoundBeacon.Region __region = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			__this.StopMonitoring (__region);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='stopMonitoring' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("stopMonitoring", "(Lorg/altbeacon/beacon/Region;)V", "GetStopMonitoring_Lorg_altbeacon_beacon_Region_Handler")]
		public virtual unsafe void StopMonitoring (global::QuabeLia.BoundBeacon.Region region)
		{
			// Stops monitoring the given Region on the Java side; it is the counterpart of
			// StartMonitoring.
			const string __id = "stopMonitoring.(Lorg/altbeacon/beacon/Region;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (region == null ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps region alive through the call.
				global::System.GC.KeepAlive (region);
			}
		}

		/// <summary>
		/// Callback for the deprecated stopMonitoringBeaconsInRegion.
		/// </summary>
		static Delegate cb_stopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetStopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_stopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ == null)
				cb_stopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_);
			return cb_stopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
		}

		[global::System.Obsolete]
		static void n_StopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::QuabeLia.BoundBeacon.Region __region = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			// Runs the deprecated virtual method with the wrapped Region.
			__this.StopMonitoringBeaconsInRegion (__region);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='stopMonitoringBeaconsInRegion' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("stopMonitoringBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V", "GetStopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Handler")]
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe void StopMonitoringBeaconsInRegion (global::QuabeLia.BoundBeacon.Region region)
		{
			// Deprecated counterpart of StartMonitoringBeaconsInRegion, calling its own Java
			// method.
			const string __id = "stopMonitoringBeaconsInRegion.(Lorg/altbeacon/beacon/Region;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (region == null ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps region alive through the call.
				global::System.GC.KeepAlive (region);
			}
		}

		/// <summary>
		/// Callback for stopRangingBeacons.
		/// </summary>
		static Delegate cb_stopRangingBeacons_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		static Delegate GetStopRangingBeacons_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_stopRangingBeacons_Lorg_altbeacon_beacon_Region_ == null)
				cb_stopRangingBeacons_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StopRangingBeacons_Lorg_altbeacon_beacon_Region_);
			return cb_stopRangingBeacons_Lorg_altbeacon_beacon_Region_;
		}

		static void n_StopRangingBeacons_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Region handle with DoNotTransfer.
			global::QuabeLia.BoundBeacon.Region __region = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			__this.StopRangingBeacons (__region);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='stopRangingBeacons' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("stopRangingBeacons", "(Lorg/altbeacon/beacon/Region;)V", "GetStopRangingBeacons_Lorg_altbeacon_beacon_Region_Handler")]
		public virtual unsafe void StopRangingBeacons (global::QuabeLia.BoundBeacon.Region region)
		{
			// Stops ranging for the given Region on the Java side; it is the counterpart of
			// StartRangingBeacons.
			const string __id = "stopRangingBeacons.(Lorg/altbeacon/beacon/Region;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (region == null ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps region alive through the call.
				global::System.GC.KeepAlive (region);
			}
		}

		/// <summary>
		/// Callback for the deprecated stopRangingBeaconsInRegion.
		/// </summary>
		static Delegate cb_stopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetStopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_stopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ == null)
				cb_stopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_);
			return cb_stopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
		}

		[global::System.Obsolete]
		static void n_StopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::QuabeLia.BoundBeacon.Region __region = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			// Runs the deprecated virtual method with the wrapped Region.
			__this.StopRangingBeaconsInRegion (__region);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='stopRangingBeaconsInRegion' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("stopRangingBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V", "GetStopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Handler")]
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe void StopRangingBeaconsInRegion (global::QuabeLia.BoundBeacon.Region region)
		{
			// Deprecated counterpart of StartRangingBeaconsInRegion, calling its own Java method.
			const string __id = "stopRangingBeaconsInRegion.(Lorg/altbeacon/beacon/Region;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (region == null ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps region alive through the call.
				global::System.GC.KeepAlive (region);
			}
		}

		/// <summary>
		/// Callback for the protected syncSettingsToService.
		/// </summary>
		static Delegate cb_syncSettingsToService;
#pragma warning disable 0169
		static Delegate GetSyncSettingsToServiceHandler ()
		{
			if (cb_syncSettingsToService == null)
				cb_syncSettingsToService = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SyncSettingsToService);
			return cb_syncSettingsToService;
		}

		static void n_SyncSettingsToService (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual method so a subclass override handles Java's call.
			__this.SyncSettingsToService ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='syncSettingsToService' and count(parameter)=0]"
		[Register ("syncSettingsToService", "()V", "GetSyncSettingsToServiceHandler")]
		protected virtual unsafe void SyncSettingsToService ()
		{
			// Protected and argument-free. Only subclasses can call it, and it returns nothing.
			const string __id = "syncSettingsToService.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Callback for the deprecated unbind.
		/// </summary>
		static Delegate cb_unbind_Lorg_altbeacon_beacon_BeaconConsumer_;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetUnbind_Lorg_altbeacon_beacon_BeaconConsumer_Handler ()
		{
			if (cb_unbind_Lorg_altbeacon_beacon_BeaconConsumer_ == null)
				cb_unbind_Lorg_altbeacon_beacon_BeaconConsumer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Unbind_Lorg_altbeacon_beacon_BeaconConsumer_);
			return cb_unbind_Lorg_altbeacon_beacon_BeaconConsumer_;
		}

		[global::System.Obsolete]
		static void n_Unbind_Lorg_altbeacon_beacon_BeaconConsumer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_consumer)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the borrowed consumer handle as IBeaconConsumer before the virtual call.
			global::QuabeLia.BoundBeacon.IBeaconConsumer __consumer = (global::QuabeLia.BoundBeacon.IBeaconConsumer)global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.IBeaconConsumer> (native_consumer, JniHandleOwnership.DoNotTransfer);
			__this.Unbind (__consumer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='unbind' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.BeaconConsumer']]"
		[Register ("unbind", "(Lorg/altbeacon/beacon/BeaconConsumer;)V", "GetUnbind_Lorg_altbeacon_beacon_BeaconConsumer_Handler")]
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe void Unbind (global::QuabeLia.BoundBeacon.IBeaconConsumer consumer)
		{
			// Deprecated counterpart of Bind, taking the same BeaconConsumer type.
			const string __id = "unbind.(Lorg/altbeacon/beacon/BeaconConsumer;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (consumer == null ? IntPtr.Zero : ((global::Java.Lang.Object) consumer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps consumer alive through the call.
				global::System.GC.KeepAlive (consumer);
			}
		}

		/// <summary>
		/// Callback for unbindInternal.
		/// </summary>
		static Delegate cb_unbindInternal_Lorg_altbeacon_beacon_InternalBeaconConsumer_;
#pragma warning disable 0169
		static Delegate GetUnbindInternal_Lorg_altbeacon_beacon_InternalBeaconConsumer_Handler ()
		{
			if (cb_unbindInternal_Lorg_altbeacon_beacon_InternalBeaconConsumer_ == null)
				cb_unbindInternal_Lorg_altbeacon_beacon_InternalBeaconConsumer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnbindInternal_Lorg_altbeacon_beacon_InternalBeaconConsumer_);
			return cb_unbindInternal_Lorg_altbeacon_beacon_InternalBeaconConsumer_;
		}

		static void n_UnbindInternal_Lorg_altbeacon_beacon_InternalBeaconConsumer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_consumer)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the borrowed handle as IInternalBeaconConsumer.
			global::QuabeLia.BoundBeacon.IInternalBeaconConsumer __consumer = (global::QuabeLia.BoundBeacon.IInternalBeaconConsumer)global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.IInternalBeaconConsumer> (native_consumer, JniHandleOwnership.DoNotTransfer);
			__this.UnbindInternal (__consumer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='unbindInternal' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.InternalBeaconConsumer']]"
		[Register ("unbindInternal", "(Lorg/altbeacon/beacon/InternalBeaconConsumer;)V", "GetUnbindInternal_Lorg_altbeacon_beacon_InternalBeaconConsumer_Handler")]
		public virtual unsafe void UnbindInternal (global::QuabeLia.BoundBeacon.IInternalBeaconConsumer consumer)
		{
			// Counterpart of BindInternal, taking the same InternalBeaconConsumer type.
			const string __id = "unbindInternal.(Lorg/altbeacon/beacon/InternalBeaconConsumer;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (consumer == null ? IntPtr.Zero : ((global::Java.Lang.Object) consumer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps consumer alive through the call.
				global::System.GC.KeepAlive (consumer);
			}
		}

		/// <summary>
		/// Callback for updateScanPeriods.
		/// </summary>
		static Delegate cb_updateScanPeriods;
#pragma warning disable 0169
		static Delegate GetUpdateScanPeriodsHandler ()
		{
			if (cb_updateScanPeriods == null)
				cb_updateScanPeriods = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UpdateScanPeriods);
			return cb_updateScanPeriods;
		}

		static void n_UpdateScanPeriods (IntPtr jnienv, IntPtr native__this)
		{
			global::QuabeLia.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual method so a managed override answers Java's call.
			__this.UpdateScanPeriods ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='updateScanPeriods' and count(parameter)=0]"
		[Register ("updateScanPeriods", "()V", "GetUpdateScanPeriodsHandler")]
		public virtual unsafe void UpdateScanPeriods ()
		{
			// Separate from the four scan period setters. Assigning those properties does not call
			// this method.
			const string __id = "updateScanPeriods.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
	}
}
