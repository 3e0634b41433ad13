/*
 * Draws the home-screen widget for a controller and connects its tap to PassRequestService.
 * UpdateAppWidget is the shared rendering entry point. It is called here on system updates, and by
 * the service and the configure activity to switch between the Idle, Loading, AccessGranted,
 * AccessDenied and Error views. The controller name and settings for each widget come from
 * WidgetStorage, and a deleted widget has its stored entries removed. Each call builds a new
 * RemoteViews that replaces the whole widget, so every state sets its own text, colour and image.
 */
using System;
using System.Linq;
using Acr.UserDialogs;
using Android.App;
using Android.Appwidget;
using Android.Content;
using Android.OS;
using Android.Widget;
using ControllerSubModule.Logger;
using Microsoft.Extensions.Logging;
using QuadeMex.Resources;
using Xamarin.Forms.Platform.Android;
using Color = Xamarin.Forms.Color;

namespace QuadeMex.Droid.Widgets
{
    [BroadcastReceiver(Label = "Seltezo Widget")]
    [IntentFilter(new[] { "android.appwidget.action.APPWIDGET_UPDATE" })]
    [MetaData("android.appwidget.provider", Resource = "@xml/seltezo_widget_provider")]
    public class ControllerButtonWidgetProvider : AppWidgetProvider
    {
        // Static, so every instance shares it and each constructor call overwrites it; OnDeleted
        // relies on the constructor having set it.
        private static ILogger _logger;
        // Action string placed on the tap intent built by GetPendingSelfIntent.
        private const string ButtonClicked = "ButtonClicked";

        // Visual states of the widget; each one has its own branch in UpdateAppWidget.
        public enum SelteZoWidgetState
        {
            Idle,
            Loading,
            AccessGranted,
            AccessDenied,
            Error
        }

        // Configures AppCenter if that has not happened yet. Takes the logger from the service
        // locator when a provider is registered; otherwise it builds the Serilog logger through
        // MainActivity.CreateLogger and wraps it.
        public ControllerButtonWidgetProvider()
        {
            if (!Microsoft.AppCenter.AppCenter.Configured)
            {
                MainActivity.InitAppCenter();
            }
            if (CommonServiceLocator.ServiceLocator.IsLocationProviderSet)
            {
                _logger = CommonServiceLocator.ServiceLocator.Current.GetInstance<ILoggerFactory>()
                    .CreateLogger(nameof(ControllerButtonWidgetProvider));
                return;
            }
            MainActivity.CreateLogger();
            _logger = new Serilog.Extensions.Logging.SerilogLoggerProvider(Serilog.Log.Logger)
                .CreateLogger(nameof(ControllerButtonWidgetProvider));
        }

        // Redraws each listed widget in Idle with its stored controller name, which also attaches
        // its tap intent again; a widget with no stored name shows the default from
        // GetControllerName.
        public override void OnUpdate(Context context, AppWidgetManager appWidgetManager, int[] appWidgetIds)
        {
            for (int i = 0, lenI = appWidgetIds.Length; i < lenI; i++)
            {
                int appWidgetId = appWidgetIds[i];
                UpdateAppWidget(context, appWidgetManager, appWidgetId, message: WidgetStorage.Instance.GetControllerName(appWidgetId), SelteZoWidgetState.Idle);
            }
        }

        // Logs the removal, then drops all stored settings for the deleted ids; a null id array
        // returns after the first log entry.
        public override void OnDeleted(Context context, int[] appWidgetIds)
        {
            _logger.LogEvent(nameof(OnDeleted), "ControllerButtonWidgetProvider");
            base.OnDeleted(context, appWidgetIds);
            if (appWidgetIds == null)
            {
                return;
            }
            _logger.LogEvent(nameof(OnDeleted), "ControllerButtonWidgetProvider IDS", appWidgetIds.Select(c => c.ToString()).ToArray());
            WidgetStorage.Instance.Clear(appWidgetIds);
        }

        // Passes straight to AppWidgetProvider, which dispatches widget broadcasts to OnUpdate and
        // OnDeleted.
        public override void OnReceive(Context context, Intent intent)
        {
            base.OnReceive(context, intent);
        }

        // Attaches the tap intent to the button image; it is called from the Idle branch of
        // UpdateAppWidget.
        private static void RegisterClicks(Context context, int appWidgetId, RemoteViews widgetView)
        {
            widgetView.SetOnClickPendingIntent(Resource.Id.tvStrokeButton, GetPendingSelfIntent(context, ButtonClicked, appWidgetId));
        }

