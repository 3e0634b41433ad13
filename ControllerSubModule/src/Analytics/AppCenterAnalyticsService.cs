/*
 * Forwards analytics calls to the static Microsoft App Center SDK. Track hands the event name and
 * dictionary straight to Analytics.TrackEvent. SetDefaultProperties copies each pair into one
 * CustomProperties object and applies it in a single AppCenter call. IdentifyUser passes the id to
 * AppCenter.SetUserId.
 */
using System.Collections.Generic;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;

namespace ControllerSubModule.Analytics
{
    public class AppCenterAnalyticsService : BaseAnalyticsService, IAppCenterAnalyticsService
    {
        public override void Track(string eventName, IDictionary<string, string> propertiesDic)
        {
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent(eventName, propertiesDic);
        }

        public override void SetDefaultProperties(IDictionary<string, string> baseProps)
        {
            // A null dictionary returns early, so any custom properties set before stay as they
            // were.
            if (baseProps == null)
                return;

            var defaultProperties = new CustomProperties();
            foreach (var prop in baseProps)
            {
                defaultProperties.Set(prop.Key, prop.Value);
            }
            AppCenter.SetCustomProperties(defaultProperties);
        }

        public override void IdentifyUser(string userId)
        {
            AppCenter.SetUserId(userId);
        }
    }
}
