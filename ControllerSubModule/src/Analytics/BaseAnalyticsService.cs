/*
 * Abstract base that builds the interface's two shorthand Track overloads on top of the abstract
 * dictionary-based Track. Subclasses implement only that Track, SetDefaultProperties and
 * IdentifyUser.
 */
using System.Collections.Generic;

namespace ControllerSubModule.Analytics
{
    /// <summary>
    /// Базовый класс расширяющий функционал аналитики
    /// </summary>
    public abstract class BaseAnalyticsService : IAnalyticsService
    {
        public abstract void Track(string eventName, IDictionary<string, string> propertiesDic);

        /// <summary>
        /// Subclasses receive a null dictionary here, not an empty one.
        /// </summary>
        public void Track(string eventName) => Track(eventName, null);

        public void Track(string eventName, string key, string value)
        {
            // Sends a one-entry dictionary. A null key makes the collection initializer's Add
            // throw ArgumentNullException.
            Track(eventName, new Dictionary<string, string>
            {
                { key, value }
            });
        }

        public abstract void SetDefaultProperties(IDictionary<string, string> defaultProperties);

        public abstract void IdentifyUser(string userId);
    }
}
