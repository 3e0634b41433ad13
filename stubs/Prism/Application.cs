// Replacement for Prism's application base, written for this build: builds the Unity container, registers core services and starts navigation.
using System.Linq;
using Prism.AppModel;
using Prism.Behaviors;
using Prism.Common;
using Prism.Events;
using Prism.Ioc;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;

[assembly: XmlnsDefinition("http://prismlibrary.com", "Prism.Navigation.Xaml")]
[assembly: XmlnsDefinition("http://prismlibrary.com", "Prism.Mvvm")]
[assembly: XmlnsDefinition("http://prismlibrary.com", "Prism.Behaviors")]

namespace Prism
{
    public interface IPlatformInitializer { void RegisterTypes(IContainerRegistry containerRegistry); }

    public abstract class PrismApplicationBase : Application
    {
        protected PrismApplicationBase(IPlatformInitializer platformInitializer = null)
        {
            ContainerLocator.SetContainerExtension(CreateContainerExtension);
            var container = ContainerLocator.Current;
            ViewModelLocationProvider.SetDefaultViewModelFactory((view, type) => view is Page page
                ? container.Resolve(type, (typeof(INavigationService), PageNavigationService.GetNavigationService(page)))
                : container.Resolve(type));
            RegisterRequiredTypes(container);
            platformInitializer?.RegisterTypes(container);
            RegisterTypes(container);
            NavigationService = (INavigationService)container.Resolve(typeof(INavigationService), PageNavigationService.NavigationServiceName);
            OnInitialized();
        }

        public IContainerProvider Container => ContainerLocator.Container;
        protected INavigationService NavigationService { get; set; }

        protected abstract IContainerExtension CreateContainerExtension();
        protected abstract void RegisterTypes(IContainerRegistry containerRegistry);
        protected abstract void OnInitialized();

        /// <summary>
        /// This registers fewer services than Prism's application base, which also registers others
        /// such as its dialog and module services; resolving one of those here fails unless the app
        /// registers it.
        /// </summary>
        protected virtual void RegisterRequiredTypes(IContainerRegistry r)
        {
            r.RegisterInstance(typeof(IContainerExtension), r);
            r.RegisterInstance(typeof(IContainerProvider), r);
            r.RegisterSingleton(typeof(IApplicationProvider), typeof(ApplicationProvider));
            r.RegisterSingleton(typeof(IEventAggregator), typeof(EventAggregator));
            r.RegisterSingleton(typeof(IPageDialogService), typeof(PageDialogService));
            r.RegisterSingleton(typeof(IPageBehaviorFactory), typeof(PageBehaviorFactory));
            r.RegisterInstance(typeof(Rg.Plugins.Popup.Contracts.IPopupNavigation), Rg.Plugins.Popup.Services.PopupNavigation.Instance);
            r.Register(typeof(INavigationService), typeof(PageNavigationService));
            r.Register(typeof(INavigationService), typeof(PageNavigationService), PageNavigationService.NavigationServiceName);
        }

        protected override void OnSleep() => Lifecycle(a => a.OnSleep());
        protected override void OnResume() => Lifecycle(a => a.OnResume());

        void Lifecycle(System.Action<IApplicationLifecycleAware> action)
        {
            foreach (var page in PageUtilities.Chain(PageUtilities.GetTopPage(MainPage)).ToList()) PageUtilities.Invoke(page, action);
        }
    }
}

namespace Prism.Unity
{
    public abstract class PrismApplication : PrismApplicationBase
    {
        protected PrismApplication(IPlatformInitializer initializer = null) : base(initializer) { }
        protected override IContainerExtension CreateContainerExtension() => new UnityContainerExtension();
    }
}
