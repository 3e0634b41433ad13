// Replacement for the popup page plugin, written for this build: a popup page type and a popup stack kept in memory for headless hosts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    // The back button closes a popup unless the popup's own handler says otherwise.
    public class PopupPage : ContentPage { protected override bool OnBackButtonPressed() => false; }
}

namespace Rg.Plugins.Popup.Contracts
{
    public interface IPopupNavigation
    {
        IReadOnlyList<PopupPage> PopupStack { get; }
        Task PushAsync(PopupPage page, bool animate = true);
        Task PopAsync(bool animate = true);
        Task PopAllAsync(bool animate = true);
        Task RemovePageAsync(PopupPage page, bool animate = true);
    }
}

namespace Rg.Plugins.Popup.Services
{
    public static class PopupNavigation
    {
        static IPopupNavigation _instance;
        public static IPopupNavigation Instance => _instance ??= new PopupNavigationImpl();
        public static void SetInstance(IPopupNavigation instance) => _instance = instance;
    }

    public class PopupNavigationImpl : IPopupNavigation
    {
        readonly List<PopupPage> _stack = new List<PopupPage>();
        public IReadOnlyList<PopupPage> PopupStack => _stack.ToList();

        /// <summary>
        /// Unlike the plugin, which shows the popup through the platform and can animate it, this
        /// stub only adds the page to an in-memory list and raises Appearing. It finishes at once
        /// and ignores animate.
        /// </summary>
        public Task PushAsync(PopupPage page, bool animate = true)
        {
            if (_stack.Contains(page)) throw new InvalidOperationException("The popup is already shown");
            page.Parent = Application.Current;
            _stack.Add(page);
            page.SendAppearing();
            return Task.CompletedTask;
        }

        public Task PopAsync(bool animate = true) =>
            _stack.Count == 0 ? throw new IndexOutOfRangeException("No popup to pop") : RemovePageAsync(_stack[_stack.Count - 1], animate);

        public async Task PopAllAsync(bool animate = true)
        {
            foreach (var p in _stack.AsEnumerable().Reverse().ToList()) await RemovePageAsync(p, animate);
        }

        /// <summary>
        /// Removal here is also immediate, and animate is ignored.
        /// </summary>
        public Task RemovePageAsync(PopupPage page, bool animate = true)
        {
            if (!_stack.Remove(page)) throw new InvalidOperationException("The popup is not in the popup stack");
            page.SendDisappearing();
            page.Parent = null;
            return Task.CompletedTask;
        }
    }
}

namespace Rg.Plugins.Popup
{
    public static class Popup
    {
        public static bool IsInitialized { get; private set; }
        public static object Context { get; private set; }

        public static void Init(object context) { Context = context; IsInitialized = true; }

        public static bool SendBackPressed(Action backPressedHandler = null)
        {
            var top = PopupNavigation.Instance.PopupStack.LastOrDefault();
            if (top == null) { backPressedHandler?.Invoke(); return false; }
            if (!top.SendBackButtonPressed()) PopupNavigation.Instance.RemovePageAsync(top);
            return true;
        }
    }
}

namespace Rg.Plugins.Popup.Extensions
{
    public static class NavigationExtensions
    {
        public static Task PushPopupAsync(this INavigation navigation, PopupPage page, bool animate = true) => PopupNavigation.Instance.PushAsync(page, animate);
        public static Task PopPopupAsync(this INavigation navigation, bool animate = true) => PopupNavigation.Instance.PopAsync(animate);
        public static Task PopAllPopupAsync(this INavigation navigation, bool animate = true) => PopupNavigation.Instance.PopAllAsync(animate);
        public static Task RemovePopupPageAsync(this INavigation navigation, PopupPage page, bool animate = true) => PopupNavigation.Instance.RemovePageAsync(page, animate);
    }
}
