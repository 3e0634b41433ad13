// Replacement for Prism's page dialog service, written for this build: shows alerts and action sheets on the current page.
using System.Linq;
using System.Threading.Tasks;
using Prism.Common;
using Xamarin.Forms;

namespace Prism.Services
{
    /// <summary>
    /// Only these three members are declared here. Prism's interface also has overloads that take a
    /// FlowDirection.
    /// </summary>
    public interface IPageDialogService
    {
        Task DisplayAlertAsync(string title, string message, string cancelButton);
        Task<bool> DisplayAlertAsync(string title, string message, string acceptButton, string cancelButton);
        Task<string> DisplayActionSheetAsync(string title, string cancelButton, string destroyButton, params string[] otherButtons);
    }

    public class PageDialogService : IPageDialogService
    {
        readonly IApplicationProvider _app;
        public PageDialogService(IApplicationProvider applicationProvider) { _app = applicationProvider; }

        Page Current => PageUtilities.GetCurrentPage(_app.MainPage) ?? _app.MainPage;

        public Task DisplayAlertAsync(string title, string message, string cancelButton) => Current.DisplayAlert(title, message, cancelButton);
        public Task<bool> DisplayAlertAsync(string title, string message, string acceptButton, string cancelButton) => Current.DisplayAlert(title, message, acceptButton, cancelButton);
        public Task<string> DisplayActionSheetAsync(string title, string cancelButton, string destroyButton, params string[] otherButtons) =>
            Current.DisplayActionSheet(title, cancelButton, destroyButton, otherButtons);
    }
}
