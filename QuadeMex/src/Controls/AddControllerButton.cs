/*
 * A controller button variant that shows a fixed plus icon over the icon and caption rows, in
 * place of the status-driven icon and caption.
 */
using QuadeMex.Helpers;
using Xamarin.Forms;
using FFImageLoading.Forms;

namespace QuadeMex.Controls
{
    public class AddControllerButton : ControllerButton
    {
        protected override void InitImage(out CachedImage iconImage)
        {
            iconImage = new CachedImage {InputTransparent = true, Aspect = Aspect.AspectFit, Source = ImageNameHelper.Plus};
            Children.Add(iconImage);
            Grid.SetRow(iconImage, 1);
            Grid.SetRowSpan(iconImage, 2);
        }

        /// <summary>
        /// The label is created but never added to Children, so no caption appears.
        /// </summary>
        protected override void InitLabel(out Label text)
        {
            text = new Label();
        }
    }
}
