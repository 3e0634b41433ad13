/*
 * Bindable row for the widget configuration list. IsKey separates key rows from control-point
 * rows, and DataItem holds the mapped object behind the row without change notification.
 */
using Prism.Mvvm;

namespace QuadeMex.Droid.Widgets.ViewModels
{
    public class WidgetRowViewModel : BindableBase
    {
        private string _name;
        private string _subTitle;
        private bool _isKey;

        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        public string Subtitle
        {
            get => _subTitle;
            set => SetProperty(ref _subTitle, value);
        }

        public bool IsKey
        {
            get => _isKey;
            set => SetProperty(ref _isKey, value);
        }

        public object DataItem { get; set; }
    }
}
