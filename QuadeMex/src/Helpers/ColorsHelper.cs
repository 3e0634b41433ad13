/*
 * Shared app colors held as static fields, parsed from hex strings when the class is first
 * accessed; the fields are assignable, so a change is seen everywhere.
 */
using Xamarin.Forms;

namespace QuadeMex.Helpers
{
	public static class ColorsHelper
    {
        public static Color PrimaryColor = Color.FromHex("#1f364c");
        public static Color PrimaryColorDark = Color.FromHex("#0f1a24");
        public static Color TitleTextColor = Color.FromHex("#CCCCCC");
        public static Color TextBlueColor = Color.FromHex("#08d1dc");

        public static Color SuccessColor = Color.FromHex("#00FF80");
        public static Color BottomBarGrey = Color.FromHex("#4c5e70");
        public static Color BottomBarSelected = Color.FromHex("#00ff00");
    }
}
