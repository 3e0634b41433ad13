/*
 * Fills the Prism Unity container that the app resolves from. It registers the logger first so
 * each later step can log, then the pages and popups, then the services, AutoMapper and analytics.
 * After that it limits barcode scanning to QR codes and reads the iOS Bluetooth state early. Last,
 * it points both CommonServiceLocator and Prism's ContainerLocator at the same Unity container, so
 * code outside constructor injection resolves the same registrations.
 */
using AutoMapper;
using Acr.UserDialogs;
using CommonServiceLocator;
using ControllerSubModule.Extensions;
using ControllerSubModule.Logger;
using ControllerSubModule.Models;
using Plugin.BLE;
using Prism;
using Prism.Ioc;
using Prism.Plugin.Popups;
using Prism.Unity;
using Unity.ServiceLocation;
using QuadeMex.Data;
using QuadeMex.Interfaces;
using QuadeMex.Interfaces.AirKeys;
using QuadeMex.Interfaces.SqLite;
using QuadeMex.Repositories;
using QuadeMex.Resources;
using QuadeMex.Services;
using QuadeMex.Services.AirKeys;
using QuadeMex.Views.AirKeys;
using QuadeMex.Views;
using QuadeMex.Views.Popups;
using Xamarin.Essentials;
using XamBasePacket.Interfaces;
using XamBasePacket.Interfaces.Storage;
using XamBasePacket.Services.Api;
using XamBasePacket.Services.Storage;
using IHttpClientProvider = XamBasePacket.Interfaces.Api.IHttpClientProvider;
using Microsoft.Extensions.Options;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging.Abstractions;
using System.Linq.Expressions;
using Microsoft.Extensions.Logging;
using Xamarin.CommunityToolkit.Extensions;
using static Xamarin.Forms.Device;
using ControllerSubModule.Analytics;
using QuadeMex.Views.Settings;

namespace QuadeMex
{
    public static class Bootstrapper
    {
        public static void Init(IApplication application, IContainerRegistry containerRegistry)
        {
            // The returned logger is the static MacsLogger.Logger, not an instance resolved from
            // the container, so it can be used before any service is registered.
            var logger = RegisterSelteZoLogger(containerRegistry);
            logger.LogInformation("Logger registered in DI");

            RegisterView(containerRegistry);
            logger.LogInformation("Views registered in DI");

            RegisterServices(containerRegistry, application);
            logger.LogInformation("Services registered in DI");

            // This sets a process-wide format on the scanner, so every scan view decodes only QR
            // codes.
            GoogleVisionBarCodeScanner.Methods.SetSupportBarcodeFormat(GoogleVisionBarCodeScanner.BarcodeFormats.QRCode);

            // This must run during Init, before anything that needs Bluetooth uses the BLE plugin.
            WorkaroundForiOSBleState();
            // The locator provider is set only once; if Init runs again, the provider from the
            // first call stays.
            if (!ServiceLocator.IsLocationProviderSet)
            {
                ServiceLocator.SetLocatorProvider(() => new UnityServiceLocator(containerRegistry.GetContainer()));
            }

            // Unlike the service locator above, this provider is replaced on every call.
            ContainerLocator.SetContainerExtension(() => new UnityContainerExtension(containerRegistry.GetContainer()));
        }

        /// <summary>
        /// Each page and popup is registered under its class name, except ColoredNavigationPage.
        /// The popup navigation service has to be registered for the popup types to be shown
        /// through navigation.
        /// </summary>
        private static void RegisterView(this IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterPopupNavigationService();
            containerRegistry.RegisterMacsNavigationService();

            // The key matches Constants.NavigationPage, so navigation paths built from that
            // constant resolve to ColoredNavigationPage.
            containerRegistry.RegisterForNavigation<ColoredNavigationPage>("NavigationPage");
            containerRegistry.RegisterForNavigation<ViKeysPage>();
            containerRegistry.RegisterForNavigation<SplashPage>();
            containerRegistry.RegisterForNavigation<SettingsPage>();
            containerRegistry.RegisterForNavigation<DeviceInfoPage>();
            containerRegistry.RegisterForNavigation<RootTabbedPage>();

            containerRegistry.RegisterForNavigation<AirKeysPage>();
            containerRegistry.RegisterForNavigation<AddAirKeyPage>();
            containerRegistry.RegisterForNavigation<AddAirKeyDetailsPage>();
            containerRegistry.RegisterForNavigation<AirKeyControlPage>();
            containerRegistry.RegisterForNavigation<AirReaderDetailsPage>();
            containerRegistry.RegisterForNavigation<BluetoothSettingsPage>();

            containerRegistry.RegisterForNavigation<SimpleAddEditPopup>();
            containerRegistry.RegisterForNavigation<InfoActionPopup>();
            containerRegistry.RegisterForNavigation<AboutPopup>();
            containerRegistry.RegisterForNavigation<AirReaderInitializePopup>();
            containerRegistry.RegisterForNavigation<AirReaderInitializeFinishPopup>();
            containerRegistry.RegisterForNavigation<AirKeyMultiReadersPage>();
        }

