/*
 * Wraps a Java beacon tracker object so managed code can create it and call its track method. It
 * also lets a managed subclass override Track so that calls made from Java reach the override.
 * Construction builds the Java instance through the shared member table. Track forwards to Java
 * with a virtual JNI call, and the static handler pair carries calls the other way, from Java into
 * managed Track.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace QuabeLia.BoundBeacon.Service
{
	[Register ("org/altbeacon/beacon/service/ExtraDataBeaconTracker", DoNotGenerateAcw=true)]
	public class ExtraDataBeaconTracker : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Resolves the Java class and its member IDs and caches them for the whole process.
		/// class_ref, the threshold properties and every call below read through this one table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/ExtraDataBeaconTracker", typeof (ExtraDataBeaconTracker));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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
		/// Used when the runtime wraps a Java object that already exists; transfer says whether
		/// this wrapper takes over the JNI reference.
		/// </summary>
		protected ExtraDataBeaconTracker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ExtraDataBeaconTracker']/constructor[@name='ExtraDataBeaconTracker' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ExtraDataBeaconTracker () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java side already made this object, for example when Java
			// constructs a managed subclass, so a second Java instance is not created.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() lets a managed subclass get an instance of its own Java peer class
			// rather than the base class. The local reference is handed to the wrapper, which then
			// owns it.
			SetHandle (
					_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle,
					JniHandleOwnership.TransferLocalRef
			);

			// Runs the Java constructor on the object allocated above, using the same "()V"
			// signature to select the no-argument constructor.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ExtraDataBeaconTracker']/constructor[@name='ExtraDataBeaconTracker' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register (".ctor", "(Z)V", "")]
		public unsafe ExtraDataBeaconTracker (bool matchBeaconsByServiceUUID) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The single boolean argument lives on the stack only for this call and fills the Z
			// slot of the "(Z)V" signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (matchBeaconsByServiceUUID);
			SetHandle (
					_members.InstanceMethods.StartCreateInstance ("(Z)V", GetType (), __args).Handle,
					JniHandleOwnership.TransferLocalRef
			);

			_members.InstanceMethods.FinishCreateInstance ("(Z)V", this, __args);
		}

		/// <summary>
		/// Holds the delegate after it is first created, so repeated native registration reuses one
		/// instance.
		/// </summary>
		static Delegate cb_track_Lorg_altbeacon_beacon_Beacon_;
#pragma warning disable 0169
		static Delegate GetTrack_Lorg_altbeacon_beacon_Beacon_Handler ()
		{
			if (cb_track_Lorg_altbeacon_beacon_Beacon_ == null)
				cb_track_Lorg_altbeacon_beacon_Beacon_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Track_Lorg_altbeacon_beacon_Beacon_);
			return cb_track_Lorg_altbeacon_beacon_Beacon_;
		}

		/// <summary>
		/// Entry point when Java calls track on a managed subclass. Both handles are borrowed from
		/// Java (DoNotTransfer), the managed Track runs, and its result goes back as a new local
		/// reference that Java takes over.
		/// </summary>
		static IntPtr n_Track_Lorg_altbeacon_beacon_Beacon_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beacon)
		{
			global::QuabeLia.BoundBeacon.Service.ExtraDataBeaconTracker __this = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Service.ExtraDataBeaconTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::QuabeLia.BoundBeacon.Beacon? beacon = global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (native_beacon, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Track (beacon));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ExtraDataBeaconTracker']/method[@name='track' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Beacon']]"
		[Register ("track", "(Lorg/altbeacon/beacon/Beacon;)Lorg/altbeacon/beacon/Beacon;", "GetTrack_Lorg_altbeacon_beacon_Beacon_Handler")]
		public virtual unsafe global::QuabeLia.BoundBeacon.Beacon? Track (global::QuabeLia.BoundBeacon.Beacon? beacon)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null beacon goes to Java as a null reference.
				__args [0] = new JniArgumentValue (beacon == null ? IntPtr.Zero : ((global::Java.Lang.Object) beacon).Handle);
				// Virtual dispatch, so a Java-side override of track runs rather than the base
				// method.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("track.(Lorg/altbeacon/beacon/Beacon;)Lorg/altbeacon/beacon/Beacon;", this, __args);
				return global::Java.Lang.Object.GetObject<global::QuabeLia.BoundBeacon.Beacon> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the beacon wrapper reachable, and so its handle valid, until Java has
				// finished with the argument.
				GC.KeepAlive (beacon);
			}
		}
	}
}
