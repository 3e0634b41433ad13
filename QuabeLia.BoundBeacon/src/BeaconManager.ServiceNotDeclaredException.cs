/*
 * Wraps the Java nested exception class BeaconManager$ServiceNotDeclaredException so managed code
 * can construct and catch it as a Java RuntimeException. The static lookup record supplies the
 * class handle for every member here. The protected constructor wraps a Java object that already
 * exists. The public constructor creates a new Java object and passes the enclosing BeaconManager
 * as the Java constructor's only argument.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon
{
	public partial class BeaconManager
	{
		// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager.ServiceNotDeclaredException']"
		[global::Android.Runtime.Register ("org/altbeacon/beacon/BeaconManager$ServiceNotDeclaredException", DoNotGenerateAcw=true)]
		public class ServiceNotDeclaredException : global::Java.Lang.RuntimeException {
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/BeaconManager$ServiceNotDeclaredException", typeof (ServiceNotDeclaredException));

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

			protected ServiceNotDeclaredException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager.ServiceNotDeclaredException']/constructor[@name='BeaconManager.ServiceNotDeclaredException' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.BeaconManager']]"
			[Register (".ctor", "(Lorg/altbeacon/beacon/BeaconManager;)V", "")]
			public unsafe ServiceNotDeclaredException (global::QuabeLia.BoundBeacon.BeaconManager __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The signature is built at run time from the enclosing type of the actual runtime
				// type. For an instance of exactly this class, that enclosing type is
				// BeaconManager, so the signature becomes (Lorg/altbeacon/beacon/BeaconManager;)V.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (((object) this).GetType ().DeclaringType) + ";)V";
				if (Handle != IntPtr.Zero)
					return;

				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Keeps __self reachable until the JNI calls that used its raw handle have
					// returned.
					global::System.GC.KeepAlive (__self);
				}
			}
		}
	}
}
