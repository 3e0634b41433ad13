/*
 * Builds, in code, the visual tree for one schedule item: a grid with a day badge and two period
 * cells. Each part is wrapped in a ShadowView whose shadow, gradient and text color follow the
 * IsActive, IsFirstActive and IsSecondActive flags under the item's Schedule property.
 * LoadDataTemplate returns a new Grid on each call. Its styles, converter and font come from
 * FindStaticResource, which searches parentValues in order, then the application's resources, and
 * throws if a key is absent.
 */
using System.Collections.Generic;
using QuadeMex.Controls;
using XamBasePacket.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
namespace QuadeMex.Views
{
    public partial class DeviceInfoPage : BasePage
    {
        private sealed partial class ScheduleItemTemplate
        {
            /// <summary>
            /// Creates the grid, then builds each column inside out (label into cell, cell into
            /// shadow, shadow into grid) and returns the grid as object. Any missing resource key
            /// makes this throw before a grid is returned.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // Worked example: on a 360-wide row, the 10 horizontal padding on each side leaves
                // 340. The fixed 60 column leaves 280, which the two Star columns split evenly at
                // 140 each. The single 60 row plus 1.5 top and bottom padding gives a 63-high
                // item.
                var grid = new Grid {
                    Padding = new Thickness(10d, 1.5d),
                    ColumnSpacing = 0d,
                    ColumnDefinitions = {
                        new ColumnDefinition { Width = new GridLength(60d) },
                        new ColumnDefinition { Width = GridLength.Star },
                        new ColumnDefinition { Width = GridLength.Star }
                    },
                    RowDefinitions = {
                        new RowDefinition { Height = new GridLength(60d) }
                    }
                };

                // Only the ShadowView is added to the grid, so the Grid.Column value must be set
                // on it and not on the inner cell.
                var dayShadow = new ShadowView {
                    Style = (Style)FindStaticResource("ContentShadowViewStyle")
                };
                dayShadow.SetValue(ShadowView.ShapeProperty, ShadowView.ShadowShape.Circle);
                dayShadow.SetValue(ShadowView.RadiusProperty, 50f);
                dayShadow.SetValue(Grid.ColumnProperty, 0);
                // The shadow is on only while Schedule.IsActive is true, matching the trigger
                // below that clears the gradient when it is false.
                dayShadow.SetBinding(ShadowView.IsShadowEnabledProperty, new Binding("Schedule.IsActive"));
                // Both offsets are 0 and both sigmas are 10, so the blur is the same on each axis.
                dayShadow.SetValue(ShadowView.DxProperty, 0f);
                dayShadow.SetValue(ShadowView.DyProperty, 0f);
                dayShadow.SetValue(ShadowView.SigmaYProperty, 10f);
                dayShadow.SetValue(ShadowView.SigmaXProperty, 10f);

                var dayCell = new ContentView();
                // The gradient values set here are the active look. The DataTrigger below
                // overrides them while IsActive matches "False", and they return when it no longer
                // matches.
                dayCell.SetValue(GradientBackground.OnProperty, true);
                dayCell.SetValue(GradientBackground.FromColorProperty, new Color(0.4156862795352936d, 0.7058823704719543d, 0.09019608050584793d, 1d));
                dayCell.SetValue(GradientBackground.ToColorProperty, new Color(0.7764706015586853d, 0.8901960849761963d, 0.32549020648002625d, 1d));
                dayCell.SetValue(GradientBackground.GradientOrientationProperty, GradientBackground.Orientation.BottomToTop);
                // If the cell fills its 60-wide column, the 5 margin on each side leaves 50. A
                // radius of 25 is half of that, which rounds the cell into a circle.
                dayCell.SetValue(GradientBackground.CornerRadiusProperty, 25);
                dayCell.SetValue(GradientBackground.BorderTypeProperty, default(GradientBackground.BorderType));
                dayCell.SetValue(GradientBackground.BorderWidthProperty, 1d);
                // Set as a dynamic resource, so the border color follows later changes to that key
                // instead of being read once.
                dayCell.SetDynamicResource(GradientBackground.BorderColorProperty, "DeleteFrameBackgroundColor");
                dayCell.SetValue(View.MarginProperty, new Thickness(5d));
                // When inactive, both gradient colors become Transparent and the border type
                // becomes Solid. The active look therefore has the default border type, and the
                // inactive look has a solid outline.
                dayCell.Triggers.Add(new DataTrigger(typeof(ContentView)) {
                    Binding = new Binding("Schedule.IsActive"),
                    Value = "False",
                    Setters = {
                        new Setter { Property = GradientBackground.FromColorProperty, Value = Color.Transparent },
                        new Setter { Property = GradientBackground.ToColorProperty, Value = Color.Transparent },
                        new Setter { Property = GradientBackground.BorderTypeProperty, Value = GradientBackground.BorderType.Solid }
                    }
                });

