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

        private DataTemplate LoadDataTemplate()
        {
        	return new DataTemplate(() => 
			{
				Label label = new Label
				{
				    FontSize = (double)new FontSizeConverter().ConvertFromInvariantString("Micro"),
				    MaxLines = 1,
				    LineBreakMode = LineBreakMode.TailTruncation,
				    Padding = new Thickness(10d, 2d)
				};
				FormattedString formattedString = new FormattedString();
				Span fS;
				Span s;
				(fS = new Span
				{
				    FontFamily = (string)FindResource("BoldFont")
				}).SetBinding(Span.TextProperty,
				new Binding(
				    "Date",
   					stringFormat: "{0:dd.MM.yyyy HH:mm}"));
				(s = new Span()).SetValue(Span.TextProperty, " ");
				Span s2;
				(s2 = new Span
				{
				    FontFamily = (string)FindResource("LightFont")
				}).SetBinding(Span.TextProperty,
				new Binding(
				    "Status",
					converter: (IValueConverter)FindResource("StatusToStringConverter")));
				Span s3;
				(s3 = new Span()).SetValue(Span.TextProperty, " ");
				Span s4;
				(s4 = new Span
				{
				    FontFamily = (string)FindResource("LightFont")
				}).SetBinding(Span.TextProperty, "Mode");
				formattedString.Spans.Add(fS);
				formattedString.Spans.Add(s);
				formattedString.Spans.Add(s2);
				formattedString.Spans.Add(s3);
				formattedString.Spans.Add(s4);
				label.SetValue(Label.FormattedTextProperty, formattedString);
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

        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }
        #endregion
    }
}
