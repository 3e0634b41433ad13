/*
 * Builds the device page in code: a back row, then a data list whose header shows the status, an
 * editable name and the issue and validity dates.
 */
using Prism.Behaviors;
using Prism.Mvvm;
using Prism.Navigation.Xaml;
using System;
using QuadeMex.Controls;
using QuadeMex.Converters;
using QuadeMex.Effects;
using QuadeMex.Models;
using QuadeMex.Resources;
using QuadeMex.Views.DataTemplateSelectors;
using XamBasePacket.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuadeMex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeviceInfoPage : BasePage
    {
        /// <summary>
        /// The templates are created before the selector that picks among them, and that selector
        /// then becomes the list's item template.
        /// </summary>
        private void InitializeComponent()
        {
            ViewModelLocator.SetAutowireViewModel(this, true);
            SetBinding(TitleProperty, new Binding("Name"));
            NavigationPage.SetHasNavigationBar(this, false);

            var frameStyle = new Style(typeof(Frame));
            frameStyle.Setters.Add(new Setter { Property = Frame.HasShadowProperty, Value = false });
            frameStyle.Setters.Add(new Setter { Property = Frame.CornerRadiusProperty, Value = 0f });
            Resources.Add(frameStyle);

            var scheduleCellStyle = new Style(typeof(ContentView));
            scheduleCellStyle.Setters.Add(new Setter { Property = GradientBackground.OnProperty, Value = true });
            scheduleCellStyle.Setters.Add(new Setter { Property = GradientBackground.FromColorProperty, Value = new Xamarin.Forms.Internals.DynamicResource("ScheduleBackgroundColorStart") });
            scheduleCellStyle.Setters.Add(new Setter { Property = GradientBackground.ToColorProperty, Value = new Xamarin.Forms.Internals.DynamicResource("ScheduleBackgroundColorEnd") });
            scheduleCellStyle.Setters.Add(new Setter { Property = GradientBackground.GradientOrientationProperty, Value = GradientBackground.Orientation.LeftRight });
            scheduleCellStyle.Setters.Add(new Setter { Property = GradientBackground.CornerRadiusProperty, Value = 23 });
            scheduleCellStyle.Setters.Add(new Setter { Property = GradientBackground.BorderTypeProperty, Value = GradientBackground.BorderType.None });
            scheduleCellStyle.Setters.Add(new Setter { Property = GradientBackground.BorderWidthProperty, Value = 1d });
            scheduleCellStyle.Setters.Add(new Setter { Property = GradientBackground.BorderColorProperty, Value = new Xamarin.Forms.Internals.DynamicResource("DeleteFrameBackgroundColor") });
            scheduleCellStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(5) });
            Resources.Add("ScheduleCellStyle", scheduleCellStyle);

            Resources.Add("DayToShortTextConverter", new WeekDayToTextConverter());

            var titleTemplate = new DataTemplate(LoadTitleTemplate);
            Resources.Add("TitleTemplate", titleTemplate);
            var historyTemplate = new DataTemplate(LoadHistoryTemplate);
            Resources.Add("HistoryTemplate", historyTemplate);
            var scheduleTemplate = new DataTemplate(LoadScheduleTemplate);
            Resources.Add("ScheduleTemplate", scheduleTemplate);

            var deviceDataTemplateSelector = new DeviceInfoDataSelector
            {
                TitleDataTemplate = titleTemplate,
                HistoryDataTemplate = historyTemplate,
                ScheduleDataTemplate = scheduleTemplate
            };
            Resources.Add("DeviceDataTemplateSelector", deviceDataTemplateSelector);

            var rootGrid = new Grid { RowSpacing = 0 };
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(15) });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            rootGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(15) });
            rootGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(12) });
            rootGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            rootGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            rootGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(15) });

            var backButton = new ImageButton();
            Grid.SetColumn(backButton, 1);
            Grid.SetRow(backButton, 1);
            backButton.Style = (Style)Application.Current.Resources["BackArrowStyle"];
            backButton.Command = new GoBackExtension { SourceElement = backButton };
            rootGrid.Children.Add(backButton);

            var backLabel = new Label();
            Grid.SetColumn(backLabel, 2);
            Grid.SetRow(backLabel, 1);
            backLabel.Style = (Style)Application.Current.Resources["SecondaryPageBackTextStyle"];
            backLabel.SetBinding(Label.TextProperty, new Binding("CurrentDevice.Name"));
            backLabel.GestureRecognizers.Add(new TapGestureRecognizer { Command = new GoBackExtension { SourceElement = backLabel } });
            rootGrid.Children.Add(backLabel);

            var dataView = new CollectionView();
            dataView.SetBinding(ItemsView.ItemsSourceProperty, new Binding("Data"));
            dataView.ItemTemplate = deviceDataTemplateSelector;
            dataView.Margin = new Thickness(10, 10, 10, 0);
            dataView.BackgroundColor = Color.Transparent;
            dataView.SelectionMode = SelectionMode.None;
            Grid.SetColumn(dataView, 0);
            Grid.SetColumnSpan(dataView, 5);
            Grid.SetRow(dataView, 2);

            var headerGrid = new Grid();
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.85, GridUnitType.Star) });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            headerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var statusButton = new InfoControllerButton();
            Grid.SetRow(statusButton, 0);
            Grid.SetColumn(statusButton, 0);
            statusButton.IsEnabled = false;
            statusButton.SetBinding(ControllerButton.StatusProperty, new Binding("CurrentDevice.Status"));
            statusButton.SetValue(SKCircleButton.ShadowSpacingProperty, Device.RuntimePlatform == Device.Android ? 40f : 10f);
            headerGrid.Children.Add(statusButton);

            var infoLayout = new FlexLayout();
            Grid.SetRow(infoLayout, 0);
            infoLayout.Direction = FlexDirection.Column;
            infoLayout.JustifyContent = FlexJustify.Center;
            Grid.SetColumn(infoLayout, 1);

            var nameGrid = new Grid();
            nameGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            nameGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var line = new BoxView();
            line.Style = (Style)Application.Current.Resources["IosLine"];
            Grid.SetColumn(line, 0);
            Grid.SetRow(line, 0);
            nameGrid.Children.Add(line);

            var nameEntry = new Entry();
            nameEntry.SetBinding(Entry.TextProperty, new Binding("Name"));
            nameEntry.SetDynamicResource(Entry.TextColorProperty, "PrimaryTextColor");
            nameEntry.FontSize = Device.GetNamedSize(NamedSize.Title, typeof(Entry));
            nameEntry.FontFamily = (string)Application.Current.Resources["BoldFont"];
            nameEntry.VerticalOptions = LayoutOptions.End;
            Grid.SetColumn(nameEntry, 0);
            Grid.SetRow(nameEntry, 0);
            nameEntry.SetValue(EntryOptions.OnProperty, true);
            nameEntry.SetValue(EntryOptions.RemoveUnderLineProperty, false);
            var unfocusedBehavior = new EventToCommandBehavior
            {
                EventName = "Unfocused",
                EventArgsParameterPath = "IsFocused"
            };
            unfocusedBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("NameFocusCommand"));
            nameEntry.Behaviors.Add(unfocusedBehavior);
            nameGrid.Children.Add(nameEntry);
            infoLayout.Children.Add(nameGrid);

            var datesLabel = new Label();
            datesLabel.VerticalTextAlignment = TextAlignment.Center;
            datesLabel.FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
            datesLabel.LineHeight = 1.4;

            var dates = new FormattedString();
            dates.Spans.Add(new Span { Text = AppResource.Date_of_issued });
            dates.Spans.Add(new Span { Text = " " });
            var issuedSpan = new Span();
            issuedSpan.SetBinding(Span.TextProperty, new Binding("CurrentDevice.IssuedDate", BindingMode.OneWay, stringFormat: "{0:dd.MM.yyyy}"));
            issuedSpan.FontFamily = (string)Application.Current.Resources["BoldFont"];
            dates.Spans.Add(issuedSpan);
            dates.Spans.Add(new Span { Text = Environment.NewLine });
            dates.Spans.Add(new Span { Text = AppResource.Valid_date });
            dates.Spans.Add(new Span { Text = " " });
            var validSpan = new Span();
            validSpan.SetBinding(Span.TextProperty, new Binding("CurrentDevice.ValidDate", BindingMode.OneWay, stringFormat: "{0:dd.MM.yyyy}")
            {
                TargetNullValue = AppResource.Infinite,
                FallbackValue = AppResource.Infinite
            });
            validSpan.FontFamily = (string)Application.Current.Resources["BoldFont"];
            dates.Spans.Add(validSpan);
            datesLabel.FormattedText = dates;
            infoLayout.Children.Add(datesLabel);

            headerGrid.Children.Add(infoLayout);
            dataView.Header = headerGrid;
            rootGrid.Children.Add(dataView);

            Content = rootGrid;
        }
    }
}
