/*
 * Configuration screen opened by the launcher when a widget is placed. It hosts a Xamarin.Forms
 * configuration page as a fragment and reads the widget id from the launching intent. It exposes
 * itself through the static Instance so that ConfigureWidget can be called from outside.
 * ConfigureWidget saves the chosen controller and its cloud settings, draws the widget and reports
 * success.
 */
using Acr.UserDialogs;
using Android;
using Android.App;
using Android.Appwidget;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using QuadeMex.Enums;
using QuadeMex.Repositories;
using QuadeMex.Resources;
using Microsoft.Extensions.Logging;
using ControllerSubModule.WebApi;
using QuadeMex.Services;
using XamBasePacket.Services.Api;
using Xamarin.Forms.Platform.Android;
using StateListAnimator = Android.Animation.StateListAnimator;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace QuadeMex.Droid.Widgets
{
    [Activity(Label = "SelteZo widget", Icon = "@mipmap/ic_launcher", RoundIcon = "@mipmap/ic_launcher_round",
        Theme = "@style/MainTheme", Name = "com.fenrevel.SelteZo.SeltezoWidgetConfigureActivity")]
    [IntentFilter(new[] { "android.appwidget.action.APPWIDGET_CONFIGURE" })]
    public class SeltezoWidgetConfigureActivity : AppCompatActivity
    {
        // Set on each OnCreate, so it refers to the most recently created activity.
        public static SeltezoWidgetConfigureActivity Instance { get; private set; }

        // Stays invalid unless the launching intent carries a widget id.
        private int _appWidgetId = AppWidgetManager.InvalidAppwidgetId;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Instance = this;
            base.OnCreate(savedInstanceState);
            // The result starts as Canceled, so leaving without ConfigureWidget makes the launcher
            // drop the new widget.
            SetResult(Result.Canceled);

            // Forms and Essentials must be initialised before the Forms page is turned into a
            // fragment below.
            Xamarin.Forms.Forms.Init(this, savedInstanceState);
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            SetContentView(Resource.Layout.activity_widget_configure);
            var toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.Title = AppResource.WidgetConfigTitle;

            SupportActionBar.SetBackgroundDrawable(new Android.Graphics.Drawables.ColorDrawable(new Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.WhiteBackgroundColor))));

            var widgetConfigureFragment = new Views.ConfigureWidgetPage().CreateSupportFragment(this);
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.fragmentContainer, widgetConfigureFragment).Commit();

            if (Intent?.Extras is not null && Intent.Extras.ContainsKey("appWidgetId"))
            {
                _appWidgetId = Intent.Extras.GetInt("appWidgetId", AppWidgetManager.InvalidAppwidgetId);
            }

            // Without a valid widget id there is nothing to configure, so the activity closes with
            // the Canceled result.
            if (_appWidgetId == AppWidgetManager.InvalidAppwidgetId)
            {
                Finish();
            }
        }

        // Stores the controller id, name and cloud settings for the widget, then draws it in Idle
        // with its tap intent. It returns Ok with the widget id, which the launcher needs in order
        // to keep the widget, and closes. OnCreate must already have read the widget id.
        public void ConfigureWidget(int controllerId, string controllerName, string ip, int port, uint sender)
        {
            WidgetStorage.Instance.SaveWidgetInfo(_appWidgetId, controllerId, controllerName);
            WidgetStorage.Instance.SaveWidgetAdditionalInfo(_appWidgetId, ip, port, sender);
            var appWidgetManager = AppWidgetManager.GetInstance(this);
            ControllerButtonWidgetProvider.UpdateAppWidget(this, appWidgetManager, _appWidgetId, controllerName, ControllerButtonWidgetProvider.SelteZoWidgetState.Idle);
            var resultValue = new Intent();
            resultValue.PutExtra("appWidgetId", _appWidgetId);
            SetResult(Result.Ok, resultValue);
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("WidgetConfigured");
            Finish();
        }
    }
}
