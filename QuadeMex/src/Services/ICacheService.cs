/*
 * Describes a key-based cache with an optional expiry period, separate reads for reference types
 * and primitives, and expiry checks.
 */
using System;

namespace QuadeMex.Services
{
    public interface ICacheService
    {
        void Save(object data, string key, TimeSpan? period = null);
        T Get<T>(string key) where T : class;
        T GetPrimitive<T>(string key);
        bool IsExpired(string key);
    }
}
