/*
 * Chooses the cell template for each device-list item: a null item or a FakeControlPointVm
 * placeholder gets NullTemplate, and any other item gets DataTemplate.
 */
using QuadeMex.Models;
using Xamarin.Forms;

namespace QuadeMex.Views.Selectors
{
    /// <inheritdoc />
    public class DeviceSelector : DataTemplateSelector
    {
        public DataTemplate NullTemplate { get; set; }
        public DataTemplate DataTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is FakeControlPointVm || item == null)
            {
                return NullTemplate;
            }

            return DataTemplate;
        }
    }
}
