/*
 * Android service that watches for the screen turning on and runs in the foreground with a
 * notification. OnCreate registers the receiver, and OnStartCommand promotes the service to the
 * foreground. OnBind returns a binder exposing the instance, so the bound client can assign the
 * two delegates; until then, screen events invoke nothing.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using QuadeMex.Droid.Helpers;
using QuadeMex.Resources;

namespace QuadeMex.Droid.Services.ScreenDetection
{
    /// <summary>Keeps a screen-on receiver while bound: the screen turning on starts beacon monitoring,
    /// a handled beacon stops it.</summary>
    [Service(Exported = false)]
    public class ScreenStateService : Service
    {
        /// <summary>
        /// Id of the foreground notification; StartForeground needs it to be nonzero.
        /// </summary>
        private const int UniqueJobId = 2778;
        private ScreenStateBroadcastReceiver _receiver;

        public Func<Task> StartScreenMonitoring { get; set; }

        public Func<Task> StopScreenMonitoring { get; set; }

        public override void OnCreate()
        {
            base.OnCreate();
            _receiver = new ScreenStateBroadcastReceiver();
            _receiver.ScreenOn += OnScreenOn;
            // Screen-on broadcasts reach only receivers registered at runtime like this one, not
            // ones declared in the manifest.
            RegisterReceiver(_receiver, new IntentFilter(Intent.ActionScreenOn));
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            var channelId = AndroidHelpers.CreateNotificationChannel(nameof(ScreenStateService), nameof(ScreenStateService), this);
            StartForeground(UniqueJobId, AndroidHelpers.CreateDefaultServiceNotification(this, channelId, Resources, "SelteZo",
                AppResource.BeaconDetectionNotificationMessage));
            // Sticky asks the system to recreate the service if it is killed.
            return StartCommandResult.Sticky;
        }

        public override IBinder OnBind(Intent intent) => new ScreenStateServiceBinder(this);

        public override void OnDestroy()
        {
            // Unsubscribes, unregisters and clears the receiver, so a repeated OnDestroy skips
            // this block.
            if (_receiver != null)
            {
                _receiver.ScreenOn -= OnScreenOn;
                UnregisterReceiver(_receiver);
                _receiver = null;
            }
            // Passing true also removes the notification.
            StopForeground(true);
            base.OnDestroy();
        }

        public void BluetoothManagerOnBeaconHandledResult()
        {
            StopScreenMonitoring?.Invoke();
        }

        private void OnScreenOn(object sender, EventArgs e)
        {
            StartScreenMonitoring?.Invoke();
        }

        public class ScreenStateServiceBinder : Binder
        {
            public ScreenStateServiceBinder(ScreenStateService service) => ScreenStateService = service;

            public ScreenStateService ScreenStateService { get; }
        }
    }
}
