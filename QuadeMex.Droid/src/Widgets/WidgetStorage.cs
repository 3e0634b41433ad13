/*
 * Keeps each widget's settings in a key-value store, under keys built from the widget id. The
 * provider, the configure activity and the pass-request service all use one lazily created shared
 * instance and so see the same entries. The getters return defaults for keys that are not stored,
 * and Clear removes every key a widget owns.
 */
using XamBasePacket.Interfaces.Storage;
using XamBasePacket.Services.Storage;

namespace QuadeMex.Droid.Widgets
{
    public class WidgetStorage
    {
        private static WidgetStorage _instance;
        public static WidgetStorage Instance => _instance ?? (_instance = new WidgetStorage());

        public readonly IStorageService StorageService;

        public WidgetStorage()
        {
            StorageService = new StorageService();
        }

        public const string StoragePrefix = "widget-";

        /// <summary>
        /// Keys are the prefix, an underscore, the id and the suffix: widget 12 with "_name" gives
        /// "widget-_12_name".
        /// </summary>
        private static string UniqueId(int widgetId, string suffix)
        {
            return $"{StoragePrefix}_{widgetId}{suffix}";
        }

        public void SaveWidgetInfo(int widgetId, int controllerId, string name, ControllerButtonWidgetProvider.SelteZoWidgetState state = ControllerButtonWidgetProvider.SelteZoWidgetState.Idle)
        {
            StorageService.Set(UniqueId(widgetId, "_id"),  controllerId);
            StorageService.Set(UniqueId(widgetId, "_name"), name);
            StorageService.Set(UniqueId(widgetId, "_state"), state);
        }

        public void SaveWidgetAdditionalInfo(int widgetId, string ip, int port, uint sender)
        {
            StorageService.Set(UniqueId(widgetId, "_ip"), ip);
            StorageService.Set(UniqueId(widgetId, "_port"), port);
            // The uint is stored as a long so that its full range fits in a signed type; GetSender
            // casts it back, so 4000000000 survives the round trip.
            StorageService.Set(UniqueId(widgetId, "_sender"), (long)sender);
        }

        /// <summary>
        /// Returns -1 for a widget with no stored controller.
        /// </summary>
        public int GetControllerId(int widgetId)
        {
            return StorageService.Get(UniqueId(widgetId, "_id"), -1);
        }

        /// <summary>
        /// Falls back to "SelteZo" when no name has been saved.
        /// </summary>
        public string GetControllerName(int widgetId)
        {
            return StorageService.Get(UniqueId(widgetId, "_name"), "SelteZo");
        }

        public string GetIP(int widgetId)
        {
            return StorageService.Get(UniqueId(widgetId, "_ip"), string.Empty);
        }

        public int GetPort(int widgetId)
        {
            // Default port 2777 when none has been stored.
            return StorageService.Get(UniqueId(widgetId, "_port"), 2777);
        }

        public uint GetSender(int widgetId)
        {
            return (uint)StorageService.Get(UniqueId(widgetId, "_sender"), 0L);
        }

        /// <summary>
        /// Removes the id, name, state and cloud entries of each widget; a null array is ignored.
        /// </summary>
        public void Clear(int[] widgetIds)
        {
            if (widgetIds == null)
            {
                return;
            }
            foreach (var id in widgetIds)
            {
                StorageService.Remove(UniqueId(id, "_id"));
                StorageService.Remove(UniqueId(id, "_name"));
                StorageService.Remove(UniqueId(id, "_state"));
                ClearAdditionalInfo(id);
            }
        }

        /// <summary>
        /// Removes the cloud host, port and sender and leaves the controller binding in place.
        /// </summary>
        public void ClearAdditionalInfo(int appWidgetId)
        {
            StorageService.Remove(UniqueId(appWidgetId, "_ip"));
            StorageService.Remove(UniqueId(appWidgetId, "_port"));
            StorageService.Remove(UniqueId(appWidgetId, "_sender"));
        }
    }
}
