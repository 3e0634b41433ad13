// Replacement for Prism's page navigation service, written for this build: creates registered pages with their view models and moves between them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Prism.Behaviors;
using Prism.Common;
using Prism.Ioc;
using Prism.Mvvm;
using Xamarin.Forms;

namespace Prism.Navigation
{
    public class PageNavigationService : INavigationService, IPageAware
    {
        public const string NavigationServiceName = "PageNavigationService";

        public static readonly BindableProperty NavigationServiceProperty =
            BindableProperty.CreateAttached("NavigationService", typeof(INavigationService), typeof(PageNavigationService), null);

        [ThreadStatic] static INavigationService _creating;
        static int _popping;

        // The device's back button pops a navigation page without the service; as Prism does, the pages hear of it.
        static void OnSystemPopped(object sender, NavigationEventArgs e)
        {
            if (Volatile.Read(ref _popping) > 0) return;
            var p = new NavigationParameters();
            Each<INavigatedAware>(PageUtilities.Chain(e.Page), a => a.OnNavigatedFrom(p));
            Each<INavigatedAware>(PageUtilities.Chain(((NavigationPage)sender).CurrentPage), a => a.OnNavigatedTo(p));
            PageUtilities.DestroyPage(e.Page);
        }

        static async Task Popping(Func<Task> pop)
        {
            Interlocked.Increment(ref _popping);
            try { await pop(); }
            finally { Interlocked.Decrement(ref _popping); }
        }

        protected readonly IContainerProvider Container;
        protected readonly IApplicationProvider ApplicationProvider;
        protected readonly IPageBehaviorFactory PageBehaviorFactory;

        public PageNavigationService(IContainerProvider container, IApplicationProvider applicationProvider, IPageBehaviorFactory pageBehaviorFactory)
        {
            Container = container;
            ApplicationProvider = applicationProvider;
            PageBehaviorFactory = pageBehaviorFactory;
        }

        public Page Page { get; set; }

        public static INavigationService GetNavigationService(Page page)
        {
            if (page.GetValue(NavigationServiceProperty) is INavigationService existing) return existing;
            var nav = _creating ?? (INavigationService)ContainerLocator.Container.Resolve(typeof(INavigationService), NavigationServiceName);
            if (nav is IPageAware aware && aware.Page == null) aware.Page = page;
            page.SetValue(NavigationServiceProperty, nav);
            return nav;
        }

        public Task<INavigationResult> GoBackAsync(INavigationParameters parameters) => GoBackInternal(parameters, null, true);
        public Task<INavigationResult> GoBackAsync(INavigationParameters parameters, bool? useModalNavigation, bool animated) => GoBackInternal(parameters, useModalNavigation, animated);
        public Task<INavigationResult> GoBackToRootAsync(INavigationParameters parameters) => GoBackToRootInternal(parameters);
        public Task<INavigationResult> NavigateAsync(Uri uri, INavigationParameters parameters) => NavigateInternal(uri, parameters, null, true);
        public Task<INavigationResult> NavigateAsync(string name, INavigationParameters parameters) => NavigateInternal(name, parameters, null, true);
        public Task<INavigationResult> NavigateAsync(string name, INavigationParameters parameters, bool? useModalNavigation, bool animated) =>
            NavigateInternal(name, parameters, useModalNavigation, animated);

        protected virtual Task<INavigationResult> NavigateInternal(Uri uri, INavigationParameters parameters, bool? useModalNavigation, bool animated) =>
            Run(() => Navigate(uri.OriginalString, parameters, useModalNavigation, animated));

        protected virtual Task<INavigationResult> NavigateInternal(string name, INavigationParameters parameters, bool? useModalNavigation, bool animated) =>
            Run(() => Navigate(name, parameters, useModalNavigation, animated));

        protected virtual Task<INavigationResult> GoBackInternal(INavigationParameters parameters, bool? useModalNavigation, bool animated) =>
            Run(() => GoBack(parameters, useModalNavigation, animated));

