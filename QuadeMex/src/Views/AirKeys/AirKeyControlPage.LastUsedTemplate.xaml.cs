/*
 * Builds, in code, the item template for the page's list of past uses: each item becomes a
 * single-line label showing its Date, Status and Mode, with the text color chosen by Status.
 * LoadDataTemplate draws fonts and the status converter through FindResource, which checks the
 * page's own resources before the application's. Any keys it asks for must exist in one of those
 * dictionaries before the template first creates a cell.
 */
using System;
using Prism.Navigation;
using QuadeMex.Enums.AirKeys;
using QuadeMex.Helpers;
using QuadeMex.Models.AirKeys;
using QuadeMex.ViewModels.AirKeys;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuadeMex.Views.AirKeys
{
    public partial class AirKeyControlPage : BasePage
    {
        #region Methods

        /// <summary>
        /// Returns a template rather than a view, so the caller can stamp out one label per bound
        /// item; nothing is bound until a label gets an item as its BindingContext.
        /// </summary>
        private DataTemplate LoadDataTemplate()
        {
        	// This factory runs again for every cell, so each label gets its own spans and
        	// triggers and nothing is shared between items.
        	return new DataTemplate(() => 
			{
				// One line with tail truncation keeps every row the same height however long the
				// status or mode text is.
				Label label = new Label
				{
				    FontSize = (double)new FontSizeConverter().ConvertFromInvariantString("Micro"),
				    MaxLines = 1,
				    LineBreakMode = LineBreakMode.TailTruncation,
				    Padding = new Thickness(10d, 2d)
				};
				FormattedString formattedString = new FormattedString();
				// Date, status and mode each get their own span so each can use a different font
				// and binding inside the one label.
				Span dateSpan;
				Span dateStatusSpace;
				(dateSpan = new Span
				{
				    FontFamily = (string)FindResource("BoldFont")
				}).SetBinding(Span.TextProperty,
				new Binding(
				    "Date",
   					stringFormat: "{0:dd.MM.yyyy HH:mm}"));
				(dateStatusSpace = new Span()).SetValue(Span.TextProperty, " ");
				// The raw Status value passes through the StatusToStringConverter resource for
				// display, while the triggers below compare against the unconverted value.
				Span statusSpan;
				(statusSpan = new Span
				{
				    FontFamily = (string)FindResource("LightFont")
				}).SetBinding(Span.TextProperty,
				new Binding(
				    "Status",
					converter: (IValueConverter)FindResource("StatusToStringConverter")));
				Span statusModeSpace;
				(statusModeSpace = new Span()).SetValue(Span.TextProperty, " ");
				Span modeSpan;
				(modeSpan = new Span
				{
				    FontFamily = (string)FindResource("LightFont")
				}).SetBinding(Span.TextProperty, "Mode");
				// The order of these adds sets the reading order, for example "date status mode"
				// with a single space between each part.
				formattedString.Spans.Add(dateSpan);
				formattedString.Spans.Add(dateStatusSpace);
				formattedString.Spans.Add(statusSpan);
				formattedString.Spans.Add(statusModeSpace);
				formattedString.Spans.Add(modeSpan);
				label.SetValue(Label.FormattedTextProperty, formattedString);
				// Each trigger compares the item's Status to one BleCommandResult value; a status
				// with no trigger keeps the label's default text color.
				label.Triggers.Add(new DataTrigger(typeof(Label))
				{
				    Binding = new Binding("Status"),
				    Value = BleCommandResult.AccessGranted,
				    Setters = 
				    {
				        new Setter
				        {
				            Property = Label.TextColorProperty,
				            Value = (Color)new ColorTypeConverter()
							.ConvertFromInvariantString("#7ed33e")
				        }
				    }
				});
				// Success shares the color given to AccessGranted.
				label.Triggers.Add(new DataTrigger(typeof(Label))
				{
				    Binding = new Binding("Status"),
				    Value = BleCommandResult.Success,
				    Setters = 
				    {
				        new Setter
				        {
				            Property = Label.TextColorProperty,
				            Value = (Color)new ColorTypeConverter()
							.ConvertFromInvariantString("#7ed33e")
				        }
				    }
				});
				// AccessDenied, UnknownKey, UnknownCommand and NoContent all share this second
				// color.
				label.Triggers.Add(new DataTrigger(typeof(Label))
				{
				    Binding = new Binding("Status"),
				    Value = BleCommandResult.AccessDenied,
				    Setters = 
				    {
				        new Setter
				        {
				            Property = Label.TextColorProperty,
				            Value = (Color)new ColorTypeConverter()
							.ConvertFromInvariantString("#ff6e6e")
				        }
				    }
				});
				label.Triggers.Add(new DataTrigger(typeof(Label))
				{
				    Binding = new Binding("Status"),
				    Value = BleCommandResult.UnknownKey,
				    Setters = 
				    {
				        new Setter
				        {
				            Property = Label.TextColorProperty,
				            Value = (Color)new ColorTypeConverter()
							.ConvertFromInvariantString("#ff6e6e")
				        }
				    }
				});
				label.Triggers.Add(new DataTrigger(typeof(Label))
				{
				    Binding = new Binding("Status"),
				    Value = BleCommandResult.UnknownCommand,
				    Setters = 
				    {
				        new Setter
				        {
				            Property = Label.TextColorProperty,
				            Value = (Color)new ColorTypeConverter()
							.ConvertFromInvariantString("#ff6e6e")
				        }
				    }
				});
				label.Triggers.Add(new DataTrigger(typeof(Label))
				{
				    Binding = new Binding("Status"),
				    Value = BleCommandResult.NoContent,
				    Setters = 
				    {
				        new Setter
				        {
				            Property = Label.TextColorProperty,
				            Value = (Color)new ColorTypeConverter()
							.ConvertFromInvariantString("#ff6e6e")
				        }
				    }
				});
				return label; 
			});
        }

        /// <summary>
        /// Page resources take precedence over application resources with the same key; a key
        /// missing from both is left to the application dictionary's indexer to report.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }
        #endregion
    }
}
