/*
 * Builds the AirKey control page in code: a scrolling grid holding back and delete buttons, a name
 * entry, a reader list, three copyable identifier values and a history list. Controls bind to
 * view-model paths such as Key.Name and History. Place positions each control and adds it to Root.
 * StaticResource looks up styles.
 */
using System.Windows.Input;
using Prism.Navigation.Xaml;
using QuadeMex.Controls;
using QuadeMex.Enums;
using QuadeMex.Helpers;
using QuadeMex.Models.AirKeys;
using QuadeMex.Resources;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Internals;

namespace QuadeMex.Views.AirKeys
{
    public partial class AirKeyControlPage : BasePage
    {
        /// <summary>
        /// Resources is set first so the later HistoryTemplate lookup finds it, and Root must exist
        /// before any Place call. Binding InputTransparent to IsBusy makes the grid ignore touches
        /// while busy.
        /// </summary>
        private void InitializeComponent()
        {
            Resources = new ResourceDictionary
            {
                { "HistoryTemplate", new DataTemplate(CreateHistoryItemView) }
            };
            NavigationPage.SetHasNavigationBar(this, false);

            var scrollView = new ScrollView();

            Root = new Grid { RowSpacing = 0 };
            Root.SetBinding(InputTransparentProperty, "IsBusy");
            Root.RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter()
                .ConvertFromInvariantString("15,Auto,10,Auto,15,Auto,Auto,15,Auto,Auto,5,Auto,10,Auto,Auto,10,Auto,Auto,10,Auto,Auto,10, 45, Auto, 15");
            Root.ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter()
                .ConvertFromInvariantString("10,12,*,Auto,10");

            var backButton = new ImageButton { Style = (Style)StaticResource("BackArrowStyle") };
            backButton.Command = CreateGoBackCommand(backButton, ImageButton.CommandProperty);
            Place(backButton, 1, 1);

            var deleteButton = new ImageButton { Style = (Style)StaticResource("DeleteButtonStyle") };
            deleteButton.SetBinding(ImageButton.CommandProperty, "DeleteCommand");
            Place(deleteButton, 1, 3);

            var titleLabel = new Label { Style = (Style)StaticResource("SecondaryPageBackTextStyle") };
            titleLabel.SetBinding(Label.TextProperty, "Key.Name");
            var titleTap = new TapGestureRecognizer();
            titleTap.Command = CreateGoBackCommand(titleTap, TapGestureRecognizer.CommandProperty);
            titleLabel.GestureRecognizers.Add(titleTap);
            Place(titleLabel, 1, 2);

            var nameLabel = new Label
            {
                Text = AppResource.AirKeyName,
                Style = (Style)StaticResource("LabelForStyle")
            };
            Place(nameLabel, 5, 1, 3);

            var nameEntry = new SeltezoEntry();
            nameEntry.SetBinding(SeltezoEntry.TextProperty, "Key.Name");
            nameEntry.SetValue(SeltezoEntry.PlaceholderTextProperty, AppResource.AirKeyPlaceholder);
            nameEntry.SetBinding(SeltezoEntry.FocusOutCommandProperty, "SaveNameCommand");
            Place(nameEntry, 6, 1, 3);

            var readersLabel = new Label
            {
                Style = (Style)StaticResource("SectionTitleStyle"),
                Text = AppResource.Readers,
                Margin = new Thickness(10, 0, 0, 0)
            };
            Place(readersLabel, 8, 1, 2);

            var addReaderButton = new SKCircleButton();
            addReaderButton.SetValue(SKCircleButton.IconProperty, (ImageSource)ImageNameHelper.Plus);
            addReaderButton.Style = (Style)StaticResource("CircleButtonStyle");
            addReaderButton.SetBinding(SKCircleButton.CommandProperty, "AddReaderCommand");
            Place(addReaderButton, 8, 3);

            var readersLayout = new StackLayout();
            readersLayout.SetBinding(BindableLayout.ItemsSourceProperty, "Key.Readers");
            BindableLayout.SetEmptyViewTemplate(readersLayout, new DataTemplate(CreateReadersEmptyView));
            BindableLayout.SetItemTemplate(readersLayout, new DataTemplate(CreateReaderItemView));
            Place(readersLayout, 9, 1, 3);

            var activationNoteLabel = new Label
            {
                Text = AppResource.ReaderActivationNote,
                Margin = new Thickness(10, 0),
                HorizontalTextAlignment = TextAlignment.Center
            };
            Place(activationNoteLabel, 11, 1, 3);

            var serialLabel = new Label
            {
                Text = AppResource.Serial,
                Style = (Style)StaticResource("LabelForStyle")
            };
            Place(serialLabel, 13, 1, 3);
            AddCopyValueView(14, "Key.Serial", WiegandType.Serial);

            var wiegand26Label = new Label
            {
                Text = AppResource.Wiegand26Title,
                Style = (Style)StaticResource("LabelForStyle")
            };
            Place(wiegand26Label, 16, 1, 3);
            AddCopyValueView(17, "Key.Wiegand26", WiegandType.Wiegand26);

            var wiegand34Label = new Label
            {
                Text = AppResource.Wiegand34Title,
                Style = (Style)StaticResource("LabelForStyle")
            };
            Place(wiegand34Label, 19, 1, 3);
            AddCopyValueView(20, "Key.Wiegand34", WiegandType.Wiegand34);

            var lastUsedLabel = new Label
            {
                Text = AppResource.Last_used,
                Style = (Style)StaticResource("SectionTitleStyle")
            };
            Place(lastUsedLabel, 22, 1, 3);

            var historyLayout = new StackLayout();
            historyLayout.SetBinding(BindableLayout.ItemsSourceProperty, "History");
            BindableLayout.SetItemTemplate(historyLayout, (DataTemplate)StaticResource("HistoryTemplate"));
            BindableLayout.SetEmptyView(historyLayout, new Label
            {
                Text = AppResource.NoData,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center
            });
            Place(historyLayout, 23, 1, 3);

            scrollView.Content = Root;
            Content = scrollView;
        }

