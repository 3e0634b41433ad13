/*
 * Builds, in code, the row template for a list of readers: a shadowed grid with the reader's name
 * on the left and an arrow on the right. Tapping a row passes its reader to a command on Root's
 * binding context. Styles are found by key, with the page's resources checked before the
 * application's.
 */
using QuadeMex.Controls;
using QuadeMex.Models.AirKeys;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuadeMex.Views.AirKeys
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AirKeyControlPage : BasePage
    {
        public AirKeyControlPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each time the template is instantiated, it builds a fresh view tree, so rows share no
        /// controls.
        /// </summary>
        private DataTemplate CreateReaderTemplate()
        {
            return new DataTemplate(() =>
            {
                var shadowView = new ShadowView
                {
                    Style = FindStyle("ContentShadowViewStyle")
                };

                var grid = new Grid
                {
                    Style = FindStyle("GeneralViewBoxStyle"),
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = GridLength.Star },
                        new ColumnDefinition { Width = GridLength.Auto }
                    }
                };

                var tapGesture = new TapGestureRecognizer();
                // The row's own context is the reader item, so the command path goes through Root
                // to reach SelectReaderCommand.
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.SelectReaderCommand", source: Root));
                // The "." path passes the whole row item as the command parameter.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tapGesture);

                var nameLabel = new Label
                {
                    VerticalTextAlignment = TextAlignment.Center,
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
                };
                nameLabel.SetBinding(Label.TextProperty, nameof(AirReaderVm.Name));
                Grid.SetColumn(nameLabel, 0);
                grid.Children.Add(nameLabel);

                var arrowImage = new Image
                {
                    Style = FindStyle("ArrowRight")
                };
                Grid.SetColumn(arrowImage, 1);
                grid.Children.Add(arrowImage);

                shadowView.SetValue(ShadowView.ContainerContentProperty, grid);
                return shadowView;
            });
        }

        private Style FindStyle(string key)
        {
            // A page entry overrides an application entry with the same key, and a value that is
            // not a Style fails the cast.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return (Style)value;
            return (Style)Application.Current.Resources[key];
        }
    }
}