                var dayLabel = new Label();
                // DayToShortTextConverter turns Schedule.Day into the badge text. The cast throws
                // if that key holds something other than an IValueConverter.
                dayLabel.SetBinding(Label.TextProperty, new Binding("Schedule.Day", converter: (IValueConverter)FindStaticResource("DayToShortTextConverter")));
                dayLabel.VerticalTextAlignment = TextAlignment.Center;
                dayLabel.HorizontalTextAlignment = TextAlignment.Center;
                dayLabel.FontFamily = (string)FindStaticResource("BoldFont");
                dayLabel.FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
                dayLabel.TextColor = Color.White;
                // Two triggers cover both states: inactive takes the ScheduleDayInactiveTextColor
                // dynamic resource, and active reasserts White, the same as the base TextColor set
                // above.
                dayLabel.Triggers.Add(new DataTrigger(typeof(Label)) {
                    Binding = new Binding("Schedule.IsActive"),
                    Value = "False",
                    Setters = {
                        new Setter { Property = Label.TextColorProperty, Value = new DynamicResource("ScheduleDayInactiveTextColor") }
                    }
                });
                dayLabel.Triggers.Add(new DataTrigger(typeof(Label)) {
                    Binding = new Binding("Schedule.IsActive"),
                    Value = "True",
                    Setters = {
                        new Setter { Property = Label.TextColorProperty, Value = Color.White }
                    }
                });
                dayCell.Content = dayLabel;
                dayShadow.SetValue(ShadowView.ContainerContentProperty, dayCell);
                grid.Children.Add(dayShadow);

                var firstShadow = new ShadowView {
                    Style = (Style)FindStaticResource("ContentShadowViewStyle")
                };
                firstShadow.SetValue(ShadowView.ShapeProperty, ShadowView.ShadowShape.RoundedRect);
                firstShadow.SetValue(ShadowView.RadiusProperty, 45f);
                firstShadow.SetValue(Grid.ColumnProperty, 1);
                // The first period cell uses the same pattern as the day badge, keyed on
                // Schedule.IsFirstActive. Its gradient comes from ScheduleCellStyle instead of
                // values set here.
                firstShadow.SetBinding(ShadowView.IsShadowEnabledProperty, new Binding("Schedule.IsFirstActive"));

                var firstCell = new ContentView {
                    Style = (Style)FindStaticResource("ScheduleCellStyle")
                };
                // While IsFirstActive matches "False", this trigger overrides the style's gradient
                // colors with Transparent and sets a Solid border. The style's values apply again
                // once it stops matching.
                firstCell.Triggers.Add(new DataTrigger(typeof(ContentView)) {
                    Binding = new Binding("Schedule.IsFirstActive"),
                    Value = "False",
                    Setters = {
                        new Setter { Property = GradientBackground.FromColorProperty, Value = Color.Transparent },
                        new Setter { Property = GradientBackground.ToColorProperty, Value = Color.Transparent },
                        new Setter { Property = GradientBackground.BorderTypeProperty, Value = GradientBackground.BorderType.Solid }
                    }
                });

