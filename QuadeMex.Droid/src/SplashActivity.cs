/*
 * Shows the splash theme as the launcher entry and, on each resume, starts MainActivity from a
 * background task; NoHistory keeps the splash out of the back stack.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using AndroidX.AppCompat.App;
using Task = System.Threading.Tasks.Task;

namespace QuadeMex.Droid
{
    [Activity(
        Label = "SelteZo",
        Theme = "@style/MainTheme.Splash",
        MainLauncher = true,
        NoHistory = true,
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class SplashActivity : AppCompatActivity
    {
        protected override void OnResume()
        {
            base.OnResume();

            Task startupWork = new Task(StartupAsync);
            startupWork.Start();
        }

        /// <summary>
        /// Empty override, so the back button does nothing while the splash is showing.
        /// </summary>
        public override void OnBackPressed() { }

        private void StartupAsync()
        {
            this.StartActivity(new Intent(
                Application.Context,
                typeof(MainActivity)));
        }
    }
}
