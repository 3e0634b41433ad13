/*
 * Binds the Java interface org.altbeacon.beacon.InternalBeaconConsumer, which declares no methods
 * here. The Register attribute names IInternalBeaconConsumerInvoker, the class the runtime uses to
 * wrap a Java object that implements the interface when it reaches C# code.
 */
using System;
using Android.Runtime;

namespace QuabeLia.BoundBeacon {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon']/interface[@name='InternalBeaconConsumer']"
	[Register ("org/altbeacon/beacon/InternalBeaconConsumer", "", "QuabeLia.BoundBeacon.IInternalBeaconConsumerInvoker")]
	public partial interface IInternalBeaconConsumer : IJavaObject {
	}

	[global::Android.Runtime.Register ("org/altbeacon/beacon/InternalBeaconConsumer", DoNotGenerateAcw=true)]
	internal class IInternalBeaconConsumerInvoker : global::Java.Lang.Object, IInternalBeaconConsumer {

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/InternalBeaconConsumer", typeof (IInternalBeaconConsumerInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps the given Java reference directly; transfer sets whether the wrapper owns it.
		/// </summary>
		public IInternalBeaconConsumerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}
}
