/*
 * Builds the page's view tree in code and binds its controls to view-model commands and data. A
 * null ControlPointsData swaps the carousel for an empty-state prompt, and the error frame
 * overlays all four grid rows.
 */
using System;
using QuadeMex.Models;
using QuadeMex.ViewModels;
using Xamarin.Forms;

namespace QuadeMex.Views
{
    public partial class ViKeysPage : BasePage
    {
        private BasePage @this;
        private IndicatorView indicatorView;
        private CollectionView bottomMenu;

        public ViKeysPage()
        {
            InitializeComponent();
            
        }

        private void InitializeComponent()
        {
            @this = this;

            var chooseFileButton = new Button();
            chooseFileButton.SetBinding(Button.CommandProperty, nameof(ViKeysPageViewModel.ChooseFileCommand));

            var refreshButton = new Button();
            refreshButton.SetBinding(Button.CommandProperty, nameof(ViKeysPageViewModel.RefreshCommand));

            var settingsButton = new Button();
            settingsButton.SetBinding(Button.CommandProperty, nameof(ViKeysPageViewModel.SettingsCommand));

            var toolbar = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = { chooseFileButton, refreshButton, settingsButton }
            };

            var previousLabel = new Label { HorizontalOptions = LayoutOptions.StartAndExpand };
            previousLabel.SetBinding(Label.TextProperty, nameof(ViKeysPageViewModel.PreviousName));

            var currentLabel = new Label { HorizontalOptions = LayoutOptions.CenterAndExpand };
            currentLabel.SetBinding(Label.TextProperty, nameof(ViKeysPageViewModel.CurrentName));

            var nextLabel = new Label { HorizontalOptions = LayoutOptions.EndAndExpand };
            nextLabel.SetBinding(Label.TextProperty, nameof(ViKeysPageViewModel.NextName));

            var names = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = { previousLabel, currentLabel, nextLabel }
            };

            var header = new StackLayout
            {
                Children = { toolbar, names }
            };

            indicatorView = new IndicatorView { HorizontalOptions = LayoutOptions.Center };

            var carousel = new CarouselView { IndicatorView = indicatorView, ItemTemplate = CreateControlPointTemplate() };
            carousel.SetBinding(CarouselView.PositionProperty, nameof(ViKeysPageViewModel.Position), BindingMode.TwoWay);
            carousel.SetBinding(ItemsView.ItemsSourceProperty, nameof(ViKeysPageViewModel.ControlPointsData));

            indicatorView.SetBinding(IndicatorView.ItemsSourceProperty, nameof(ViKeysPageViewModel.ControlPointsData));

            var refreshView = new RefreshView { Content = carousel };
            refreshView.SetBinding(RefreshView.CommandProperty, nameof(ViKeysPageViewModel.RefreshCommand));
            refreshView.SetBinding(RefreshView.IsRefreshingProperty, nameof(ViKeysPageViewModel.IsPullLoading), BindingMode.TwoWay);
            refreshView.Triggers.Add(CreateNoDataTrigger(typeof(RefreshView), false));

            var busyIndicator = new ActivityIndicator
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            busyIndicator.SetBinding(ActivityIndicator.IsRunningProperty, nameof(ViKeysPageViewModel.IsBusy));

            indicatorView.Triggers.Add(CreateNoDataTrigger(typeof(IndicatorView), false));

            var emptyChooseFileButton = new Button();
            emptyChooseFileButton.SetBinding(Button.CommandProperty, nameof(ViKeysPageViewModel.ChooseFileCommand));

            var emptyState = new StackLayout
            {
                IsVisible = false,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Children = { emptyChooseFileButton }
            };
            emptyState.Triggers.Add(CreateNoDataTrigger(typeof(StackLayout), true));

            var content = new Grid();
            content.Children.Add(refreshView);
            content.Children.Add(emptyState);
            content.Children.Add(busyIndicator);

            bottomMenu = new CollectionView
            {
                ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Horizontal),
                SelectionMode = SelectionMode.None
            };
            bottomMenu.SetBinding(ItemsView.ItemsSourceProperty, nameof(ViKeysPageViewModel.Keys));

            var errorMessage = new Label();
            errorMessage.SetBinding(Label.TextProperty, "ErrorModel.ErrorMessage");

            var closeErrorButton = new Button();
            closeErrorButton.SetBinding(Button.CommandProperty, "ErrorModel.CloseCommand");

            var errorBox = new Frame
            {
                VerticalOptions = LayoutOptions.Center,
                Content = new StackLayout
                {
                    Children = { errorMessage, closeErrorButton }
                }
            };
            errorBox.SetBinding(VisualElement.IsVisibleProperty, "ErrorModel.IsShown", BindingMode.TwoWay);

            var root = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };
            root.Children.Add(header, 0, 0);
            root.Children.Add(content, 0, 1);
            root.Children.Add(indicatorView, 0, 2);
            root.Children.Add(bottomMenu, 0, 3);
            root.Children.Add(errorBox, 0, 0);
            Grid.SetRowSpan(errorBox, 4);

            Content = root;
        }

        /// <summary>
        /// Sets IsVisible to isVisible only while ControlPointsData is null, so an empty but
        /// non-null list leaves each target's default visibility.
        /// </summary>
        private static DataTrigger CreateNoDataTrigger(Type targetType, bool isVisible)
        {
            return new DataTrigger(targetType)
            {
                Binding = new Binding(nameof(ViKeysPageViewModel.ControlPointsData)),
                Value = null,
                Setters =
                {
                    new Setter { Property = VisualElement.IsVisibleProperty, Value = isVisible }
                }
            };
        }
    }
}
