/*
 * Analytics service that delegates every call to an injected App Center service. Because it
 * extends BaseAnalyticsService, its shorthand Track overloads go through its own dictionary Track
 * override. That override then calls the wrapped service, so one event makes two hops before
 * reaching the SDK.
 */
using System.Collections.Generic;

namespace ControllerSubModule.Analytics
{
    /// <summary>
    /// Расширенная реализация аналитики для приложения VKey
    /// </summary>
    public class FenrevelAnalyticsService : BaseAnalyticsService, IFenrevelAnalyticsService
    {
        /// <summary>
        /// Not checked for null; a null argument only fails with NullReferenceException on the
        /// first call.
        /// </summary>
        private readonly IAppCenterAnalyticsService _appCenterAnalytics;

        public FenrevelAnalyticsService(IAppCenterAnalyticsService appCenterAnalytics)
        {
            _appCenterAnalytics = appCenterAnalytics;
        }

        public override void Track(string eventName, IDictionary<string, string> propertiesDic)
        {
            _appCenterAnalytics.Track(eventName,propertiesDic);
        }

        public override void SetDefaultProperties(IDictionary<string, string> defaultProperties)
        {
            _appCenterAnalytics.SetDefaultProperties(defaultProperties);
        }

        public override void IdentifyUser(string userId)
        {
            _appCenterAnalytics.IdentifyUser(userId);
        }
    }
}
