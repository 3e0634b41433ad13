using Android.App;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace QuabeLia.BoundBeacon
{
    [global::Android.Runtime.Register ("org/altbeacon/beacon/BeaconConsumer", DoNotGenerateAcw=true)]
	public partial interface IBeaconConsumer : IInternalBeaconConsumer {

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/interface[@name='BeaconConsumer']/method[@name='bindService' and count(parameter)=3 and parameter[1][@type='android.content.Intent'] and parameter[2][@type='android.content.ServiceConnection'] and parameter[3][@type='int']]"
        [Register ("bindService", "(Landroid/content/Intent;Landroid/content/ServiceConnection;I)Z", "GetBindService_Landroid_content_Intent_Landroid_content_ServiceConnection_IHandler")]
        bool BindService (Android.Content.Intent p0, Android.Content.IServiceConnection p1, int p2);

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/interface[@name='BeaconConsumer']/method[@name='onBeaconServiceConnect' and count(parameter)=0]"
        [Register ("onBeaconServiceConnect", "()V", "GetOnBeaconServiceConnectHandler")]
        void OnBeaconServiceConnect ();

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/interface[@name='BeaconConsumer']/method[@name='unbindService' and count(parameter)=1 and parameter[1][@type='android.content.ServiceConnection']]"
        [Register ("unbindService", "(Landroid/content/ServiceConnection;)V", "GetUnbindService_Landroid_content_ServiceConnection_Handler")]
        void UnbindService (Android.Content.IServiceConnection p0);
	}
}
