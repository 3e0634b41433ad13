/*
 * Builds a data template that gives each bound item a padded two-column grid holding a label,
 * which shows the item's Title in the section title style.
 */
using QuadeMex.Interfaces;
using QuadeMex.Models;
using QuadeMex.ViewModels;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.CommunityToolkit.UI.Views.Options;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuadeMex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeviceInfoPage : BasePage
    {
        private DataTemplate CreateTitleTemplate()
        {
            // The factory runs once per instantiated item, so each item gets its own grid and
            // label.
            return new DataTemplate(() =>
            {
                var grid = new Grid { Padding = new Thickness(10) };
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                var titleLabel = new Label();
                Grid.SetColumn(titleLabel, 0);
                titleLabel.SetBinding(Label.TextProperty, nameof(DeviceInfoTitleTemplate.Title));

                // Looks up the style in the page resources first, then the application's; if
                // neither has it, the style stays null and the label is unstyled.
                if (!Resources.TryGetValue("SectionTitleStyle", out var style))
                    Application.Current?.Resources.TryGetValue("SectionTitleStyle", out style);
                titleLabel.Style = style as Style;

                grid.Children.Add(titleLabel);
                return grid;
            });
        }
    }
}
