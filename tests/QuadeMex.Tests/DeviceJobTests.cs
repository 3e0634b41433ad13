/*
 * Drives the started app through StartedApp.Step commands (tap, type, scan, back, beacon, open,
 * widget) and checks the text each step returns. The first test adds an air key from a QR file,
 * initializes and opens its reader, turns on opening by distance, waits for a beacon, then renames
 * and deletes the key. The second opens a key file with the app, then adds and presses a
 * home-screen widget.
 */
using System.IO;
using System.Linq;
using Android.App;
using Android.Appwidget;
using QuadeMex.Droid;
using Xunit;

namespace QuadeMex.Tests
{
    /// <summary>Jobs of the AirKeys tab and of the Android side, from the started app.</summary>
    [Collection("app data")]
    public class DeviceJobTests
    {
        [Fact]
        public void Scanned_air_key_initializes_a_reader_opens_it_by_tap_and_by_beacon_is_renamed_and_deleted()
        {
            StartedApp.Step("tap AirKey");
            StartedApp.Step("tap ic_plus", "AddAirKeyPage");
            // A QR text with only a serial must fail validation; Ok closes the error before the
            // valid scan.
            Assert.Contains("Key validation failed", StartedApp.Step("scan {\"serial\":1}", "Key validation failed"));
            StartedApp.Step("tap Ok");
            StartedApp.Step("scan " + File.ReadAllText(StartedApp.TryFile("airkey-7002.json")), "AddAirKeyDetailsPage");
            StartedApp.Step("type Air key placeholder Garage key");
            StartedApp.Step("tap Save", "Key added note");
            StartedApp.Step("tap Ok", "Garage key");

            StartedApp.Step("tap Garage key", "AIR-10551298");
            StartedApp.Step("tap AIR-10551298", "AirReaderInitializeFinishPopup");
            StartedApp.Step("tap Save", "Congratulations");
            StartedApp.Step("tap Ok");
            StartedApp.Step("tap Garage key");
            var control = StartedApp.Step("tap ic_settings", @"Success\s*AppButton");
            Assert.Contains("(AirKeyControlPage)", control);

            StartedApp.Step("tap Back door", "AirReaderDetailsPage");
            StartedApp.Step("tap Open by distance", "Open by distance: on");
            StartedApp.Step("back", "AirKeyControlPage");
            StartedApp.Step("back", "AirKeysPage");
            // Ranging restarts when the reader pages close: the radio repeats the beacon until it is heard.
            var heard = "";
            // Up to 50 tries 200 ms apart, about ten seconds, until the step output mentions one
            // listener.
            for (var i = 0; i < 50 && !heard.Contains("1 listener"); i++, System.Threading.Thread.Sleep(200)) heard = StartedApp.Step("beacon 10551298 -60");
            Assert.Contains("1 listener", heard);
            Assert.Matches(@"Success\s*Distance", StartedApp.Step("tap ic_settings", @"Success\s*Distance"));

            // The copy button marked #2 is expected to put 123,45679 on the clipboard.
            Assert.Contains("[clipboard] 123,45679", StartedApp.Step("tap ⎘#2"));
            StartedApp.Step("type Air key placeholder Side key");
            Assert.Contains("Side key", StartedApp.Step("back", @"AirKeysPage[\s\S]*Side key"));

            StartedApp.Step("tap ic_settings", "AirKeyControlPage");
            StartedApp.Step("tap 🗑", "InfoActionPopup");
            // The negative lookahead waits for AirKeysPage with no "Side key" after it, that is,
            // for the deleted key to be gone from the list.
            Assert.DoesNotContain("Side key", StartedApp.Step("tap Ok", "AirKeysPage(?![\\s\\S]*Side key)"));
        }

        [Fact]
        public void Key_file_opened_with_the_app_lands_on_settings_and_a_widget_opens_its_door()
        {
            var settings = StartedApp.Step("open " + StartedApp.TryFile("granted.vke"), "Staff");
            Assert.Contains("(SettingsPage)", settings);
            StartedApp.Step("back", "ViKeysPage");

            StartedApp.Step("widget add", @"ConfigureWidgetPage[\s\S]*Entrance");
            StartedApp.Step("tap Entrance", "ViKeysPage");
            var widgets = AppWidgetManager.GetInstance(AndroidSystem.App);
            // The widget just added has the highest id among the manager's views.
            var id = widgets.Views.Keys.Max();
            Assert.Equal("Entrance", widgets.Views[id].Texts[Resource.Id.widgetHeader]);

            StartedApp.Step("widget press " + id);
            Assert.Equal(Resource.Drawable.widget_normal_state_success, widgets.Views[id].Images[Resource.Id.tvStrokeButton]);

            // the widget's door is no longer stored: the error shows, then the widget names its door again
            QuadeMex.Droid.Widgets.WidgetStorage.Instance.SaveWidgetInfo(id, 9999, "Entrance");
            // Before the second press, waits up to five seconds (50 × 100 ms) until the widget's
            // Clicks list is not empty.
            for (var i = 0; i < 50 && widgets.Views[id].Clicks.Count == 0; i++) System.Threading.Thread.Sleep(100);
            StartedApp.Step("widget press " + id);
            // A fixed four-second wait covers both the error and the header's return before the
            // check.
            System.Threading.Thread.Sleep(4000);
            Assert.Equal("Entrance", widgets.Views[id].Texts[Resource.Id.widgetHeader]);
        }
    }
}