        protected virtual Task<INavigationResult> GoBackToRootInternal(INavigationParameters parameters) => Run(() => GoBackToRoot(parameters));

        static async Task<INavigationResult> Run(Func<Task> action)
        {
            try { await action(); return new NavigationResult { Success = true }; }
            catch (Exception e) { return new NavigationResult { Success = false, Exception = e }; }
        }

        protected virtual bool IsPopup(Page page) => false;
        protected virtual Task PushPopupAsync(Page page, bool animated) => throw new NavigationException("Popup navigation is not available");
        protected virtual Task RemovePopupAsync(Page page, bool animated) => throw new NavigationException("Popup navigation is not available");
        protected virtual IReadOnlyList<Page> Popups => Array.Empty<Page>();

        Page MainPage => ApplicationProvider.MainPage;
        Page TopPage => Popups.LastOrDefault() ?? (MainPage == null ? null : MainPage.Navigation.ModalStack.LastOrDefault() ?? MainPage);
        Page CurrentPage => Page ?? PageUtilities.GetLeaf(TopPage);

        /// <summary>
        /// The modal choice and the animation flag come only from the method arguments here. Prism
        /// also honours a useModalNavigation navigation parameter. This stub passes that parameter
        /// on to the pages but never reads it.
        /// </summary>
        async Task Navigate(string path, INavigationParameters parameters, bool? useModal, bool animated)
        {
            path = path?.Trim() ?? throw new ArgumentNullException(nameof(path));
            // Everything up to and including "://" is dropped, and only a leading slash makes the
            // path absolute. A URI with a scheme and a host is therefore read as a relative path
            // whose first page name is the host. Prism treats any URI with a scheme as absolute
            // navigation and takes its segments from the path, leaving the host out.
            var scheme = path.IndexOf("://", StringComparison.Ordinal);
            if (scheme >= 0) path = path.Substring(scheme + 3);
            var absolute = path.StartsWith("/") || MainPage == null;
            var segments = new Queue<string>(path.Split('/', StringSplitOptions.RemoveEmptyEntries));
            if (segments.Count == 0) throw new NavigationException($"Nothing to navigate to in '{path}'");

            var leaving = absolute ? PageUtilities.GetLeaf(TopPage) : CurrentPage;
            if (leaving != null && !await CanNavigate(leaving, parameters))
                throw new NavigationException("Navigation was cancelled by the page being left");

            var created = new List<(Page Page, INavigationParameters Parameters)>();
            Page oldRoot = null;
            NavigationPage host = null;
            if (absolute)
            {
                if (leaving != null) Each<INavigatedAware>(PageUtilities.Chain(leaving), a => a.OnNavigatedFrom(Merge(null, parameters)));
                oldRoot = MainPage;
                var removed = Popups.Reverse().Concat(MainPage?.Navigation.ModalStack.Reverse() ?? Enumerable.Empty<Page>()).ToList();
                foreach (var p in Popups.Reverse().ToList()) await RemovePopupAsync(p, false);
                while (MainPage != null && MainPage.Navigation.ModalStack.Count > 0) await MainPage.Navigation.PopModalAsync(false);
                removed.ForEach(PageUtilities.DestroyPage);
            }
            else
            {
                while (segments.Count > 0 && segments.Peek() == "..")
                {
                    segments.Dequeue();
                    var (pop, gone) = PlanPop(leaving, useModal, false);
                    await Popping(pop);
                    PageUtilities.DestroyPage(gone);
                    leaving = PageUtilities.GetLeaf(TopPage);
                }
                if (segments.Count == 0) return;
                var anchor = IsPopup(leaving) ? PageUtilities.GetLeaf(MainPage.Navigation.ModalStack.LastOrDefault() ?? MainPage) : leaving;
                host = useModal == true ? null : PageUtilities.GetNavigationPage(anchor);
                Each<INavigatedAware>(PageUtilities.Chain(leaving), a => a.OnNavigatedFrom(Merge(null, parameters)));
            }

            Page root = null;
            while (segments.Count > 0)
            {
                var segment = segments.Dequeue();
                var q = segment.IndexOf('?');
                var name = q < 0 ? segment : segment.Substring(0, q);
                var segmentParameters = Merge(q < 0 ? null : segment.Substring(q + 1), parameters);
                var page = await CreatePage(name, segmentParameters, created);

                if (IsPopup(page)) await PushPopupAsync(page, animated);
                else if (host != null && useModal != true) await host.PushAsync(page, animated && segments.Count == 0);
                else if (absolute && root == null) ApplicationProvider.MainPage = root = page;
                else await MainPage.Navigation.PushModalAsync(page, animated && segments.Count == 0);

                if (page is NavigationPage nav) host = nav;
                else if (!(page is MultiPage<Page>) && host == null && !IsPopup(page) && page.Parent is NavigationPage parentNav) host = parentNav;
            }

            if (oldRoot != null && !ReferenceEquals(oldRoot, MainPage)) PageUtilities.DestroyPage(oldRoot);
            foreach (var (page, p) in created) PageUtilities.Invoke<INavigatedAware>(page, a => a.OnNavigatedTo(p));
        }

