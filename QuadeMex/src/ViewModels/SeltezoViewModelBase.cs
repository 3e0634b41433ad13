/*
 * Shared base for view models that keeps the navigation, logging, page-dialog and user-dialog
 * services handed to its constructor and builds common UI helpers on them. Derived view models run
 * async work through the logging wrappers and report failures with DisplayError or
 * DisplayErrorAsync, which pick a message and show the alert on the main thread. ShowLoader and
 * HideLoader switch the base busy handling and the loading overlay together.
 */
using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Microsoft.Extensions.Logging;
using Prism.Navigation;
using Prism.Services;
using QuadeMex.Exceptions;
using QuadeMex.Extensions;
using QuadeMex.Resources;
using Xamarin.Essentials;
using XamBasePacket.Bases;

namespace QuadeMex.ViewModels
{
    public abstract class SeltezoViewModelBase : ViewModelBase
    {
        public readonly ILogger Log;
        protected readonly INavigationService NavigationService;
        protected readonly IPageDialogService PageDialogService;
        protected readonly IUserDialogs UserDialogs;

        protected SeltezoViewModelBase(INavigationService navigationService, ILogger logger,
            IPageDialogService pageDialogService,
            IUserDialogs userDialogs)
        {
            NavigationService = navigationService;
            Log = logger;
            PageDialogService = pageDialogService;
            UserDialogs = userDialogs;
        }

        /// <summary>
        /// The title defaults through CallerMemberName to the calling member's name, and this view
        /// model is passed to the extension that does the wrapping; the generic overload below does
        /// the same for tasks with a result.
        /// </summary>
        protected virtual Task WrapTaskWithLoggingDefault(Func<Task> taskFunc, [System.Runtime.CompilerServices.CallerMemberName] string title = null)
        {
            return taskFunc.WrapTaskWithLoggingDefault(title, this);
        }

        protected virtual Task<T> WrapTaskWithLoggingDefault<T>(Func<Task<T>> taskFunc, [System.Runtime.CompilerServices.CallerMemberName] string title = null)
        {
            return taskFunc.WrapTaskWithLoggingDefault(title, this);
        }

        public virtual void DisplayError(string error)
        {
            // Forwards to the two-argument overload with no exception, so only the given text is
            // shown.
            DisplayError(null, error);
        }

        protected virtual ValueTask DisplayErrorAsync(string error)
        {
            return DisplayErrorAsync(null, error);
        }

        /// <summary>
        /// The message is chosen in the order errorMessage, then the exception's Message, then the
        /// generic unknown-error text, so a call with both null still shows an alert; passing
        /// displayError false lets callers skip the alert without branching.
        /// </summary>
        protected virtual async ValueTask DisplayErrorAsync(Exception ex, string errorMessage = null,
            bool displayError = true)
        {
            if (!displayError) return;
            // Alerts must run on the UI thread, so calls from a background thread are marshalled
            // with InvokeOnMainThreadAsync and still awaited.
            if (MainThread.IsMainThread)
            {
                await PageDialogService.DisplayAlertAsync(ErrorResource.Warning,
                    errorMessage ?? ex?.Message ?? ErrorResource.UnknownError, AppResource.Ok);
            }
            else
            {
                await MainThread.InvokeOnMainThreadAsync(() =>
                    PageDialogService.DisplayAlertAsync(ErrorResource.Warning,
                        errorMessage ?? ex?.Message ?? ErrorResource.UnknownError, AppResource.Ok));
            }
        }

        protected async Task WaitForIsBusy()
        {
            // Polls at most five times, 200 ms apart, so it gives up after about one second and
            // returns even if IsBusy is still true.
            for (var counter = 0; IsBusy && counter < 5; counter++) await Task.Delay(200);
        }

        public override void ShowLoader()
        {
            base.ShowLoader();
            // The overlay is shown after the base call and removed after it in HideLoader, so the
            // two calls are meant to be paired.
            UserDialogs.ShowLoading(AppResource.Loading);
        }

        public override void HideLoader()
        {
            base.HideLoader();
            UserDialogs.HideLoading();
        }
    }
}
