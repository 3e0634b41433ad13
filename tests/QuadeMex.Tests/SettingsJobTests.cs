/*
 * Drives the started app through its settings page: it imports a key file made for raw id 1003,
 * flips the audio confirmation, then renames the imported key and removes it, checking the page
 * text after each typed line. Steps that give a pattern wait until the page matches it, so later
 * taps act on the updated page.
 */
using System.Linq;
using System.Text.RegularExpressions;
using ControllerSubModule.Models;
using Xunit;

namespace QuadeMex.Tests
{
    [Collection("app data")]
    public class SettingsJobTests
    {
        [Fact]
        public void Settings_import_rename_and_delete_a_key_and_switch_a_confirmation()
        {
            // Touching Page starts the app first, because MakeKeyFile reads the started web-API
            // replacement before anything else.
            _ = StartedApp.Page;
            var file = StartedApp.MakeKeyFile("temp.vke", "Temp", 1003, new ControlPointDto { Serial = 3001, Name = "Entrance" });
            StartedApp.Step("tap SelteZo");
            var before = StartedApp.Step("tap Settings", "SettingsPage");
            StartedApp.Step("pick " + file);
            var page = StartedApp.Step("tap Import selte zo", @"\bTemp\b");

            // The expected text is the opposite of the state seen before the tap, so the assert
            // holds whichever way the toggle started.
            var audioOn = before.Contains("AUDIO confirmation: on");
            Assert.Contains("AUDIO confirmation: " + (audioOn ? "off" : "on"), StartedApp.Step("tap Enable AUDIO confirmation"));

            // Cutting the page at the first marker and splitting on each marker leaves one chunk
            // per key row; Skip(1) drops the empty piece before the first marker. If Temp is in
            // the second chunk, FindIndex gives 1 and n is 2.
            var items = Regex.Split(page.Substring(page.IndexOf("[RenameButton]")), @"\[RenameButton\]").Skip(1).ToList();
            var n = items.FindIndex(i => Regex.IsMatch(i, @"\bTemp\b")) + 1;
            StartedApp.Step($"tap RenameButton#{n}", "SimpleAddEditPopup");
            StartedApp.Step("type Name Temporary");
            Assert.Contains("Temporary", StartedApp.Step("tap Ok", @"SettingsPage(?![\s\S]*popup)[\s\S]*Temporary"));
            StartedApp.Step($"tap RemoveButton#{n}", "InfoActionPopup");
            // Waits until the popup is gone and the name no longer appears.
            Assert.DoesNotContain("Temporary", StartedApp.Step("tap Ok", @"SettingsPage(?![\s\S]*(popup|Temporary))"));
            StartedApp.Step("back", "ViKeysPage");
        }
    }
}
