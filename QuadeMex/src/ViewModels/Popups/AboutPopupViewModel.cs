/*
 * Shows an about popup whose title, body and footer are formatted strings passed in through
 * navigation parameters. The view binds to the three properties, and nothing here changes them
 * after initialization.
 */
using Prism.Navigation;
using QuadeMex.Helpers;
using Xamarin.Forms;

namespace QuadeMex.ViewModels.Popups
{
    public class AboutPopupViewModel : XamBasePacket.Bases.ViewModelBase
    {
        private FormattedString _formattedTitle;
        public FormattedString FormattedTitle
        {
            get => _formattedTitle;
            set => SetProperty(ref _formattedTitle, value);
        }

        private FormattedString _formattedBody;
        public FormattedString FormattedBody
        {
            get => _formattedBody;
            set => SetProperty(ref _formattedBody, value);
        }

        private FormattedString _formattedFooter;
        public FormattedString FormattedFooter
        {
            get => _formattedFooter;
            set => SetProperty(ref _formattedFooter, value);
        }

        public override void Initialize(INavigationParameters parameters)
        {
            // TryGetValue writes straight into the backing field and bypasses SetProperty. Change
            // notification therefore has to be raised by hand, and only for keys that were
            // present.
            if (parameters.TryGetValue("FormattedTitle", out _formattedTitle))
            {
                RaisePropertyChanged(nameof(FormattedTitle));
            }
            if (parameters.TryGetValue("FormattedBody", out _formattedBody))
            {
                RaisePropertyChanged(nameof(FormattedBody));
            }
            if (parameters.TryGetValue("FormattedFooter", out _formattedFooter))
            {
                RaisePropertyChanged(nameof(FormattedFooter));
            }

            base.Initialize(parameters);
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            // Passes the outgoing parameters through the IgnoreOnNavigating helper before the base
            // handler runs.
            parameters.IgnoreOnNavigating();
            base.OnNavigatedFrom(parameters);
        }
    }
}
