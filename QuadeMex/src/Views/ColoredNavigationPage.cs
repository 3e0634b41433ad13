/*
 * Navigation page whose bar is transparent with white text, set the same way whether or not a root
 * page is given.
 */
namespace QuadeMex.Views {
    using Xamarin.Forms;

    public class ColoredNavigationPage : NavigationPage {
        public ColoredNavigationPage() {
            this.BarBackgroundColor = Color.Transparent;
            this.BarTextColor = Color.White;
        }

        public ColoredNavigationPage(Page root) : base(root) {
            this.BarBackgroundColor = Color.Transparent;
            this.BarTextColor = Color.White;
        }
    }
}
