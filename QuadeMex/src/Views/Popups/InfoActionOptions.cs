/*
 * Settable options holding two button captions, formatted body and frame text, and an arbitrary
 * value, with no logic of their own.
 */
using Xamarin.Forms;

namespace QuadeMex.Views.Popups
{
    public class InfoActionOptions
    {
        public string ActionButtonText { get; set; }
        public string CancelButtonText { get; set; }
        public FormattedString FormattedText { get; set; }
        public FormattedString FrameText { get; set; }
        public object Value { get; set; }
    }
}
