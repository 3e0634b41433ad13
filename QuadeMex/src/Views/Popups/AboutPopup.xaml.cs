namespace QuadeMex.Views.Popups
{
    public partial class AboutPopup
    {
        /// <summary>
        /// Forwards the logger to the base constructor.
        /// </summary>
        public AboutPopup(Microsoft.Extensions.Logging.ILogger logger) : base(logger)
        {
            // Loads the popup's controls from its XAML markup.
            InitializeComponent();
        }
    }
}
