/*
 * Notification helpers for Android services. One registers a channel and returns its id; the
 * others build an ongoing notification on that channel, optionally opening MainActivity when
 * tapped.
 */
using Android.App;
using Android.Content;
using AndroidX.Core.App;

namespace QuadeMex.Droid.Helpers
{
    public static class AndroidHelpers
    {
        public static string CreateNotificationChannel(string channelId, string channelName, Context context)
        {
            // Low importance. The channel is created through the system notification manager, and
            // nothing happens if that service is unavailable.
            var channel = new NotificationChannel(channelId, channelName, NotificationImportance.Low);
            (context.GetSystemService(Context.NotificationService) as NotificationManager)?.CreateNotificationChannel(channel);
            return channelId;
        }

        public static Notification CreateDefaultServiceNotification(Context context, string channelId, Android.Content.Res.Resources resources,
            string title, string content)
        {
            // SetOngoing keeps the user from swiping the notification away while the service runs.
            return new NotificationCompat.Builder(context, channelId)
                .SetContentTitle(title)
                .SetContentText(content)
                .SetSmallIcon(Resource.Mipmap.ic_launcher)
                .SetOngoing(true)
                .Build();
        }

        public static Notification CreteDefaultServiceNotificationWithIntent(Context context, string channelId, Android.Content.Res.Resources resources,
            string title, string content)
        {
            // Request code 0 with UpdateCurrent reuses one pending intent across calls, updating
            // it with the latest intent.
            var intent = new Intent(context, typeof(MainActivity));
            return new NotificationCompat.Builder(context, channelId)
                .SetContentTitle(title)
                .SetContentText(content)
                .SetSmallIcon(Resource.Mipmap.ic_launcher)
                .SetContentIntent(PendingIntent.GetActivity(context, 0, intent, PendingIntentFlags.UpdateCurrent))
                .SetOngoing(true)
                .Build();
        }
    }
}
