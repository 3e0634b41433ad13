/*
 * Wraps a Java beacon-advertisement parser class as a managed type, so .NET code can create one
 * through JNI. A static member table ties the managed type to its Java class; the public
 * constructor uses it to build the backing Java instance, while the protected constructor wraps a
 * reference that already exists.
 */
using System;

namespace QuabeLia.BoundBeacon {
	[global::Android.Runtime.Register ("org/altbeacon/beacon/AltBeaconParser", DoNotGenerateAcw=true)]
	public class AltBeaconParser : global::QuabeLia.BoundBeacon.BeaconParser {
		
		[global::Android.Runtime.Register ("TAG")]
		public const string Tag = "AltBeaconParser";
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference.
		/// </summary>
		protected AltBeaconParser (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Shared by all instances; class_ref, ThresholdClass and ThresholdType read the Java class
		/// handle or managed type from it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("org/altbeacon/beacon/AltBeaconParser", typeof (AltBeaconParser));
		
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AltBeaconParser () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java-side creation when a handle is already attached, so one Java object backs
			// this instance.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference o;
			o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef hands the new local reference to this wrapper before
			// FinishCreateInstance completes construction.
			SetHandle (o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
