/*
 * Builds in code the item template for one control point on ViKeysPage. Each item is a 3×3 star
 * grid: a status button fills the centre cell, an info button sits in its top-left corner, a
 * loading spinner in its top-right corner, and a fading error banner overlaps the bottom. Styles
 * and the converter are looked up by key through FindResource, which checks the page's resources
 * before the application's. Item-level bindings (IsBusy, Status, ErrorModel) resolve against the
 * item. The two device commands bind to the page's own BindingContext through source: this, and
 * each passes the item as its parameter.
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
        /// <summary>
        /// A page-level entry shadows an application-level one with the same key. When neither
        /// dictionary has the key, this returns null, so the casts at the call sites yield a null
        /// converter or style rather than throwing.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }

        private DataTemplate CreateControlPointTemplate()
        {
            // The factory runs for every item created, so each element, behavior, binding and
            // resource lookup below is new per item.
            return new DataTemplate(() =>
            {
                var root = new Grid();
                // Disables the whole cell while the item's IsBusy is true; for example, IsBusy =
                // true becomes IsEnabled = false through the inverse converter.
                root.SetBinding(IsEnabledProperty, new Binding("IsBusy", converter: (IValueConverter)FindResource("InverseBooleanConverter")));
                // Star weights 0.1 : 1 : 0.1 give the middle column 1/1.2 ≈ 83% of the width and
                // each side about 8.3%. The rows (0.05 : 1 : 0.05) give the middle row 1/1.1 ≈ 91%
                // of the height.
                root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.1, GridUnitType.Star) });
                root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.1, GridUnitType.Star) });
                root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.05, GridUnitType.Star) });
                root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.05, GridUnitType.Star) });

                var controllerButton = new ControllerButton();
                Grid.SetColumn(controllerButton, 1);
                Grid.SetRow(controllerButton, 1);
                controllerButton.SetValue(SKCircleButton.IconSizeProperty, 75d);
                controllerButton.SetBinding(ControllerButton.StatusProperty, new Binding("Status"));
                // With source: this, the path is resolved on the page rather than the item, so the
                // command comes from the page's view model. CommandParameter "." hands it the item
                // itself.
                controllerButton.SetBinding(SKCircleButton.CommandProperty, new Binding("BindingContext.DeviceTapCommand", source: this));
                controllerButton.SetBinding(SKCircleButton.CommandParameterProperty, new Binding("."));
                root.Children.Add(controllerButton);

                ImageSource infoIcon = ImageNameHelper.Info;
                var infoButton = new SKCircleButton();
                infoButton.SetValue(SKCircleButton.IconProperty, infoIcon);
                // Shares the centre cell with the controller button. Start/Start pins it to the
                // top-left corner, and because it is added later it draws above that button.
                Grid.SetRow(infoButton, 1);
                Grid.SetColumn(infoButton, 1);
                infoButton.HorizontalOptions = LayoutOptions.Start;
                infoButton.VerticalOptions = LayoutOptions.Start;
                infoButton.Style = (Style)FindResource("CircleButtonStyle");
                // A plain tap on this button runs the page's DeviceLongTapCommand with the item as
                // its parameter.
                infoButton.SetBinding(SKCircleButton.CommandProperty, new Binding("BindingContext.DeviceLongTapCommand", source: this));
                infoButton.SetBinding(SKCircleButton.CommandParameterProperty, new Binding("."));
                root.Children.Add(infoButton);

                var loadingIndicator = new ActivityIndicator
                {
                    Style = (Style)FindResource("LoadingStyle"),
                    VerticalOptions = LayoutOptions.Start,
                    HorizontalOptions = LayoutOptions.End,
                    WidthRequest = 25,
                    HeightRequest = 25,
                    Margin = new Thickness(0, 20, 25, 0)
                };
                // Also in the centre cell; End/Start alignment with the top and right margins
                // places the 25×25 spinner near that cell's top-right corner.
                Grid.SetRow(loadingIndicator, 1);
                Grid.SetColumn(loadingIndicator, 1);
                root.Children.Add(loadingIndicator);

                var errorShadow = new ShadowView
                {
                    Style = (Style)FindResource("ContentShadowViewStyle"),
                    VerticalOptions = LayoutOptions.End,
                    Margin = new Thickness(20, 0),
                    TranslationY = 7.5
                };
                // Spanning rows 1–2 and all three columns lets the banner reach into the bottom
                // and side margins. VerticalOptions End keeps it at the bottom.
                Grid.SetRow(errorShadow, 1);
                Grid.SetRowSpan(errorShadow, 2);
                Grid.SetColumn(errorShadow, 0);
                Grid.SetColumnSpan(errorShadow, 3);
                errorShadow.SetValue(ShadowView.ShadowSpacingProperty, 35f);

                var fadeBehavior = new FadeBehavior();
                fadeBehavior.SetValue(FadeBehavior.ShouldIsVisibleChangeProperty, true);
                // The banner's appearance follows the item's ErrorModel.IsShown through this
                // behavior rather than a direct IsVisible binding.
                fadeBehavior.SetBinding(FadeBehavior.IsShownProperty, new Binding("ErrorModel.IsShown"));
                errorShadow.Behaviors.Add(fadeBehavior);

                var errorBox = new Grid
                {
                    Padding = new Thickness(0, 5, 10, 5),
                    Margin = new Thickness(7, 0, 0, 7),
                    RowSpacing = 0,
                    Style = (Style)FindResource("CustomButtonStyle")
                };
                errorBox.SetValue(GradientBackground.GradientOrientationProperty, GradientBackground.Orientation.Vertical);
                // The Auto column sizes to the 35-wide close button. The remaining width is split
                // 0.3 : 1, so the icon gets about 23% and the message about 77%.
                errorBox.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.3, GridUnitType.Star) });
                errorBox.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                errorBox.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var warningImage = new CachedImage
                {
                    Source = "ic_warning",
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    TranslationY = 3
                };
                Grid.SetColumn(warningImage, 0);
                errorBox.Children.Add(warningImage);

                var errorLabel = new Label();
                errorLabel.SetBinding(Label.TextProperty, new Binding("ErrorModel.ErrorMessage"));
                errorLabel.Style = (Style)FindResource("ErrorBoxTextStyle");
                Grid.SetColumn(errorLabel, 1);
                errorBox.Children.Add(errorLabel);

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
                // Unlike the device commands, this binds to the item's own ErrorModel, so closing
                // is handled per item.
                closeButton.SetBinding(ImageButton.CommandProperty, new Binding("ErrorModel.CloseCommand"));
                errorBox.Children.Add(closeButton);

                // The banner grid becomes the shadow view's content rather than a child of root,
                // so it reaches the tree only through errorShadow.
                errorShadow.SetValue(ShadowView.ContainerContentProperty, errorBox);
                root.Children.Add(errorShadow);

                return root;
            });
        }
    }
}
