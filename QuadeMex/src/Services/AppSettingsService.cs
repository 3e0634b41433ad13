/*
 * Exposes five app settings as typed properties, each read and written through the injected
 * key-value storage under the property's own name as key. A fixed default is returned when nothing
 * has been stored yet.
 */
using QuadeMex.Interfaces;
using XamBasePacket.Interfaces.Storage;

namespace QuadeMex.Services
{
    public class AppSettingsService : IAppSettingsService
    {
        private readonly IStorageService _storageService;
        private readonly ISecureStorageService _secureStorageService;

        public AppSettingsService(IStorageService storageService, ISecureStorageService secureStorageService)
        {
            _storageService = storageService;
            _secureStorageService = secureStorageService;
        }
        
        /// <summary>
        /// Keys come from nameof, so renaming any of these properties changes its storage key and
        /// values saved earlier are no longer found.
        /// </summary>
        public bool IsVibroConfirmation
        {
            get => _storageService.Get(nameof(IsVibroConfirmation), false);
            set => _storageService.Set(nameof(IsVibroConfirmation), value);
        }

        public bool IsAudioConfirmation
        {
            get => _storageService.Get(nameof(IsAudioConfirmation), false);
            set => _storageService.Set(nameof(IsAudioConfirmation), value);
        }

        public double RangingOpenDistance
        {
            get => _storageService.Get(nameof(RangingOpenDistance), 3.0);
            set => _storageService.Set(nameof(RangingOpenDistance), value);
        }

        public long RangingTimeInMs
        {
            // The default is 20000 ms (20 s) here and 10000 ms (10 s) for the screen window. The L
            // suffix keeps the default a long, so the generic Get matches the property type.
            get => _storageService.Get(nameof(RangingTimeInMs), 20000L);
            set => _storageService.Set(nameof(RangingTimeInMs), value);
        }

        public long ScreenActivationWindowInMs
        {
            get => _storageService.Get(nameof(ScreenActivationWindowInMs), 10000L);
            set => _storageService.Set(nameof(ScreenActivationWindowInMs), value);
        }
    }
}