        /// <summary>
        /// RegisterSingleton shares one instance per container, while Register creates a new
        /// instance on each resolve. Encryption, audio, cache, AirKeysManager and ResourceContainer
        /// are therefore per-resolve.
        /// </summary>
        static void RegisterServices(this IContainerRegistry containerRegistry, IApplication app)
        {
            containerRegistry.RegisterSingleton<IStorageService, StorageService>();
            containerRegistry.RegisterSingleton<ISecureStorageService, SecureStorageService>();
            containerRegistry.RegisterSingleton<IAppSettingsService, AppSettingsService>();
            // The generic type comes from the static type of UserDialogs.Instance, so consumers
            // must ask for that type.
            containerRegistry.RegisterInstance(Acr.UserDialogs.UserDialogs.Instance);
            containerRegistry.Register<IEncryptionService, EncryptionService>();
            containerRegistry.RegisterInstance<IApplication>(app);

            containerRegistry.RegisterSingleton<ISeltezoSqlProvider, EfCoreSqLiteProvider>();
            containerRegistry.RegisterSingleton<ISeltezoDbContextFactory, SelteZoDbContextFactory>();
            containerRegistry.RegisterApi();

            containerRegistry.Register<ISimpleAudioService, SimpleAudioService>();
            containerRegistry.RegisterSingleton<IControllerTcpService, ControllerTcpService>();
            containerRegistry.RegisterSingleton<IHistoryRepo, HistoryRepo>();
            // MemoryCacheOptions itself implements IOptions<MemoryCacheOptions>, so a default
            // options object meets any consumer of that interface.
            containerRegistry.RegisterInstance<IOptions<MemoryCacheOptions>>(new MemoryCacheOptions());
            containerRegistry.Register<ICacheService, InMemoryCache>();

            // Air key
            containerRegistry.Register<IAirKeysManager, AirKeysManager>();

            // The configuration is built once at startup, and the single mapper it creates is
            // shared as a registered instance.
            var config = new MapperConfiguration(cfg =>
            {
                cfg.AddProfile(new QuadeMexProfile());
            });
            var mapper = config.CreateMapper();
            containerRegistry.RegisterInstance<IMapper>(mapper);
            containerRegistry.Register<IResourceContainer, ResourceContainer>();

            containerRegistry.RegisterSingleton<IBluetoothManager, BluetoothManager>();

            containerRegistry.RegisterAnalytics();
        }

        private static void RegisterApi(this IContainerRegistry containerRegistry)
        {
            // The HTTP client provider is a singleton, while the API services that use it are
            // created per resolve.
            containerRegistry.RegisterSingleton<IHttpClientProvider, HttpClientProvider>();

            containerRegistry.Register<XamBasePacket.Interfaces.Api.IExtendedApiService<ControllerSubModule.WebApi.ISeltezoApi>, SelteZoApiService>();
            containerRegistry.Register<IWebApiService, WebApiManager>();
        }

        private static ILogger RegisterSelteZoLogger(this IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterLogger();
            return MacsLogger.Logger;
        }

        private static void RegisterAnalytics(this IContainerRegistry container)
        {
            container.RegisterSingleton<IAppCenterAnalyticsService, AppCenterAnalyticsService>();
            container.RegisterSingleton<IFenrevelAnalyticsService, FenrevelAnalyticsService>();
        }

        private static void WorkaroundForiOSBleState()
        {
            // this is a workaround for iOS.
            // iOS is not allowed to call sensitive API during start up time (Between Bootstrapper Init to app appeared)
            // State holds CBManager sensitive states. Accessing this during app start up cause app crash.
            // Accessing this before running any BluetoothDevice requried API will fix this.
            if (RuntimePlatform == iOS)
            {
                // The value is discarded on purpose; only the read of State matters.
                var state = CrossBluetoothLE.Current.State;
            }
        }
    }
}
