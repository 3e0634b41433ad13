/*
 * Logs and raises ScreenOn for every broadcast it receives without checking the intent action, so
 * it relies on how it is registered.
 */
using System;
using Android.Content;
using ControllerSubModule.Logger;
using Microsoft.Extensions.Logging;

namespace QuadeMex.Droid.Services.ScreenDetection
{
    public class ScreenStateBroadcastReceiver : BroadcastReceiver
    {
        public event EventHandler ScreenOn;

        public override void OnReceive(Context context, Intent intent)
        {
            MacsLogger.Logger.LogInformation($"{nameof(ScreenStateBroadcastReceiver)} Called. Screen ON");
            ScreenOn?.Invoke(this, EventArgs.Empty);
        }
    }
}
