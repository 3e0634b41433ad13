/*
 * Lets managed code drive a Java RegionMonitoringState object. It can build one around a Callback,
 * read its Callback and Inside values, and call MarkInside, MarkOutside and MarkOutsideIfExpired.
 * Each call crosses JNI by a signature string looked up through _members. Each member works in two
 * directions: the public member calls into Java, and the static n_ method with its cached delegate
 * lets Java call back into a managed subclass that overrides it. The managed class has no instance
 * fields, so whatever Inside reports and the Mark methods change lives on the Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RegionMonitoringState']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/RegionMonitoringState", DoNotGenerateAcw=true)]
	public class RegionMonitoringState : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Binds this type to its JNI class name. Every method id below is resolved through it from
		/// the signature strings, so a mistyped string fails only when that member is first called.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/RegionMonitoringState", typeof (RegionMonitoringState));

		/// <summary>
		/// JNI handle of the Java class that _members resolved, open to other code in this
		/// assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Exposes _members so the base Java.Lang.Object machinery resolves this object's JNI class
		/// and method ids through it.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the invoke helpers compare the instance's runtime
		/// type with this class. When a managed subclass calls a member here as a base call, this
		/// class's Java method is invoked directly, because virtual dispatch would route back into
		/// the subclass override and recurse.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. The transfer argument says whether this wrapper takes
		/// over the JNI reference it is given or leaves it with the caller.
		/// </summary>
		protected RegionMonitoringState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RegionMonitoringState']/constructor[@name='RegionMonitoringState' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.service.Callback']]"
		[Register (".ctor", "(Lorg/altbeacon/beacon/service/Callback;)V", "")]
		public unsafe RegionMonitoringState (global::QuabeLia.BoundBeacon.Service.Callback? c) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java constructor that takes one Callback and returns void.
			const string __id = "(Lorg/altbeacon/beacon/service/Callback;)V";

			// A nonzero handle means the Java object already exists and this managed peer is only
			// being attached to it, so a second Java object must not be created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null callback goes over as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((c is null) ? IntPtr.Zero : ((global::Java.Lang.Object) c).Handle);
				// SetHandle sits between the Start and Finish calls so this wrapper owns the new
				// object's reference before creation completes. TransferLocalRef lets it take
				// over, and later release, the local reference. Passing the runtime type keeps a
				// managed subclass tied to its own Java class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps c reachable until the JNI call has returned, so its handle stays valid
				// while Java uses it.
				global::System.GC.KeepAlive (c);
			}
		}

		/// <summary>
		/// Delegate for the getCallback connector, built on first request and reused after that.
		/// </summary>
		static global::System.Delegate? cb_getCallback;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the Callback getter. The runtime asks for it when a
		/// managed subclass overrides Callback, so that Java's getCallback reaches the override.
		/// </summary>
		static Delegate GetGetCallbackHandler ()
		{
			if (cb_getCallback is null)
				cb_getCallback = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCallback);
			return cb_getCallback;
		}

		/// <summary>
		/// Java calls this entry point with references it still owns, hence DoNotTransfer. It
		/// returns a fresh local reference to the Callback, or zero when the Callback is null.
		/// </summary>
		static IntPtr n_GetCallback (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.RegionMonitoringState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Callback);
		}
#pragma warning restore 0169

		public virtual unsafe global::QuabeLia.BoundBeacon.Service.Callback? Callback {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RegionMonitoringState']/method[@name='getCallback' and count(parameter)=0]"
			[Register ("getCallback", "()Lorg/altbeacon/beacon/service/Callback;", "GetGetCallbackHandler")]
			get {
				const string __id = "getCallback.()Lorg/altbeacon/beacon/service/Callback;";
				// The result arrives as a local reference. TransferLocalRef hands it to the
				// returned wrapper so it gets released, and a null reference yields null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.Callback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static global::System.Delegate? cb_getInside;
#pragma warning disable 0169
		static Delegate GetGetInsideHandler ()
		{
			if (cb_getInside is null)
				cb_getInside = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetInside);
			return cb_getInside;
		}

		/// <summary>
		/// Returns the override's value straight to Java as a JNI boolean.
		/// </summary>
		static bool n_GetInside (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.RegionMonitoringState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Inside;
		}
#pragma warning restore 0169

		public virtual unsafe bool Inside {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RegionMonitoringState']/method[@name='getInside' and count(parameter)=0]"
			[Register ("getInside", "()Z", "GetGetInsideHandler")]
			get {
				const string __id = "getInside.()Z";
				// Nothing is cached on the managed side, so every read of Inside crosses JNI and
				// reflects the Java object's current state.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static global::System.Delegate? cb_markInside;
#pragma warning disable 0169
		static Delegate GetMarkInsideHandler ()
		{
			if (cb_markInside is null)
				cb_markInside = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_MarkInside);
			return cb_markInside;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides MarkInside, and the override's boolean
		/// goes back unchanged.
		/// </summary>
		static bool n_MarkInside (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.RegionMonitoringState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MarkInside ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RegionMonitoringState']/method[@name='markInside' and count(parameter)=0]"
		[Register ("markInside", "()Z", "GetMarkInsideHandler")]
		public virtual unsafe bool MarkInside ()
		{
			const string __id = "markInside.()Z";
			// The boolean comes from the Java implementation and is returned as is. Its meaning is
			// set there, not here.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		static global::System.Delegate? cb_markOutside;
#pragma warning disable 0169
		static Delegate GetMarkOutsideHandler ()
		{
			if (cb_markOutside is null)
				cb_markOutside = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_MarkOutside);
			return cb_markOutside;
		}

		/// <summary>
		/// markOutside returns void, so this callback only forwards the call to the override.
		/// </summary>
		static void n_MarkOutside (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.RegionMonitoringState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.MarkOutside ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RegionMonitoringState']/method[@name='markOutside' and count(parameter)=0]"
		[Register ("markOutside", "()V", "GetMarkOutsideHandler")]
		public virtual unsafe void MarkOutside ()
		{
			const string __id = "markOutside.()V";
			// Passes no arguments, so the argument pointer is null.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static global::System.Delegate? cb_markOutsideIfExpired;
#pragma warning disable 0169
		static Delegate GetMarkOutsideIfExpiredHandler ()
		{
			if (cb_markOutsideIfExpired is null)
				cb_markOutsideIfExpired = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_MarkOutsideIfExpired);
			return cb_markOutsideIfExpired;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides MarkOutsideIfExpired.
		/// </summary>
		static bool n_MarkOutsideIfExpired (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<QuabeLia.BoundBeacon.Service.RegionMonitoringState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MarkOutsideIfExpired ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RegionMonitoringState']/method[@name='markOutsideIfExpired' and count(parameter)=0]"
		[Register ("markOutsideIfExpired", "()Z", "GetMarkOutsideIfExpiredHandler")]
		public virtual unsafe bool MarkOutsideIfExpired ()
		{
			const string __id = "markOutsideIfExpired.()Z";
			// What counts as expired, and what the boolean means, are decided by the Java object.
			// This wrapper only relays the result.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}
	}
}
