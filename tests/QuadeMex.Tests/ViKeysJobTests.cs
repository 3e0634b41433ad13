/*
 * Drives the keys page end to end: the start page, importing granted and denied key files, opening
 * a door, door details, and a key whose cloud list has more doors than its file. Both tests use
 * the single started app, so keys imported here stay for later steps.
 */
using ControllerSubModule.Models;
using Xunit;

namespace QuadeMex.Tests
{
    [Collection("app data")]
    public class ViKeysJobTests
    {
        [Fact]
        public void Start_shows_the_tabbed_page_with_both_kinds_of_key()
        {
            var page = StartedApp.Page;
            Assert.Contains("(ViKeysPage)", page);
            Assert.Contains("[AirKey]", page);
        }

        [Fact]
        public void Imported_key_signs_in_opens_doors_as_the_controller_answers_and_shows_door_details()
        {
            // Each pattern matches a door row's name, its info marker and its status, with any
            // whitespace between them.
            const string entranceOnline = @"\[Entrance\]\s+\[i\]\s+Online", officeOffline = @"\[Office\]\s+\[i\]\s+Offline";
            StartedApp.Step("pick " + StartedApp.TryFile("granted.vke"));
            var page = StartedApp.Step("tap +", entranceOnline);
            Assert.Contains("Staff", page);
            Assert.Matches(entranceOnline, page);
            Assert.Matches(officeOffline, page);
            Assert.Contains("AccessGranted", StartedApp.Step("tap Entrance", "AccessGranted"));

            // Sends no line and waits for Entrance to show Online before the info tap.
            StartedApp.Step(null, entranceOnline);
            var details = StartedApp.Step("tap i", "ACCESS GRANTED");
            Assert.Contains("(DeviceInfoPage)", details);
            Assert.Contains("ACCESS GRANTED", details);
            StartedApp.Step("back");

            StartedApp.Step("pick " + StartedApp.TryFile("denied.vke"));
            StartedApp.Step("tap +", "Visitor");
            // Tapping the Visitor key waits for its Entrance row to come online, so the door tap
            // below goes to a live controller.
            StartedApp.Step("tap Visitor", entranceOnline);
            Assert.Contains("AccessDenied", StartedApp.Step("tap Entrance", "AccessDenied"));

            // the cloud lists a door that the key file has not: once signed in, the key counts both
            var file = StartedApp.MakeKeyFile("branch.vke", "Branch", 1004, new ControlPointDto { Serial = 3001, Name = "Entrance" });
            Host.Program.Servers.Api.Store.FindViKey(1004).ControlPoints.Add(new ControlPointDto { Serial = 3002, Name = "Office" });
            StartedApp.Step("pick " + file);
            StartedApp.Step("tap +", "Branch");
            // Waits until the Branch row reports two doors, one more than its file holds.
            Assert.Matches(@"Branch\s+2 Doors", StartedApp.Step("tap Branch", @"Branch\s+2 Doors"));
        }
    }
}
