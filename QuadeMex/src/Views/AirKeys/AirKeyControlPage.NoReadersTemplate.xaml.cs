/*
 * Builds the placeholder shown when no readers are assigned: a centered label in a frame in a
 * shadow view, each styled by key from page resources, then application resources.
 */
using Prism.Navigation;
using QuadeMex.Controls;
using QuadeMex.Models.AirKeys;
using QuadeMex.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuadeMex.Views.AirKeys
{
  public partial class AirKeyControlPage : BasePage
  {
    private DataTemplate CreateNoReadersTemplate()
    {
      // The factory lambda runs on each instantiation of the template, so each use gets its own
      // new views.
      return new DataTemplate(() =>
      {
        var label = new Label
        {
          Style = FindStyle("ValueToDisplay"),
          HorizontalTextAlignment = TextAlignment.Center,
          Text = "No readers assigned"
        };

        var frame = new Frame
        {
          Style = FindStyle("GeneralViewBoxStyleV2"),
          Content = label
        };

        var shadowView = new ShadowView
        {
          Style = FindStyle("ContentShadowViewStyle")
        };
        shadowView.SetValue(ShadowView.ContainerContentProperty, frame);

        return shadowView;
      });
    }

    /// <summary>
    /// Page-level resources win over application ones; a missing key or a non-Style value yields
    /// null, so the view keeps its default styling.
    /// </summary>
    private Style FindStyle(string key)
    {
      if (Resources != null && Resources.TryGetValue(key, out var value))
        return value as Style;

      if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var appValue))
        return appValue as Style;

      return null;
    }
  }
}
