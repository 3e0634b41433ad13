using System.Collections.Generic;
using QuadeMex.Controls;
using XamBasePacket.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace QuadeMex.Views
{
public partial class ViKeysPage : global::QuadeMex.Views.BasePage
{
    private sealed partial class KeyMenuItemTemplate
    {
        /// <summary>
        /// Builds one key menu item: a ShadowView whose content is a Grid holding a selection dot,
        /// a name label and a subtitle label, plus a tap gesture. The bindings read IsSelected,
        /// KeyName and SubTitle from the item's BindingContext. Every resource key and the
        /// "bottomMenu" name must resolve, or the lookups below throw KeyNotFoundException.
        /// </summary>
        internal object LoadDataTemplate()
        {
            var shadowView = new ShadowView();
            shadowView.Style = (Style)FindStaticResource("ContentShadowViewStyle");
            // The shadow follows IsSelected, so only the selected item casts a shadow.
            shadowView.SetBinding(ShadowView.IsShadowEnabledProperty, new Binding("IsSelected"));
            // The width comes from the converter, which receives the menu's ItemsSource with the
            // menu itself as parameter. Because the binding source is bottomMenu, the width is
            // recomputed whenever that menu's ItemsSource property changes.
            shadowView.SetBinding(VisualElement.WidthRequestProperty, new Binding("ItemsSource",
                source: FindReference("bottomMenu"),
                converter: (IValueConverter)FindStaticResource("ItemSourceToWidthConverter"),
                converterParameter: FindReference("bottomMenu")));
            // A dynamic resource stays linked to its key, so a later change to
            // PageBackgroundColorEnd reaches this view, unlike the one-time FindStaticResource
            // lookups.
            shadowView.SetDynamicResource(ShadowView.ButtonBackgroundColorProperty, "PageBackgroundColorEnd");

            var grid = new Grid
            {
                Padding = new Thickness(10d),
                Margin = new Thickness(7d, 0d, 0d, 7d),
                RowSpacing = 0d
            };
            grid.Style = (Style)FindStaticResource("CustomButtonStyle");
            grid.SetValue(GradientBackground.GradientOrientationProperty, GradientBackground.Orientation.ToBottom);

            // While IsSelected matches "False", the gradient colours become transparent and the
            // border is removed, so only the selected item keeps the gradient from
            // CustomButtonStyle.
            var unselectedTrigger = new DataTrigger(typeof(Grid))
            {
                Binding = new Binding("IsSelected"),
                Value = "False"
            };
            unselectedTrigger.Setters.Add(new Setter
            {
                Property = GradientBackground.FromColorProperty,
                Value = new DynamicResource("TransparentColor")
            });
            unselectedTrigger.Setters.Add(new Setter
            {
                Property = GradientBackground.ToColorProperty,
                Value = new DynamicResource("TransparentColor")
            });
            unselectedTrigger.Setters.Add(new Setter
            {
                Property = GradientBackground.BorderTypeProperty,
                Value = GradientBackground.BorderType.None
            });
            grid.Triggers.Add(unselectedTrigger);

            // The two star rows around the two auto rows centre the name and subtitle vertically
            // within the available height.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            // The dot spans rows 0 and 1 and is anchored Start/End, which places it at the
            // top-right of the upper half.
            var selectedDot = new BoxView
            {
                Color = new Color(0.3764705955982208, 0.8705882430076599, 0.5607843399047852, 1d),
                WidthRequest = 12d,
                HeightRequest = 12d,
                CornerRadius = 6,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.End
            };
            selectedDot.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSelected"));
            Grid.SetRow(selectedDot, 0);
            Grid.SetRowSpan(selectedDot, 2);
            grid.Children.Add(selectedDot);

            var nameLabel = new Label();
            nameLabel.SetBinding(Label.TextProperty, new Binding("KeyName"));
            nameLabel.FontSize = Device.GetNamedSize(NamedSize.Small, nameLabel);
            nameLabel.FontFamily = (string)FindStaticResource("BoldFont");
            nameLabel.LineBreakMode = LineBreakMode.TailTruncation;
            nameLabel.VerticalTextAlignment = TextAlignment.End;
            // The 15-unit right margin keeps the name clear of the 12-unit dot, which shares row 1
            // and the single column.
            nameLabel.Margin = new Thickness(0d, 0d, 15d, 0d);
            Grid.SetRow(nameLabel, 1);
            grid.Children.Add(nameLabel);

            var subTitleLabel = new Label
            {
                Margin = new Thickness(0d, 0d, 15d, 0d),
                VerticalTextAlignment = TextAlignment.Center
            };
            subTitleLabel.FontSize = Device.GetNamedSize(NamedSize.Small, subTitleLabel);
            subTitleLabel.FontFamily = (string)FindStaticResource("LightFont");
            Grid.SetRow(subTitleLabel, 2);
            subTitleLabel.SetBinding(Label.TextProperty, new Binding("SubTitle"));
            grid.Children.Add(subTitleLabel);

            // The grid is set as the ShadowView's container content instead of being added as a
            // child.
            shadowView.SetValue(ShadowView.ContainerContentProperty, grid);

            var tapGesture = new TapGestureRecognizer();
            // The command comes from the bottomMenu's BindingContext rather than the item's, so
            // one command serves every item. The "." binding passes the item's own data as the
            // parameter.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("BindingContext.KeyTapCommand", source: FindReference("bottomMenu")));
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            shadowView.GestureRecognizers.Add(tapGesture);
            return shadowView;
        }

        /// <summary>
        /// Checks the name scope of each BindableObject in parentValues in order and returns the
        /// first non-null match. Parents without a name scope are skipped. If the name is found
        /// nowhere, it throws rather than returning null.
        /// </summary>
        private object FindReference(string name)
        {
            foreach (var parent in parentValues)
            {
                if (parent is BindableObject bindable)
                {
                    var value = NameScope.GetNameScope(bindable)?.FindByName(name);
                    if (value != null)
                        return value;
                }
            }
            throw new KeyNotFoundException($"Can not find the object referenced by `{name}`");
        }

        /// <summary>
        /// Checks the Resources of each VisualElement in parentValues in order, then the
        /// application's resources. The first hit wins, so a parent-level key hides an application
        /// key of the same name.
        /// </summary>
        private object FindStaticResource(string key)
        {
            foreach (var parent in parentValues)
            {
                if (parent is VisualElement element && element.Resources.TryGetValue(key, out var value))
                    return value;
            }
            // When there is no current application, the lookup falls through to the exception.
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var applicationValue))
                return applicationValue;
            throw new KeyNotFoundException($"StaticResource not found for key {key}");
        }
    }
}
}
