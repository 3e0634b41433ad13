/*
 * Gives a list cell a two-button swipe menu. Showing it fades the content to 0.3 opacity and
 * slides it 130 units left, while the rename and remove buttons slide to -65 and 0; hiding
 * reverses this to 0, 65 and 130. Either button click hides the menu again, and a tap on the
 * content selects its binding context in the parent ListView.
 */
using System;
using System.Threading.Tasks;
using QuadeMex.Controls;
using QuadeMex.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuadeMex.Views.Cells
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class KeyCell : SwipeGridView
    {
        public KeyCell()
        {
            InitializeComponent();
            ParentFunc = () => Content;
            // The order fixes the indexes used by ShowMenu and HideMenu: menus[0] is the rename
            // button and menus[1] the remove button, so both overrides need at least two views.
            MenusFunc = () => new View[] { RenameButton, RemoveButton };
            RenameButton.Clicked += (sender, args) => HideMenu(Content, BindingContext, true, MenusFunc?.Invoke());
            RemoveButton.Clicked += (sender, args) => HideMenu(Content, BindingContext, true, MenusFunc?.Invoke());
        }

        protected override Task ShowMenu(View container, object binding, bool animation = true, params View[] menus)
        {
            // Duration is 150 ms when animating and 0 otherwise, so a call with animation false
            // snaps the views straight into place.
            return Task.WhenAll(container.FadeTo(0.3, (uint)(animation ? 150 : 0)),
            container.TranslateTo(-130d, 0, (uint)(animation ? 150 : 0)),
            menus[0].TranslateTo(-65d, 0, (uint)(animation ? 150 : 0)),
            menus[1].TranslateTo(0d, 0, (uint)(animation ? 150 : 0)),
            base.ShowMenu(container, binding, animation, menus));
        }

        protected override Task HideMenu(View container, object binding, bool animation = true, params View[] menus)
        {
            return Task.WhenAll(container.FadeTo(1, (uint)(animation ? 150 : 0)),
            container.TranslateTo(0d, 0, (uint)(animation ? 150 : 0)),
            menus[0].TranslateTo(65d, 0, (uint)(animation ? 150 : 0)),
            menus[1].TranslateTo(130d, 0, (uint)(animation ? 150 : 0)),
            base.HideMenu(container, binding, animation, menus));
        }

        private void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            var c = sender as ContentView;
            if (c is not null)
            {
                var lv = Parent as ListView;
                if (lv is not null)
                    lv.SelectedItem = c.BindingContext;
            }
        }
    }
}
