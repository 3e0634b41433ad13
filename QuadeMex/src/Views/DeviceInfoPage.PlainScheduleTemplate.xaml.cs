/*
 * Gives each entry of the ScheduleItems list a template built in code once the XAML has loaded.
 * Each entry shows its Schedule's day and two period texts. Each period shows only while its own
 * flag is true, and the whole day shows only while Schedule.IsActive is true. All bindings are
 * string paths resolved against each item's binding context at runtime, so a misspelled path
 * leaves text blank without an error.
 */
using QuadeMex.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuadeMex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeviceInfoPage : BasePage
    {
        public DeviceInfoPage()
        {
            InitializeComponent();

            // This has to come after InitializeComponent, because that call creates ScheduleItems
            // from the XAML.
            this.ScheduleItems.SetValue(ItemsView.ItemTemplateProperty, new DataTemplate(() =>
            {
                var dayLabel = new Label();
                dayLabel.SetBinding(Label.TextProperty, "Schedule.Day");

                var firstPeriodLabel = new Label();
                firstPeriodLabel.SetBinding(Label.TextProperty, "Schedule.FirstPeriodFormattedString");
                var firstPeriod = new StackLayout { Children = { firstPeriodLabel } };
                firstPeriod.SetBinding(IsVisibleProperty, "Schedule.IsFirstActive");

                var secondPeriodLabel = new Label();
                secondPeriodLabel.SetBinding(Label.TextProperty, "Schedule.SecondPeriodFormattedString");
                var secondPeriod = new StackLayout { Children = { secondPeriodLabel } };
                secondPeriod.SetBinding(IsVisibleProperty, "Schedule.IsSecondActive");

                var scheduleDay = new StackLayout { Children = { dayLabel, firstPeriod, secondPeriod } };
                // Hiding this outer stack hides the day label and both periods, whatever their own
                // flags say.
                scheduleDay.SetBinding(IsVisibleProperty, "Schedule.IsActive");
                return scheduleDay;
            }));
        }
    }
}
