/*
 * Caches objects in the Xamarin.Forms application properties dictionary. An optional lifetime for
 * each key is kept in a companion entry named key plus "-period", which records the creation time
 * and the duration. Save writes or removes both entries, Get reads the value back without checking
 * its age, and IsExpired uses the companion entry to decide whether the value is still fresh.
 */
using Microsoft.Extensions.Caching.Memory;
using System;
using Microsoft.Extensions.Options;
using Xamarin.Forms;

namespace QuadeMex.Services
{
    public class LocalCacheService : ICacheService
    {
        private class TimeContainer
        {
            public TimeSpan Time { get; set; }
            public DateTime Created { get; set; }
        }

        public async void Save(object data, string key, TimeSpan? period = null)
        {
            // A null data removes the value and its period instead of storing null.
            if (data == null)
            {
                Application.Current.Properties.Remove(key);
                Application.Current.Properties.Remove($"{key}-period");

                return;
            }

            Application.Current.Properties[key] = data;

            if (period != null)
            {
                Application.Current.Properties[$"{key}-period"] = new TimeContainer { Created = DateTime.Now, Time = period.Value };
            }

            await Application.Current.SavePropertiesAsync();
        }

        public T Get<T>(string key) where T : class
        {
            if (Application.Current.Properties.ContainsKey(key))
            {
                return Application.Current.Properties[key] as T;
            }

            return default;
        }

        public T GetPrimitive<T>(string key)
        {
            throw new NotSupportedException();
        }

        public bool IsExpired(string key)
        {
            // A value saved without a period has no companion entry, so it is always reported as
            // expired.
            if (!Application.Current.Properties.ContainsKey(key) || !Application.Current.Properties.ContainsKey($"{key}-period"))
                return true;

            if (!(Application.Current.Properties[$"{key}-period"] is TimeContainer timeContainer)) return true;

            // Uses local time on both sides: a value saved at 10:00 with 5 minutes is expired from
            // just after 10:05.
            if (DateTime.Now > (timeContainer.Created + timeContainer.Time))
            {
                return true;
            }

            return false;
        }
    }
}
