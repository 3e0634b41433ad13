/*
 * Builds the key control page's view tree in code and ties each control to the binding context by
 * property path, so no control here holds data or handles events itself. Actions go through view
 * model commands, and the three copy buttons share one command, told apart only by their
 * parameter. A grid lays a busy spinner over the stacked content.
 */
using QuadeMex.Enums;
using QuadeMex.ViewModels.AirKeys;
using Xamarin.Forms;

namespace QuadeMex.Views.AirKeys
{
    public partial class AirKeyControlPage : BasePage
    {
        private void BuildLayout()
        {
            var busyIndicator = new ActivityIndicator();
            // The spinner runs while the bound IsBusy value is true; nothing else here shows or
            // hides it.
            busyIndicator.SetBinding(ActivityIndicator.IsRunningProperty, nameof(AirKeyControlPageViewModel.IsBusy));

            var deleteItem = new ToolbarItem();
            deleteItem.SetBinding(MenuItem.CommandProperty, nameof(AirKeyControlPageViewModel.DeleteCommand));
            ToolbarItems.Add(deleteItem);

            var nameLabel = new Label();
            // Dotted string paths reach into the Key object, so unlike nameof a renamed property
            // there fails silently at runtime rather than at compile time.
            nameLabel.SetBinding(Label.TextProperty, "Key.Name");

            var nameEntry = new Entry();
            // The entry binds the same path as the label above, so both show one value; saving is
            // a separate command.
            nameEntry.SetBinding(Entry.TextProperty, "Key.Name");

            var saveNameButton = new Button();
            saveNameButton.SetBinding(Button.CommandProperty, nameof(AirKeyControlPageViewModel.SaveNameCommand));

            var addReaderButton = new Button();
            addReaderButton.SetBinding(Button.CommandProperty, nameof(AirKeyControlPageViewModel.AddReaderCommand));

            var readersView = new CollectionView();
            readersView.SetBinding(ItemsView.ItemsSourceProperty, "Key.Readers");

            var serialLabel = new Label();
            serialLabel.SetBinding(Label.TextProperty, "Key.Serial");
            var copySerialButton = new Button();
            copySerialButton.SetBinding(Button.CommandProperty, nameof(AirKeyControlPageViewModel.CopyToClipboardCommand));
            // Each copy button passes a different WiegandType to the shared command, and that
            // parameter is all that distinguishes the three buttons.
            copySerialButton.CommandParameter = WiegandType.Serial;

            var wiegand26Label = new Label();
            wiegand26Label.SetBinding(Label.TextProperty, "Key.Wiegand26");
            var copyWiegand26Button = new Button();
            copyWiegand26Button.SetBinding(Button.CommandProperty, nameof(AirKeyControlPageViewModel.CopyToClipboardCommand));
            copyWiegand26Button.CommandParameter = WiegandType.Wiegand26;

            var wiegand34Label = new Label();
            wiegand34Label.SetBinding(Label.TextProperty, "Key.Wiegand34");
            var copyWiegand34Button = new Button();
            copyWiegand34Button.SetBinding(Button.CommandProperty, nameof(AirKeyControlPageViewModel.CopyToClipboardCommand));
            copyWiegand34Button.CommandParameter = WiegandType.Wiegand34;

            var historyView = new CollectionView();
            // History is read from the view model itself, while readers come from under Key.
            historyView.SetBinding(ItemsView.ItemsSourceProperty, nameof(AirKeyControlPageViewModel.History));

            var content = new StackLayout
            {
                Children =
                {
                    nameLabel,
                    nameEntry,
                    saveNameButton,
                    addReaderButton,
                    readersView,
                    serialLabel,
                    copySerialButton,
                    wiegand26Label,
                    copyWiegand26Button,
                    wiegand34Label,
                    copyWiegand34Button,
                    historyView
                }
            };

            var root = new Grid();
            root.Children.Add(content);
            // Added after the content in the same grid cell, so the spinner draws above it.
            root.Children.Add(busyIndicator);

            Content = root;
        }
    }
}
