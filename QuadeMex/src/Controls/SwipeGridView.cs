/*
 * A grid row that turns horizontal pans into showing or hiding its menu views. A pan recognizer
 * tracks the horizontal offset while the gesture runs. On completion it calls ShowMenu for a
 * leftward pan or HideMenu for a rightward one. The shown state lives on the bound item through
 * ISwipeItem, so a recycled row that gets a new binding context restores that item's state without
 * animation. Nothing happens until a subclass sets ParentFunc and MenusFunc to return a container
 * and at least one menu view.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using QuadeMex.Interfaces;
using Xamarin.Forms;
using ISwipeItem = QuadeMex.Interfaces.ISwipeItem;

namespace QuadeMex.Controls
{
    /// <summary>
    /// Grid for CollectionView items: a left swipe shows the menu views (rename/delete), a right swipe hides them.
    /// Subclasses give the swiped content (ParentFunc) and the menus (MenusFunc) and animate them in ShowMenu/HideMenu.
    /// </summary>
    public class SwipeGridView : Grid
    {
        public static readonly BindableProperty DeleteCommandProperty =
            BindableProperty.Create(nameof(DeleteCommand), typeof(ICommand), typeof(SwipeGridView));

        public static readonly BindableProperty RenameCommandProperty =
            BindableProperty.Create(nameof(RenameCommand), typeof(ICommand), typeof(SwipeGridView));

        /// <summary>
        /// These are evaluated on every gesture and binding change rather than cached, so
        /// subclasses can return views that are created after construction.
        /// </summary>
        protected Func<View> ParentFunc;
        protected Func<View[]> MenusFunc;
        /// <summary>
        /// The last horizontal offset seen while the pan was running. It is reset to 0 when the
        /// gesture completes or is canceled.
        /// </summary>
        private double _panX;

        public SwipeGridView()
        {
            var pan = new PanGestureRecognizer();
            pan.PanUpdated += OnPanUpdated;
            GestureRecognizers.Add(pan);
        }

        public ICommand DeleteCommand
        {
            get => (ICommand)GetValue(DeleteCommandProperty);
            set => SetValue(DeleteCommandProperty, value);
        }

        public ICommand RenameCommand
        {
            get => (ICommand)GetValue(RenameCommandProperty);
            set => SetValue(RenameCommandProperty, value);
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            var container = ParentFunc?.Invoke();
            var menus = MenusFunc?.Invoke();
            // Same guard as in OnPanUpdated: with no content or no menus the row behaves like a
            // plain grid.
            if (container == null || menus == null || menus.Length == 0) return;

            // views are recycled: restore the menu state of the new item without animation
            if (BindingContext is ISwipeItem { IsSwiped: true })
                ShowMenu(container, BindingContext, false, menus);
            else
                HideMenu(container, BindingContext, false, menus);
        }

        private void OnPanUpdated(object sender, PanUpdatedEventArgs e)
        {
            var container = ParentFunc?.Invoke();
            var menus = MenusFunc?.Invoke();
            if (container == null || menus == null || menus.Length == 0) return;

            switch (e.StatusType)
            {
                case GestureStatus.Running:
                    _panX = e.TotalX; // Completed reports 0 on Android, keep the last offset
                    break;
                case GestureStatus.Completed:
                    // A negative offset is a leftward pan. For example, TotalX -35 shows the menu
                    // and +20 hides it, while exactly 0, such as a tap with no movement, changes
                    // nothing. The returned task is not awaited.
                    if (_panX < 0) ShowMenu(container, BindingContext, true, menus);
                    else if (_panX > 0) HideMenu(container, BindingContext, true, menus);
                    // Cleared so the next gesture starts from zero.
                    _panX = 0;
                    break;
                case GestureStatus.Canceled:
                    _panX = 0;
                    break;
            }
        }

        /// <summary>
        /// The base version only flags the bound ISwipeItem and does no view work; overrides do the
        /// moving and animation. A binding that is not an ISwipeItem keeps no state, so recycling
        /// cannot restore its menus.
        /// </summary>
        protected virtual Task ShowMenu(View container, object binding, bool animation = true, params View[] menus)
        {
            if (binding is ISwipeItem item) item.IsSwiped = true;
            return Task.CompletedTask;
        }

        protected virtual Task HideMenu(View container, object binding, bool animation = true, params View[] menus)
        {
            if (binding is ISwipeItem item) item.IsSwiped = false;
            return Task.CompletedTask;
        }
    }
}
