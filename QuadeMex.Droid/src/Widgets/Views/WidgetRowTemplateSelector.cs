/*
 * Chooses KeyTemplate for key rows and DoorTemplate for control-point rows; any other item,
 * including null, throws ArgumentException.
 */
using System;
using Xamarin.Forms;
using QuadeMex.Droid.Widgets.ViewModels;

namespace QuadeMex.Droid.Widgets.Views
{
    public class WidgetRowTemplateSelector : DataTemplateSelector
    {
        public DataTemplate KeyTemplate { get; set; }
        public DataTemplate DoorTemplate { get; set; }


        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is WidgetRowViewModel widget)
            {
                return !widget.IsKey ? DoorTemplate : KeyTemplate;
            }
            throw new ArgumentException(nameof(item));
        }
    }
}
