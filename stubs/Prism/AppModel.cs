// Replacement for Prism's application-model contracts and helpers, written for this build.
using System.Collections.Generic;
using System.Linq;
using Prism.Navigation;
using Xamarin.Forms;

namespace Prism.AppModel
{
    public interface IApplicationLifecycleAware { void OnResume(); void OnSleep(); }
    public interface IPageLifecycleAware { void OnAppearing(); void OnDisappearing(); }
}

namespace Prism.Common
{
    public interface IApplicationProvider { Page MainPage { get; set; } }

    public class ApplicationProvider : IApplicationProvider
    {
        public Page MainPage { get => Application.Current?.MainPage; set => Application.Current.MainPage = value; }
    }

    public interface IPageAware { Page Page { get; set; } }

    public static class PageUtilities
    {
        public static IEnumerable<Page> Chain(Page page)
        {
            while (page != null)
            {
                yield return page;
                page = page is NavigationPage n ? n.CurrentPage : page is TabbedPage t ? t.CurrentPage : page is FlyoutPage f ? f.Detail : null;
            }
        }

        public static Page GetLeaf(Page page) => Chain(page).LastOrDefault();

        public static Page GetTopPage(Page mainPage) =>
            Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.LastOrDefault() ??
            (mainPage == null ? null : mainPage.Navigation.ModalStack.LastOrDefault() ?? mainPage);

        public static Page GetCurrentPage(Page mainPage) => GetLeaf(GetTopPage(mainPage));

        public static NavigationPage GetNavigationPage(Page page)
        {
            for (Element e = page; e is Page; e = e.Parent)
                if (e is NavigationPage n) return n;
            return null;
        }

        public static Page GetRoot(Page page)
        {
            while (page?.Parent is Page p) page = p;
            return page;
        }

        public static void Invoke<T>(object item, System.Action<T> action)
        {
            if (item is T t) action(t);
            if (item is BindableObject b && b.BindingContext is T vm && !ReferenceEquals(vm, item)) action(vm);
        }

        static readonly BindableProperty DestroyedProperty = BindableProperty.CreateAttached("Destroyed", typeof(bool), typeof(PageUtilities), false);

        public static void DestroyPage(Page page)
        {
            if (page == null || (bool)page.GetValue(DestroyedProperty)) return;
            page.SetValue(DestroyedProperty, true);
            if (page is NavigationPage n) foreach (var p in n.Navigation.NavigationStack.Reverse()) DestroyPage(p);
            if (page is MultiPage<Page> m) foreach (var p in m.Children.ToList()) DestroyPage(p);
            if (page is FlyoutPage f) { DestroyPage(f.Detail); DestroyPage(f.Flyout); }
            Invoke<IDestructible>(page, d => d.Destroy());
        }
    }
}

namespace Prism.Behaviors
{
    using Prism.Common;

    public interface IPageBehaviorFactory { void ApplyPageBehaviors(Page page); }

    public class PageBehaviorFactory : IPageBehaviorFactory
    {
        /// <summary>
        /// This only hooks a NavigationPage's Popped event so that each popped page is destroyed,
        /// and other pages get nothing; Prism's factory adds page behaviors, such as its
        /// lifecycle-aware ones, to every page it is given.
        /// </summary>
        public virtual void ApplyPageBehaviors(Page page)
        {
            if (page is NavigationPage nav)
            {
                nav.Popped -= OnPopped;
                nav.Popped += OnPopped;
            }
        }

        static void OnPopped(object sender, NavigationEventArgs e) => PageUtilities.DestroyPage(e.Page);
    }
}
