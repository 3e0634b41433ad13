/*
 * Chooses which of three settable Xamarin.Forms templates displays each item, based on the item's
 * runtime type.
 */
using QuadeMex.Models;
using Xamarin.Forms;

namespace QuadeMex.Views.DataTemplateSelectors
{
    public class DeviceInfoDataSelector : DataTemplateSelector
    {
        public DataTemplate TitleDataTemplate { get; set; }
        public DataTemplate ScheduleDataTemplate { get; set; }
        public DataTemplate HistoryDataTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // An item of none of the three types, including null, gets a null template, as does a
            // matched type whose template property was never set.
            return item switch
            {
                DeviceInfoTitleTemplate _ => this.TitleDataTemplate,
                DeviceInfoLastUsedTemplate _ => this.HistoryDataTemplate,
                DeviceInfoScheduleTemplate _ => this.ScheduleDataTemplate,
                _ => null
            };
        }

    }
}