        // Builds the intent that starts PassRequestService, with the widget id as an extra. The
        // request code 1000 + widgetId keeps the intents of different widgets apart, because
        // extras do not distinguish PendingIntents; widget 7 gets code 1007. From Android O a
        // foreground-service PendingIntent is used, and the service must then call
        // StartForeground, which it does in OnCreate. OneShot lets each PendingIntent fire once;
        // the Idle redraw at the end of every request attaches it again.
        static PendingIntent GetPendingSelfIntent(Context context, string action, int widgetId)
        {
            var intent = new Intent(context, typeof(PassRequestService));
            intent.SetAction(action);
            intent.PutExtra("appWidgetId", widgetId);
            return Build.VERSION.SdkInt >= BuildVersionCodes.O
                ? PendingIntent.GetForegroundService(context, 1000 + widgetId, intent, PendingIntentFlags.OneShot)
                : PendingIntent.GetService(context, 1000 + widgetId, intent, PendingIntentFlags.OneShot);
        }

        // Renders one widget in the given state and pushes it to the manager. message becomes the
        // header text in Idle and Error. The granted and denied states use fixed resource strings,
        // and Loading switches to its own layout and ignores message. An enum value outside the
        // five states throws ArgumentOutOfRangeException.
        public static void UpdateAppWidget(Context context, AppWidgetManager appWidgetManager, int appWidgetId, string message,
            SelteZoWidgetState state = SelteZoWidgetState.Idle)
        {
            switch (state)
            {
                case SelteZoWidgetState.Idle:
                    {
                        RemoteViews views = new RemoteViews(context.PackageName, Resource.Layout.widget_controller_button)
                        {
                            
                        };
                        views.SetTextViewText(Resource.Id.widgetHeader, message);
                        views.SetTextColor(Resource.Id.widgetHeader, Color.FromHex("#3EBDFF").ToAndroid());
                        views.SetImageViewResource(Resource.Id.tvStrokeButton, Resource.Drawable.widget_normal_state);
                        // Only the Idle views get the tap intent; the views built for the other
                        // states set none until Idle is drawn again.
                        RegisterClicks(context, appWidgetId, views);
                        appWidgetManager.UpdateAppWidget(appWidgetId, views);
                        break;
                    }
                case SelteZoWidgetState.Loading:
                {
                    RemoteViews views = new RemoteViews(context.PackageName, Resource.Layout.widget_controller_button_loading);
                    appWidgetManager.UpdateAppWidget(appWidgetId, views);
                    break;
                }
                case SelteZoWidgetState.AccessGranted:
                    {
                        RemoteViews views = new RemoteViews(context.PackageName, Resource.Layout.widget_controller_button)
                        {
                        };

                        views.SetTextViewText(Resource.Id.widgetHeader, AppResource.DeviceStatus_AccessGranted);
                        views.SetTextColor(Resource.Id.widgetHeader, Color.FromHex("#53DA9E").ToAndroid());
                        views.SetImageViewResource(Resource.Id.tvStrokeButton, Resource.Drawable.widget_normal_state_success);
                        appWidgetManager.UpdateAppWidget(appWidgetId, views);
                        break;
                    }
                    
                case SelteZoWidgetState.AccessDenied:
                    {
                        RemoteViews views = new RemoteViews(context.PackageName, Resource.Layout.widget_controller_button)
                        {
                            
                        };
                        views.SetTextViewText(Resource.Id.widgetHeader, AppResource.DeviceStatus_AccessDenied);
                        views.SetTextColor(Resource.Id.widgetHeader, Color.FromHex("#FF533C").ToAndroid());
                        views.SetImageViewResource(Resource.Id.tvStrokeButton, Resource.Drawable.widget_normal_state_error);
                        appWidgetManager.UpdateAppWidget(appWidgetId, views);
                        break;
                    }
                case SelteZoWidgetState.Error:
                {
                    RemoteViews views = new RemoteViews(context.PackageName, Resource.Layout.widget_controller_button)
                    {
                        
                    };
                    views.SetImageViewResource(Resource.Id.tvStrokeButton, Resource.Drawable.widget_normal_state_warning);
                    views.SetTextColor(Resource.Id.widgetHeader, Color.FromHex("#F0C22A").ToAndroid());
                    // A null message falls back to the generic unknown-error text.
                    views.SetTextViewText(Resource.Id.widgetHeader, message ?? ControllerSubModule.Resources.ErrorResource.UnknownError);
                    appWidgetManager.UpdateAppWidget(appWidgetId, views);
                    break;
                }
                default:
                    throw new ArgumentOutOfRangeException(nameof(state), state, null);
            }
        }
    }
}
