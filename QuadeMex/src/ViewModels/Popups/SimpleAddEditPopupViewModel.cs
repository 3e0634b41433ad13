/*
 * Popup with a single text entry for adding or editing a value. Initialize fills the title,
 * formatted title, entry text and placeholder from a SimpleAddEditOptions parameter. Submit
 * refuses empty text, optionally runs the caller's asynchronous TaskCallback to validate or save,
 * and closes while returning the entry text with the options' Value. Cancel closes without
 * returning the text.
 */
using Prism.Commands;
using Prism.Navigation;
using QuadeMex.Helpers;
using QuadeMex.Views.Popups;
using Xamarin.Forms;
using Response = XamBasePacket.Bases.Response;

namespace QuadeMex.ViewModels.Popups
{
    public class SimpleAddEditPopupViewModel : XamBasePacket.Bases.ViewModelBase
    {
        private readonly INavigationService _navigationService;

        private SimpleAddEditOptions _options;

        private string _title;

        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        private FormattedString _formattedTitle;

        public FormattedString FormattedTitle
        {
            get => _formattedTitle;
            set => SetProperty(ref _formattedTitle, value);
        }


        private string _entryText;

        public string EntryText
        {
            get => _entryText;
            set => SetProperty(ref _entryText, value);
        }

        private string _entryPlaceholder;

        public string EntryPlaceholder
        {
            get => _entryPlaceholder;
            set => SetProperty(ref _entryPlaceholder, value);
        }

        public SimpleAddEditPopupViewModel(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }



        private DelegateCommand _submitCommand;

        public DelegateCommand SubmitCommand => _submitCommand ??=
            new DelegateCommand(OnSubmit, () => !IsBusy).ObservesProperty(() => IsBusy);

        /// <summary>
        /// async void because the command is built from a plain Action.
        /// </summary>
        private async void OnSubmit()
        {
            // Empty text keeps the popup open and sets ErrorText to the options' required message,
            // or to null when no options or message exist.
            if (string.IsNullOrEmpty(EntryText))
            {
                ErrorText = _options?.RequiredValidationMessage;
                return;
            }

            if (_options.TaskCallback != null)
            {
                try
                {
                    // IsBusy disables both commands while the callback runs, so a second submit or
                    // a cancel cannot start in the meantime.
                    IsBusy = true;
                    Response res = await _options.TaskCallback(EntryText);
                    // On success the popup closes with the entered text. On failure it stays open
                    // and shows the callback's ErrorMessage so the user can correct the entry.
                    if (res.IsSuccess)
                    {
                        await _navigationService.GoBackAsync(PopupKeys.SimpleAddEditParameters(EntryText, _options.Value)
                            .IgnoreOnNavigating());
                    }
                    else
                    {
                        ErrorText = res.ErrorMessage;
                    }
                }
                finally
                {
                    // Cleared in finally so a callback that throws does not leave both buttons
                    // disabled.
                    IsBusy = false;
                }
            }
            else
            {
                // Without a callback, any non-empty text is accepted at once.
                await _navigationService.GoBackAsync(PopupKeys.SimpleAddEditParameters(EntryText, _options.Value)
                    .IgnoreOnNavigating());
            }
        }


        private DelegateCommand _cancelCommand;

        public DelegateCommand CancelCommand => _cancelCommand ??=
            new DelegateCommand(OnCancel, () => !IsBusy).ObservesProperty(() => IsBusy);

        private async void OnCancel()
        {
            // Cancel returns no entry text, only the IgnoreOnNavigating parameters.
            await _navigationService.GoBackAsync(PopupKeys.IgnoreOnNavigating());
        }

        public override void Initialize(INavigationParameters parameters)
        {
            // Without the options parameter the fields keep their defaults.
            if (parameters.TryGetValue("SimpleAddEditOptions", out _options))
            {
                Title = _options.Title;
                FormattedTitle = _options.FormattedTitle;
                EntryText = _options.EntryText;
                EntryPlaceholder = _options.EntryPlaceholder;
            }
            base.Initialize(parameters);
        }
    }
}
