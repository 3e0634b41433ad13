/*
 * Backs a XAML resource dictionary whose entries load when it is constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuadeMex.Resources.Styles {
    public partial class BaseStyles : ResourceDictionary {
        public BaseStyles() {
            // Fills this dictionary from its XAML markup; without this call it stays empty.
            this.InitializeComponent();
        }
    }
}
