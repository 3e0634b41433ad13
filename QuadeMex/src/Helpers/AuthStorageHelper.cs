/*
 * Holds one process-wide, thread-safe map from integer keys to SelteZoSignInDto values, shared
 * through a static property.
 */
using System.Collections.Concurrent;
using ControllerSubModule.Models.Seltezo;

namespace QuadeMex.Helpers
{
    public static class AuthStorageHelper
    {
        public static ConcurrentDictionary<int, SelteZoSignInDto> AccessTokenCached { get; } =
            new ConcurrentDictionary<int, SelteZoSignInDto>();
    }
}