        async Task<Page> CreatePage(string name, INavigationParameters parameters, List<(Page, INavigationParameters)> created)
        {
            if (!NavigationRegistry.Pages.TryGetValue(name, out var type))
                throw new NavigationException($"No page is registered for navigation under the name '{name}'");

            var nav = (INavigationService)Container.Resolve(typeof(INavigationService), NavigationServiceName);
            var previous = _creating;
            _creating = nav;
            Page page;
            try
            {
                page = typeof(NavigationPage).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null
                    ? (Page)Activator.CreateInstance(type)
                    : (Page)Container.Resolve(typeof(object), name, (typeof(INavigationService), nav));
                page.SetValue(NavigationServiceProperty, nav);
                if (nav is IPageAware aware) aware.Page = page;
                if (ViewModelLocator.GetAutowireViewModel(page) == null) ViewModelLocator.SetAutowireViewModel(page, true);
            }
            finally { _creating = previous; }
            PageBehaviorFactory?.ApplyPageBehaviors(page);
            if (page is NavigationPage navigationPage) navigationPage.Popped += OnSystemPopped;
            created.Add((page, parameters));

            PageUtilities.Invoke<IInitialize>(page, i => i.Initialize(parameters));
            var inits = new List<Task>();
            PageUtilities.Invoke<IInitializeAsync>(page, i => inits.Add(i.InitializeAsync(parameters)));
            foreach (var t in inits) await t;

            // Only createTab is read here. Prism also reads selectedTab to choose which of a
            // tabbed page's children is shown first.
            if (page is TabbedPage tabbed)
                foreach (var tab in parameters.GetValues<string>("createTab").ToList())
                    tabbed.Children.Add(await CreatePage(tab, parameters, created));
            return page;
        }

        static INavigationParameters Merge(string query, INavigationParameters parameters)
        {
            var result = new NavigationParameters(query);
            if (parameters != null) foreach (var p in parameters) result.Add(p.Key, p.Value);
            return result;
        }

        static void Each<T>(IEnumerable<Page> pages, Action<T> action)
        {
            foreach (var page in pages.ToList()) PageUtilities.Invoke(page, action);
        }

        static async Task<bool> CanNavigate(Page page, INavigationParameters parameters)
        {
            var p = Merge(null, parameters);
            foreach (var item in PageUtilities.Chain(page).SelectMany(x => new object[] { x, x.BindingContext }).Where(x => x != null).Distinct())
            {
                if (item is IConfirmNavigation c && !c.CanNavigate(p)) return false;
                if (item is IConfirmNavigationAsync ca && !await ca.CanNavigateAsync(p)) return false;
            }
            return true;
        }

