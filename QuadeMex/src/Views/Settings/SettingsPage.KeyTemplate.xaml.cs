/*
 * Builds the settings page and the row template for stored keys, whose swipe delete and rename
 * actions call commands on the page's view model.
 */
using System.Security.Cryptography.X509Certificates;
using QuadeMex.ViewModels.Settings;
using Xamarin.Forms;

namespace QuadeMex.Views.Settings
{
    using Interfaces;
    using Resources;

    using Rg.Plugins.Popup.Extensions;

    using QuadeMex.Controls;
    using QuadeMex.Views.Cells;

    public partial class SettingsPage : BasePage
    {
        public SettingsPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Template for a stored key; swipe actions run the page view model's delete and rename commands.
        /// </summary>
        private DataTemplate CreateKeyTemplate()
        {
            // The factory runs for each row it creates, so every KeyCell gets its own pair of
            // bindings.
            return new DataTemplate(() =>
            {
                var cell = new KeyCell();
                // Binding to the page (source: this) rather than the cell's own BindingContext
                // makes the command come from the page's view model, not from the row's item.
                cell.SetBinding(SwipeGridView.DeleteCommandProperty, new Binding("BindingContext.DeleteCommand", source: this));
                cell.SetBinding(SwipeGridView.RenameCommandProperty, new Binding("BindingContext.RenameCommand", source: this));
                return cell;
            });
        }
    }
}
