/*
 * Wraps a private MemoryCache, built from the injected options, behind the app's cache interface.
 * Save stores an object with an optional lifetime, Get reads it back as a reference type, and
 * IsExpired reports whether a usable entry is still present.
 */
using System;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Options;
using QuadeMex.Interfaces;

namespace QuadeMex.Services
{
    public class InMemoryCache : ICacheService
    {
        private readonly IMemoryCache _cache;
        public InMemoryCache(IOptions<MemoryCacheOptions> options)
        {
            _cache = new MemoryCache(options);
        }

        public void Save(object data, string key, TimeSpan? period = default)
        {
            // With a period, the entry expires that long after this call; for example, one saved
            // with 5 minutes is gone 5 minutes later. Without a period it has no expiration and
            // leaves only when the cache evicts it.
            if (period != null)
            {
                _cache.Set(key,
                    data,
                    (TimeSpan)period);
            }
            else
            {
                _cache.Set(key,
                    data);
            }
        }

        public T Get<T>(string key) where T : class
        {
            if (_cache.TryGetValue(key, out T data))
            {
                return data;
            }

            return default;
        }

        public T GetPrimitive<T>(string key)
        {
            throw new NotSupportedException();
        }

        public bool IsExpired(string key)
        {
            // An entry stored with a null value counts as expired, just like a missing key.
            return !_cache.TryGetValue(key, out var value) || value == null;
        }
    }
}
