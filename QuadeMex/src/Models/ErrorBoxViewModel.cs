/*
 * Bindable message box state. ShowStatusBox sets the text, shows the box and hides it after a
 * delay unless a newer call or CloseCommand has taken over. Visibility changes go through the main
 * thread.
 */
using Prism.Commands;
using Prism.Mvvm;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuadeMex.Resources;
using Xamarin.Essentials;

namespace QuadeMex.Models
{
    public class ErrorBoxViewModel : BindableBase
    {
        private string _errorMessage = ErrorResource.AccessRightsViolation;
        private bool _isShown;
        private DelegateCommand _closeCommand;
        private Queue<(string text, TimeSpan duration)> _messagesQueue = new Queue<(string text, TimeSpan duration)>();
        private int _showId;

        public Exception Error { get; set; }

        public string ErrorMessage
        {
            get => _errorMessage;
            set => SetProperty(ref _errorMessage, value);
        }

        public bool IsShown
        {
            get => _isShown;
            set => SetProperty(ref _isShown, value);
        }

        public async Task ShowStatusBox(string error, TimeSpan? duration = null)
        {
            if (string.IsNullOrEmpty(error)) error = ErrorResource.AccessRightsViolation;
            duration ??= TimeSpan.FromMilliseconds(2000);
            // Each call gets a ticket, and only the latest ticket may hide the box. Example: call
            // A at 0 s and call B at 1 s, both lasting 2 s. A wakes at 2 s, sees its ticket is
            // stale and returns. B hides the box at 3 s.
            var showId = ++_showId;
            ErrorMessage = error;
            MainThread.BeginInvokeOnMainThread(() => IsShown = true);
            await Task.Delay((TimeSpan) duration);
            // A box the user has already closed is not touched again.
            if (!IsShown || showId != _showId) return;
            MainThread.BeginInvokeOnMainThread(() => IsShown = false);
        }

        public DelegateCommand CloseCommand => _closeCommand ??= new DelegateCommand(OnClose);

        private void OnClose()
        {
            IsShown = false;
        }
    }
}
