// Part of the start program written for this build: Android's side of the widget, screen and beacon jobs — what the
// home screen, the power button and the radio do — through QuadeMex.Droid's own entry points on the Android stand-in.
using System;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Appwidget;
using Android.Content;
using Android.Widget;
using AndroidX.AppCompat.App;
using Headless;
using QuadeMex.Droid;
using QuadeMex.Droid.Widgets;

namespace Host
{
    public static class AndroidCommands
    {
        static int _widgets;

        static AppWidgetManager Widgets => AppWidgetManager.GetInstance(AndroidSystem.App);

        public static void Init()
        {
            Widgets.Updated += (id, views) => Console.WriteLine($"[widget {id}] {Describe(views)}");
            // An activity of its own (the widget's configure screen) shows the page in its fragment.
            PageText.Screen = () => AndroidSystem.Current is AppCompatActivity a ? a.SupportFragmentManager.Containers.Values.LastOrDefault()?.Page : null;
        }

        static string Describe(RemoteViews views)
        {
            if (views.LayoutId == Resource.Layout.widget_controller_button_loading) return "(loading)";
            views.Texts.TryGetValue(Resource.Id.widgetHeader, out var text);
            var image = typeof(Resource.Drawable).GetFields().FirstOrDefault(f => views.Images.TryGetValue(Resource.Id.tvStrokeButton, out var i) && (int)f.GetValue(null) == i)?.Name;
            return $"{text} [{image}]";
        }

        /// <summary>widget add | widget press N | widget update N</summary>
        public static string Widget(string argument)
        {
            var words = argument.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            var id = words.Length > 1 ? int.Parse(words[1]) : 0;
            switch (words.FirstOrDefault())
            {
                case "add":
                    // The home screen places a widget and opens its configure activity with the new widget's id.
                    id = Interlocked.Increment(ref _widgets);
                    AndroidSystem.StartActivity(new Intent(AndroidSystem.App, typeof(SeltezoWidgetConfigureActivity)).PutExtra("appWidgetId", id));
                    return $"widget {id} placed; choose its door";
                case "press" when Widgets.Views.TryGetValue(id, out var views) && views.Clicks.Count > 0:
                    views.Clicks.Values.First().Send();
                    // The pass request runs in the service: wait until the widget leaves its loading state.
                    Thread.Sleep(300);
                    for (var i = 0; i < 100 && Widgets.Views[id].LayoutId == Resource.Layout.widget_controller_button_loading; i++) Thread.Sleep(100);
                    return null;
                case "press":
                    return $"widget {id} has no button to press";
                case "update":
                    AndroidSystem.SendBroadcast(AndroidSystem.App, new Intent(AppWidgetManager.ActionAppwidgetUpdate) { ComponentType = typeof(ControllerButtonWidgetProvider) }
                        .PutExtra(AppWidgetManager.ExtraAppwidgetIds, new[] { id }));
                    return null;
                default:
                    return "widget add | widget press N | widget update N";
            }
        }

        /// <summary>beacon SERIAL RSSI: the radio sees an air reader's beacon (its serial split into major and minor).</summary>
        public static string Beacon(string argument)
        {
            var words = argument.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length < 2 || !uint.TryParse(words[0], out var serial) || !int.TryParse(words[1], out var rssi)) return "beacon SERIAL RSSI";
            var heard = Beacons.BeaconRadio.Range(ReaderBeaconUuid, (int)(serial >> 16), (int)(serial & 0xFFFF), rssi, $"AIR-{serial}");
            return $"beacon {serial} at {rssi} dBm: {heard} listener(s)";
        }

        // The region BeaconService ranges.
        const string ReaderBeaconUuid = "030013AC-4202-2985-EB11-1CAffE6D767D";

        /// <summary>screen on | screen off: the system's broadcast to the registered receivers.</summary>
        public static string Screen(string argument)
        {
            AndroidSystem.SendBroadcast(AndroidSystem.App, new Intent(argument == "off" ? Intent.ActionScreenOff : Intent.ActionScreenOn));
            return "screen " + (argument == "off" ? "off" : "on");
        }
    }
}
