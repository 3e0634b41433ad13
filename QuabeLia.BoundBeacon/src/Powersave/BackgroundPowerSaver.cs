/*
 * Wraps the Java class registered as org/altbeacon/beacon/powersave/BackgroundPowerSaver so .NET
 * code can create it from an Android Context. Both public constructors follow the same path: stop
 * if a Java peer is already bound, put the arguments in a stack buffer, start the Java object,
 * bind its handle to this wrapper, finish construction, and keep the Context reachable until the
 * call is over. One static member table is shared by every instance and supplies the class handle
 * that the properties return.
 */
using Java.Interop;

namespace QuabeLia.BoundBeacon.Powersave {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.powersave']/class[@name='BackgroundPowerSaver']"
	[global::System.Obsolete ("This class is obsoleted in this android platform")]
	[global::Android.Runtime.Register ("org/altbeacon/beacon/powersave/BackgroundPowerSaver", DoNotGenerateAcw=true)]
	public class BackgroundPowerSaver : global::QuabeLia.BoundBeacon.Powersave.BackgroundPowerSaverInternal {
		/// <summary>
		/// Built once for the type. It resolves the Java class by its JNI name and caches method
		/// lookups, so both constructors below go through it.
		/// </summary>
		static readonly JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/altbeacon/beacon/powersave/BackgroundPowerSaver", typeof (BackgroundPowerSaver));

		internal static global::System.IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java BackgroundPowerSaver that already
		/// exists instead of creating a new one. transfer says whether the wrapper takes over the
		/// reference.
		/// </summary>
		protected BackgroundPowerSaver (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.powersave']/class[@name='BackgroundPowerSaver']/constructor[@name='BackgroundPowerSaver' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe BackgroundPowerSaver (global::Android.Content.Context? context) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means this object is already bound to a Java instance, as when
			// Java constructed it and the runtime is activating the wrapper. Creating another
			// would give two Java objects for one managed object.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context becomes a JNI null reference. Otherwise the context's own Java
				// handle is passed, which is why context must stay reachable until the finally
				// block.
				__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The runtime type is passed so a managed subclass gets its own Java class. For a
				// subclass, SetHandle runs before FinishCreateInstance invokes the Java
				// constructor, so calls made during construction find this wrapper already bound.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", this.GetType (), __args);
				// TransferLocalRef hands the local reference from StartCreateInstance to this
				// wrapper, which keeps its own reference from then on.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Stops the garbage collector from finalizing context while the JNI call still
				// uses its raw handle, including when the call throws.
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.powersave']/class[@name='BackgroundPowerSaver']/constructor[@name='BackgroundPowerSaver' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='boolean']]"
		[global::System.Obsolete (@"deprecated")]
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Z)V", "")]
		public unsafe BackgroundPowerSaver (global::Android.Content.Context? context, bool countActiveActivityStrategy) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The bool is passed as a JNI boolean, matching the Z in the signature. Otherwise
				// this constructor repeats the one-argument path with a two-slot buffer.
				__args [1] = new JniArgumentValue (countActiveActivityStrategy);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Z)V", this.GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Z)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}
	}
}