        (Func<Task> Pop, Page Removed) PlanPop(Page page, bool? useModal, bool animated)
        {
            if (IsPopup(page)) return (() => RemovePopupAsync(page, animated), page);
            var nav = PageUtilities.GetNavigationPage(page);
            if (useModal != true && nav != null && nav.Navigation.NavigationStack.Count > 1)
                return (() => nav.PopAsync(animated), nav.CurrentPage);
            var root = PageUtilities.GetRoot(page);
            var modal = MainPage?.Navigation.ModalStack;
            if (modal != null && modal.Count > 0 && (modal.Contains(root) || useModal == true))
                return (() => MainPage.Navigation.PopModalAsync(animated), modal.Contains(root) ? root : modal.Last());
            throw new NavigationException("There is no page to go back to");
        }

        async Task GoBack(INavigationParameters parameters, bool? useModal, bool animated)
        {
            var page = CurrentPage ?? throw new NavigationException("There is no page to go back from");
            var (pop, removed) = PlanPop(page, useModal, animated);
            if (!await CanNavigate(page, parameters)) throw new NavigationException("Navigation was cancelled by the page being left");
            var p = Merge(null, parameters);
            Each<INavigatedAware>(PageUtilities.Chain(removed), a => a.OnNavigatedFrom(p));
            await Popping(pop);
            Each<INavigatedAware>(PageUtilities.Chain(TopPage), a => a.OnNavigatedTo(p));
            PageUtilities.DestroyPage(removed);
        }

        async Task GoBackToRoot(INavigationParameters parameters)
        {
            var nav = PageUtilities.GetNavigationPage(CurrentPage);
            if (nav == null || nav.Navigation.NavigationStack.Count < 2) throw new NavigationException("There is no root page to go back to");
            if (!await CanNavigate(nav.CurrentPage, parameters)) throw new NavigationException("Navigation was cancelled by the page being left");
            var removed = nav.Navigation.NavigationStack.Skip(1).Reverse().ToList();
            var p = Merge(null, parameters);
            Each<INavigatedAware>(PageUtilities.Chain(nav.CurrentPage), a => a.OnNavigatedFrom(p));
            await Popping(() => nav.PopToRootAsync(false));
            Each<INavigatedAware>(PageUtilities.Chain(nav.CurrentPage), a => a.OnNavigatedTo(p));
            removed.ForEach(PageUtilities.DestroyPage);
        }
    }
}

namespace Prism.Plugin.Popups
{
    using Prism.Navigation;
    using Rg.Plugins.Popup.Contracts;
    using Rg.Plugins.Popup.Pages;

    public class PopupPageNavigationService : PageNavigationService
    {
        protected readonly IPopupNavigation PopupNavigation;

        public PopupPageNavigationService(IPopupNavigation popupNavigation, IContainerProvider container,
            IApplicationProvider applicationProvider, IPageBehaviorFactory pageBehaviorFactory)
            : base(container, applicationProvider, pageBehaviorFactory)
        {
            PopupNavigation = popupNavigation;
        }

        protected override bool IsPopup(Page page) => page is PopupPage;
        protected override Task PushPopupAsync(Page page, bool animated) => PopupNavigation.PushAsync((PopupPage)page, animated);
        protected override Task RemovePopupAsync(Page page, bool animated) => PopupNavigation.RemovePageAsync((PopupPage)page, animated);
        protected override IReadOnlyList<Page> Popups => PopupNavigation.PopupStack;
    }

    public static class PopupRegistrationExtensions
    {
        public static IContainerRegistry RegisterPopupNavigationService(this IContainerRegistry registry)
        {
            registry.RegisterInstance(typeof(IPopupNavigation), Rg.Plugins.Popup.Services.PopupNavigation.Instance);
            registry.RegisterScoped(typeof(INavigationService), typeof(PopupPageNavigationService));
            return registry.Register(typeof(INavigationService), typeof(PopupPageNavigationService), PageNavigationService.NavigationServiceName);
        }
    }
}
