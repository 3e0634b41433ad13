/*
 * Builds the page layout in code: header buttons, name labels, a control-point carousel with
 * pull-to-refresh, an empty-state add button, a key list and a fading error box, all bound by name
 * to the view model.
 */
using FFImageLoading.Forms;
using QuadeMex.Behaviors;
using QuadeMex.Controls;
using QuadeMex.Helpers;
using QuadeMex.ViewModels;
using XamBasePacket.Effects;
using Xamarin.Forms;

namespace QuadeMex.Views
{
    public partial class ViKeysPage : BasePage
    {
        public ViKeysPage()
        {
            InitializeComponent();
            // Prism then sets the view model as binding context, which the bindings built in
            // InitializeComponent need.
            this.SetValue(Prism.Mvvm.ViewModelLocator.AutowireViewModelProperty, true);

            Title = "SelteZo";
            NavigationPage.SetHasNavigationBar(this, false);
        }

        private static T GetAppResource<T>(string key)
        {
            return (T)Application.Current.Resources[key];
        }

        private void InitializeComponent()
        {
            @this = this;

            IconImageSource = new FontImageSource
            {
                FontFamily = "FASolid",
                Glyph = "\uF084"
            };

            var errorBoxTextStyle = new Style(typeof(Label));
            errorBoxTextStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = GetAppResource<string>("BlackFont") });
            errorBoxTextStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Small, typeof(Label)) });
            errorBoxTextStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            errorBoxTextStyle.Setters.Add(new Setter { Property = Label.MaxLinesProperty, Value = 3 });
            errorBoxTextStyle.Setters.Add(new Setter { Property = Label.LineBreakModeProperty, Value = LineBreakMode.TailTruncation });

            var prevNextStyle = new Style(typeof(Label));
            prevNextStyle.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Start });
            prevNextStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            prevNextStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Small, typeof(Label)) });
            prevNextStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = new Xamarin.Forms.Internals.DynamicResource("SecondaryTextColor") });
            prevNextStyle.Setters.Add(new Setter { Property = Label.MaxLinesProperty, Value = 1 });
            prevNextStyle.Setters.Add(new Setter { Property = Label.LineBreakModeProperty, Value = LineBreakMode.TailTruncation });

            var devicesTemplate = new DataTemplate(LoadDevicesTemplate);

            Resources = new ResourceDictionary
            {
                { "ItemSourceToWidthConverter", new QuadeMex.Converters.ItemSourceToWidthConverter() },
                { "InverseBooleanConverter", new XamBasePacket.Converters.InverseBooleanConverter() },
                { "ErrorBoxTextStyle", errorBoxTextStyle },
                { "PrevNextStyle", prevNextStyle },
                { "DevicesTemplateV2", devicesTemplate }
            };

            var rootGrid = new Grid();
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(10) });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(10) });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(5) });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(100) });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(2.5) });
            rootGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(15) });
            rootGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            rootGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.4, GridUnitType.Star) });
            rootGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            rootGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(15) });

            // Header
            var headerLabel = new Label
            {
                Text = "Demo Key Store",
                Style = GetAppResource<Style>("PageBackTextStyle")
            };
            Grid.SetRow(headerLabel, 1);
            Grid.SetColumn(headerLabel, 1);
            Grid.SetColumnSpan(headerLabel, 2);
            rootGrid.Children.Add(headerLabel);

            var headerButtons = new StackLayout
            {
                Style = GetAppResource<Style>("HeaderContainer")
            };
            Grid.SetColumn(headerButtons, 2);
            Grid.SetColumnSpan(headerButtons, 3);
            Grid.SetRow(headerButtons, 1);

            var addButton = new SKCircleButton();
            addButton.SetValue(SKCircleButton.IconProperty, (ImageSource)ImageNameHelper.Plus);
            addButton.Style = GetAppResource<Style>("CircleButtonStyle");
            addButton.SetBinding(SKCircleButton.CommandProperty, "ChooseFileCommand");
            headerButtons.Children.Add(addButton);

            var refreshButton = new SKCircleButton();
            refreshButton.SetValue(SKCircleButton.IconProperty, (ImageSource)ImageNameHelper.Refresh);
            refreshButton.Style = GetAppResource<Style>("CircleButtonStyle");
            refreshButton.SetBinding(SKCircleButton.CommandProperty, "RefreshCommand");
            refreshButton.IsVisible = Device.RuntimePlatform == Device.iOS;
            headerButtons.Children.Add(refreshButton);

            var settingsButton = new SKCircleButton();
            settingsButton.SetValue(SKCircleButton.IconProperty, (ImageSource)ImageNameHelper.Settings);
            settingsButton.Style = GetAppResource<Style>("CircleButtonStyle");
            settingsButton.SetBinding(SKCircleButton.CommandProperty, "SettingsCommand");
            headerButtons.Children.Add(settingsButton);

            rootGrid.Children.Add(headerButtons);

            // Previous / current / next names
            var previousLabel = new Label
            {
                Style = prevNextStyle
            };
            Grid.SetRow(previousLabel, 3);
            Grid.SetColumn(previousLabel, 1);
            previousLabel.SetBinding(Label.TextProperty, "PreviousName");
            rootGrid.Children.Add(previousLabel);

            var currentLabel = new Label();
            Grid.SetRow(currentLabel, 3);
            Grid.SetColumn(currentLabel, 2);
            currentLabel.SetDynamicResource(Label.TextColorProperty, "PrimaryTextColor");
            currentLabel.FontSize = Device.GetNamedSize(NamedSize.Title, typeof(Label));
            currentLabel.FontFamily = GetAppResource<string>("BoldFont");
            currentLabel.VerticalTextAlignment = TextAlignment.Center;
            currentLabel.HorizontalTextAlignment = TextAlignment.Center;
            currentLabel.LineBreakMode = LineBreakMode.TailTruncation;
            currentLabel.MaxLines = 1;
            currentLabel.SetBinding(Label.TextProperty, "CurrentName");
            rootGrid.Children.Add(currentLabel);

            var nextLabel = new Label
            {
                Style = prevNextStyle,
                HorizontalTextAlignment = TextAlignment.End
            };
            Grid.SetRow(nextLabel, 3);
            Grid.SetColumn(nextLabel, 3);
            nextLabel.SetBinding(Label.TextProperty, "NextName");
            rootGrid.Children.Add(nextLabel);

            // Control points
            indicatorView = new IndicatorView();
            indicatorView.SetDynamicResource(IndicatorView.IndicatorColorProperty, "PrimaryTextColorTransparent");
            indicatorView.SetDynamicResource(IndicatorView.SelectedIndicatorColorProperty, "PrimaryTextColor");
            indicatorView.VerticalOptions = LayoutOptions.End;
            indicatorView.Margin = new Thickness(0, 0, 0, 20);
            Grid.SetRow(indicatorView, 4);
            Grid.SetColumn(indicatorView, 1);
            Grid.SetColumnSpan(indicatorView, 3);
            rootGrid.Children.Add(indicatorView);

            var refreshView = new RefreshView();
            refreshView.SetBinding(RefreshView.CommandProperty, "RefreshCommand");
            refreshView.SetBinding(RefreshView.IsRefreshingProperty, "IsPullLoading");
            Grid.SetRow(refreshView, 4);
            Grid.SetColumn(refreshView, 0);
            Grid.SetColumnSpan(refreshView, 5);

            var carousel = new PanCardView.CarouselView();
            carousel.SetBinding(PanCardView.CardsView.SelectedIndexProperty, "Position");
            carousel.SetBinding(PanCardView.CardsView.ItemsSourceProperty, "ControlPointsData");
            carousel.ItemTemplate = devicesTemplate;
            carousel.IndicatorView = indicatorView;
            carousel.SetBinding(VisualElement.IsVisibleProperty, new Binding("ControlPointsData", converter: GetAppResource<IValueConverter>("NullToBoolConverter")));
            carousel.SetValue(PanCardView.CardsView.IsAutoNavigatingAnimationEnabledProperty, false);
            carousel.SetValue(PanCardView.CardsView.IsCyclicalProperty, false);

            var scrollView = new ScrollView
            {
                Content = carousel
            };
            refreshView.Content = scrollView;
            rootGrid.Children.Add(refreshView);

            // Empty state
            var importLabel = new Label
            {
                Text = QuadeMex.Resources.AppResource.Import_SelteZo,
                HorizontalTextAlignment = TextAlignment.Center
            };
            importLabel.FontSize = Device.GetNamedSize(NamedSize.Title, typeof(Label));
            importLabel.FontFamily = GetAppResource<string>("BlackFont");
            importLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("ControlPointsData", converter: GetAppResource<IValueConverter>("NullToBoolConverterTrue")));
            Grid.SetRow(importLabel, 3);
            Grid.SetColumn(importLabel, 1);
            Grid.SetColumnSpan(importLabel, 3);
            rootGrid.Children.Add(importLabel);

            var emptyGrid = new Grid();
            emptyGrid.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsBusy", converter: (IValueConverter)Resources["InverseBooleanConverter"]));
            emptyGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("ControlPointsData", converter: GetAppResource<IValueConverter>("NullToBoolConverterTrue")));
            Grid.SetRow(emptyGrid, 4);
            Grid.SetRowSpan(emptyGrid, 2);
            Grid.SetColumn(emptyGrid, 0);
            Grid.SetColumnSpan(emptyGrid, 5);
            emptyGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(.1, GridUnitType.Star) });
            emptyGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            emptyGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(.1, GridUnitType.Star) });
            emptyGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(.05, GridUnitType.Star) });
            emptyGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            emptyGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(.05, GridUnitType.Star) });

            var addControllerButton = new AddControllerButton();
            addControllerButton.SetValue(SKCircleButton.IconProperty, (ImageSource)ImageNameHelper.Plus);
            addControllerButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("ControlPointsData", converter: GetAppResource<IValueConverter>("NullToBoolConverterTrue")));
            addControllerButton.SetValue(SKCircleButton.IconSizeProperty, 70d);
            addControllerButton.SetBinding(SKCircleButton.CommandProperty, "ChooseFileCommand");
            Grid.SetRow(addControllerButton, 1);
            Grid.SetColumn(addControllerButton, 1);
            emptyGrid.Children.Add(addControllerButton);

            rootGrid.Children.Add(emptyGrid);

            // Keys
            bottomMenu = new CollectionView();
            Grid.SetRow(bottomMenu, 6);
            Grid.SetColumn(bottomMenu, 1);
            Grid.SetColumnSpan(bottomMenu, 3);
            bottomMenu.SetBinding(ItemsView.ItemsSourceProperty, "Keys");
            bottomMenu.ItemsLayout = new GridItemsLayout(ItemsLayoutOrientation.Horizontal)
            {
                Span = 1,
                HorizontalItemSpacing = 7.5,
                SnapPointsAlignment = SnapPointsAlignment.Start,
                SnapPointsType = SnapPointsType.MandatorySingle
            };
            bottomMenu.ItemTemplate = new DataTemplate(LoadKeyTemplate);
            rootGrid.Children.Add(bottomMenu);

            // Error box
            var errorShadow = new ShadowView
            {
                Style = GetAppResource<Style>("ContentShadowViewStyle")
            };
            Grid.SetRow(errorShadow, 1);
            Grid.SetRowSpan(errorShadow, 4);
            Grid.SetColumn(errorShadow, 0);
            Grid.SetColumnSpan(errorShadow, 5);
            errorShadow.VerticalOptions = LayoutOptions.Start;
            errorShadow.SetValue(ShadowView.ShadowSpacingProperty, 35f);
            errorShadow.Margin = new Thickness(20, 0);

            var fadeBehavior = new FadeBehavior();
            fadeBehavior.SetValue(FadeBehavior.ShouldIsVisibleChangeProperty, true);
            fadeBehavior.SetBinding(FadeBehavior.IsShownProperty, "ErrorModel.IsShown");
            errorShadow.Behaviors.Add(fadeBehavior);

            var errorGrid = new Grid
            {
                Padding = new Thickness(0, 5, 10, 5),
                Margin = new Thickness(7, 0, 0, 7),
                RowSpacing = 0,
                Style = GetAppResource<Style>("CustomButtonStyle")
            };
            errorGrid.SetValue(GradientBackground.GradientOrientationProperty, GradientBackground.Orientation.Horizontal);
            errorGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(.3, GridUnitType.Star) });
            errorGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            errorGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var warningImage = new CachedImage
            {
                Source = "ic_warning",
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                TranslationY = 3
            };
            Grid.SetColumn(warningImage, 0);
            errorGrid.Children.Add(warningImage);

            var errorLabel = new Label();
            errorLabel.SetBinding(Label.TextProperty, "ErrorModel.ErrorMessage");
            errorLabel.Style = errorBoxTextStyle;
            Grid.SetColumn(errorLabel, 1);
            errorGrid.Children.Add(errorLabel);

            var closeButton = new ImageButton
            {
                Source = "ic_close_small",
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = 35,
                WidthRequest = 35,
                Padding = new Thickness(10),
                BackgroundColor = Color.Transparent
            };
            Grid.SetColumn(closeButton, 2);
            closeButton.SetBinding(ImageButton.CommandProperty, "ErrorModel.CloseCommand");
            errorGrid.Children.Add(closeButton);

            errorShadow.SetValue(ShadowView.ContainerContentProperty, errorGrid);
            rootGrid.Children.Add(errorShadow);

            Content = rootGrid;
        }
    }
}
