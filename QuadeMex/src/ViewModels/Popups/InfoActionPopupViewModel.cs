/*
 * Confirmation popup with an action button and a cancel button. Initialize copies the texts from
 * an InfoActionOptions parameter and keeps the default Ok and Cancel captions when the options
 * leave them empty. Each button closes the popup and returns a flag for which button was pressed,
 * together with the options' Value, so the caller can tell which request was answered.
 */
using Prism.Commands;
using Prism.Navigation;
using QuadeMex.Helpers;
using QuadeMex.Resources;
using QuadeMex.Views.Popups;
using Xamarin.Forms;

namespace QuadeMex.ViewModels.Popups
{
    public class InfoActionPopupViewModel : XamBasePacket.Bases.ViewModelBase
    {
        private InfoActionOptions _options;
        private readonly INavigationService _navigationService;

        private FormattedString _frameText;

        public FormattedString FrameText
        {
            get => _frameText;
            set => SetProperty(ref _frameText, value);
        }

        private FormattedString _formattedText;

        public FormattedString FormattedText
        {
            get => _formattedText;
            set => SetProperty(ref _formattedText, value);
        }

        /// <summary>
        /// Default caption; Initialize replaces it only with a non-empty text.
        /// </summary>
        private string _cancelText = AppResource.Cancel;

        public string CancelText
        {
            get => _cancelText;
            set => SetProperty(ref _cancelText, value);
        }

        private string _actionText = AppResource.Ok;

        public string ActionText
        {
            get => _actionText;
            set => SetProperty(ref _actionText, value);
        }

        public InfoActionPopupViewModel(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }


        private DelegateCommand _actionCommand;

        /// <summary>
        /// Disabled while IsBusy is true; ObservesProperty refreshes the enabled state whenever
        /// IsBusy changes.
        /// </summary>
        public DelegateCommand ActionCommand => _actionCommand ??= new DelegateCommand(OnAction, () => !IsBusy)
            .ObservesProperty(() => IsBusy);

        private void OnAction()
        {
            // true marks the action button. The navigation task is not awaited, so the command
            // returns at once.
            _navigationService.GoBackAsync(PopupKeys.InfoPopupParameters(true, _options.Value).IgnoreOnNavigating());
        }


        private DelegateCommand _cancelCommand;

        public DelegateCommand CancelCommand => _cancelCommand ??= new DelegateCommand(OnCancel, () => !IsBusy)
            .ObservesProperty(() => IsBusy);

        private void OnCancel()
        {
            // Returns the same result shape as OnAction but with false, so callers read both
            // buttons from one set of parameters.
            _navigationService.GoBackAsync(PopupKeys.InfoPopupParameters(false, _options.Value).IgnoreOnNavigating());
        }

        public override void Initialize(INavigationParameters parameters)
        {
            // Without the options parameter the popup keeps empty texts and the default captions.
            if (parameters.TryGetValue("InfoActionOptions", out _options))
            {
                FormattedText = _options.FormattedText;
                FrameText = _options.FrameText;
                if (!string.IsNullOrEmpty(_options.ActionButtonText))
                    ActionText = _options.ActionButtonText;
                if (!string.IsNullOrEmpty(_options.CancelButtonText))
                    CancelText = _options.CancelButtonText;
            }

            base.Initialize(parameters);
        }
    }
}
