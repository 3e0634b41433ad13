/*
 * Navigation page names taken with nameof from the view types, so renaming a view class also
 * changes its constant.
 */
namespace QuadeMex.Constants
{
    public static class AppPage
    {
        public const string AddAirKeyPage = nameof(Views.AirKeys.AddAirKeyPage);
        public const string BluetoothSettingsPage = nameof(Views.Settings.BluetoothSettingsPage);
    }
}