        private void AddCopyValueView(int row, string valuePath, WiegandType wiegandType)
        {
            var valueLabel = new Label { Style = (Style)StaticResource("ValueToDisplay") };
            valueLabel.SetBinding(Label.TextProperty, new Binding(valuePath));

            var copyButton = new ImageButton
            {
                Style = (Style)StaticResource("CopyButtonStyle"),
                CommandParameter = wiegandType
            };
            // One command serves all three copy buttons because the CommandParameter carries the
            // WiegandType.
            copyButton.SetBinding(ImageButton.CommandProperty, "CopyToClipboardCommand");
            Grid.SetColumn(copyButton, 1);

            var valueGrid = new Grid { Style = (Style)StaticResource("GeneralViewBoxStyle") };
            valueGrid.ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter()
                .ConvertFromInvariantString("*,20");
            valueGrid.Children.Add(valueLabel);
            valueGrid.Children.Add(copyButton);

            var shadowView = new ShadowView { Style = (Style)StaticResource("ContentShadowViewStyle") };
            shadowView.SetValue(ShadowView.ContainerContentProperty, valueGrid);
            Place(shadowView, row, 1, 3);
        }

        private void Place(View view, int row, int column, int columnSpan = 1)
        {
            Grid.SetRow(view, row);
            Grid.SetColumn(view, column);
            // A span of 1 is the grid default, so only wider spans are set.
            if (columnSpan > 1)
                Grid.SetColumnSpan(view, columnSpan);
            Root.Children.Add(view);
        }

        private object StaticResource(string key)
        {
            // Page resources take precedence over application resources with the same key.
            if (Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }

        private ICommand CreateGoBackCommand(BindableObject target, BindableProperty property)
        {
            var serviceProvider = new XamlServiceProvider();
            // The provider supplies the target, its property and this page as a XAML parser would,
            // so GoBackExtension works outside XAML.
            serviceProvider.Add(typeof(IProvideValueTarget), new SimpleValueTargetProvider(new object[] { target, this }, property, null));
            return ((IMarkupExtension<ICommand>)new GoBackExtension()).ProvideValue(serviceProvider);
        }
    }
}