                var firstLabel = new Label();
                firstLabel.SetBinding(Label.TextProperty, new Binding("Schedule.FirstPeriodFormattedString"));
                firstLabel.FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
                firstLabel.VerticalTextAlignment = TextAlignment.Center;
                firstLabel.HorizontalTextAlignment = TextAlignment.Center;
                // Base color for the inactive state. Only the IsFirstActive "True" trigger swaps
                // it for PrimaryTextColor, so no separate "False" trigger is needed.
                firstLabel.TextColor = new Color(0.3686274588108063d, 0.40784314274787903d, 0.43921568989753723d, 1d);
                firstLabel.Triggers.Add(new DataTrigger(typeof(Label)) {
                    Binding = new Binding("Schedule.IsFirstActive"),
                    Value = "True",
                    Setters = {
                        new Setter { Property = Label.TextColorProperty, Value = new DynamicResource("PrimaryTextColor") }
                    }
                });
                firstCell.Content = firstLabel;
                firstShadow.SetValue(ShadowView.ContainerContentProperty, firstCell);
                grid.Children.Add(firstShadow);

                var secondShadow = new ShadowView {
                    Style = (Style)FindStaticResource("ContentShadowViewStyle")
                };
                secondShadow.SetValue(ShadowView.ShapeProperty, ShadowView.ShadowShape.RoundedRect);
                secondShadow.SetValue(ShadowView.RadiusProperty, 45f);
                secondShadow.SetValue(Grid.ColumnProperty, 2);
                // The second period cell repeats the first in column 2, keyed on
                // Schedule.IsSecondActive and bound to SecondPeriodFormattedString.
                secondShadow.SetBinding(ShadowView.IsShadowEnabledProperty, new Binding("Schedule.IsSecondActive"));

                var secondCell = new ContentView {
                    Style = (Style)FindStaticResource("ScheduleCellStyle")
                };
                secondCell.Triggers.Add(new DataTrigger(typeof(ContentView)) {
                    Binding = new Binding("Schedule.IsSecondActive"),
                    Value = "False",
                    Setters = {
                        new Setter { Property = GradientBackground.FromColorProperty, Value = Color.Transparent },
                        new Setter { Property = GradientBackground.ToColorProperty, Value = Color.Transparent },
                        new Setter { Property = GradientBackground.BorderTypeProperty, Value = GradientBackground.BorderType.Solid }
                    }
                });

                var secondLabel = new Label();
                secondLabel.SetBinding(Label.TextProperty, new Binding("Schedule.SecondPeriodFormattedString"));
                secondLabel.VerticalTextAlignment = TextAlignment.Center;
                secondLabel.FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
                secondLabel.HorizontalTextAlignment = TextAlignment.Center;
                secondLabel.TextColor = new Color(0.3686274588108063d, 0.40784314274787903d, 0.43921568989753723d, 1d);
                secondLabel.Triggers.Add(new DataTrigger(typeof(Label)) {
                    Binding = new Binding("Schedule.IsSecondActive"),
                    Value = "True",
                    Setters = {
                        new Setter { Property = Label.TextColorProperty, Value = new DynamicResource("PrimaryTextColor") }
                    }
                });
                secondCell.Content = secondLabel;
                secondShadow.SetValue(ShadowView.ContainerContentProperty, secondCell);
                grid.Children.Add(secondShadow);

                return grid;
            }

            /// <summary>
            /// Looks a key up the way a StaticResource would: it returns the first match and does
            /// not track later changes, unlike the SetDynamicResource and DynamicResource uses
            /// above.
            /// </summary>
            private object FindStaticResource(string key)
            {
                // parentValues is walked in its own order, so a key defined on an earlier entry
                // shadows the same key on later entries and on the application.
                foreach (var parent in parentValues)
                {
                    // Checking IsResourcesCreated first skips providers that have no dictionary,
                    // without reading Resources on them. Entries that are not IResourcesProvider
                    // are passed over.
                    if (parent is IResourcesProvider provider && provider.IsResourcesCreated && provider.Resources.TryGetValue(key, out var value))
                        return value;
                }
                // The application dictionary is the fallback, consulted only when no parent had
                // the key. It is skipped when Application.Current is null.
                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                    return appValue;
                // Reaching here means neither the parents nor the application had the key. The
                // exception propagates out of LoadDataTemplate, so no partial grid is returned.
                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }
        }
    }
}
