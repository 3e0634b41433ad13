/*
 * Base cell that turns horizontal pans into showing or hiding a swipe menu and keeps that state on
 * a bound ISwipeItem. Each pan update adds to TranslatedX, cancels any pending settle check and
 * starts a new one, so only the last update in a quick burst decides the result. Subclasses must
 * assign ParentFunc and MenusFunc before use and override ShowMenu and HideMenu to animate,
 * calling the base to record IsSwiped.
 */
using System;
using System.Threading.Tasks;
using System.Threading;
using System.Windows.Input;
using System.Linq;
using QuadeMex.Interfaces;
using Xamarin.Forms;
using ISwipeItem = QuadeMex.Interfaces.ISwipeItem;

namespace QuadeMex.Views.Cells
{
    public class SwipeViewCell : ViewCell
    {
        public bool IsMenuEnabled { get; set; } = true;

        protected CancellationTokenSource TokenSource = new CancellationTokenSource();
        protected bool IsSwiping = false;
        protected double TranslatedX = 0.0;
        protected double TranslatedY = 0.0;
        protected Func<View> ParentFunc;//获取父视图的方法
        protected Func<View[]> MenusFunc;//获取菜单集合的方法

        public SwipeViewCell()
        {
        }

        /// <summary>
        /// When the cell gets a new item, the menu is put in line with the item's IsSwiped flag
        /// without animation; the sign of the first menu view's TranslationX tells its current
        /// state, positive meaning hidden and negative meaning shown.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (!(BindingContext is ISwipeItem item))
                return;

            var views = MenusFunc.Invoke();
            if (!views.Any())
                return;

            var container = ParentFunc.Invoke();

            if (item.IsSwiped)
            {
                if (views[0].TranslationX > .0)
                {
                    this.ShowMenu(container, this.BindingContext, false, views);
                }
            }
            else if (views[0].TranslationX < .0)
            {
                this.HideMenu(container, this.BindingContext, false, views);
            }
        }
        #region"BindProperty"
        public static readonly BindableProperty DeleteCommandProperty = BindableProperty.Create(
        "DeleteCommand",
        typeof(ICommand),
        typeof(SwipeViewCell),
        null,
        BindingMode.OneWay);

        public ICommand DeleteCommand
        {
            get { return (ICommand)GetValue(DeleteCommandProperty); }
            set { SetValue(DeleteCommandProperty, value); }
        }

        public static readonly BindableProperty RenameCommandProperty = BindableProperty.Create(
        "RenameCommand",
        typeof(ICommand),
        typeof(SwipeViewCell),
        null,
        BindingMode.OneWay);

        public ICommand RenameCommand
        {
            get { return (ICommand)GetValue(RenameCommandProperty); }
            set { SetValue(RenameCommandProperty, value); }
        }
        #endregion


        protected virtual void PanGestureRecognizer_OnPanUpdated(object sender, PanUpdatedEventArgs e)
        {
            if (!IsMenuEnabled)
                return;

            var container = ParentFunc.Invoke();

            // A settle check still waiting is cancelled and its token source replaced, so the
            // check started below gets a fresh token.
            if (!this.TokenSource.IsCancellationRequested && this.IsSwiping)
            {
                this.TokenSource.Cancel();
                this.TokenSource.Dispose();
                this.TokenSource = new CancellationTokenSource();
            }

            if (e.StatusType == GestureStatus.Running)
            {
                try
                {
                    this.TranslatedX += e.TotalX;
                    this.TranslatedY += e.TotalY;
                }
                catch (Exception)
                {
                    // no code here
                }
            }

            // The settle check runs on its own; this handler returns without waiting for it.
            this.IsSwipeEnded(container, container.BindingContext, this.TokenSource.Token, MenusFunc.Invoke()).ConfigureAwait(false);
        }

        protected virtual async Task IsSwipeEnded(View container, object binding, CancellationToken token, params View[] views)
        {
            try
            {
                this.IsSwiping = true;
                // Android waits 75 ms, other platforms 35 ms; a newer pan update cancelling the
                // token ends this check here with TaskCanceledException.
                await Task.Delay(Device.RuntimePlatform == "Android" ? 75 : 35, token);
                // Any net leftward offset opens the menu: updates with TotalX -10 and -25 leave
                // TranslatedX at -35, which shows it, while 0 or a positive sum hides it.
                if (this.TranslatedX < .0)
                {
                    await this.ShowMenu(container, binding, true, views);
                }
                else
                {
                    await this.HideMenu(container, binding, true, views);
                }

                this.TranslatedX = .0;
                this.IsSwiping = false;
            }
            catch (TaskCanceledException)
            {
                // IsSwiping stays true after a cancel, so the next pan update again cancels and
                // renews the token.
                this.IsSwiping = true;
            }
        }

        /// <summary>
        /// Records only the swiped state on an ISwipeItem binding; other bindings are ignored and
        /// no view moves here.
        /// </summary>
        protected virtual Task ShowMenu(View container, object binding, bool animation = true, params View[] menus)
        {
            if (binding is ISwipeItem item)
                item.IsSwiped = true;

            return Task.CompletedTask;
        }

        protected virtual Task HideMenu(View container, object binding, bool animation = true, params View[] menus)
        {
            if (binding is ISwipeItem item)
                item.IsSwiped = false;

            return Task.CompletedTask;
        }
    }
}
