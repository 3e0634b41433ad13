/*
 * A Xamarin.Forms view built from its XAML that exposes two bindable commands, so the page hosting
 * it can supply the actions for details and card taps.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace QuadeMex.Views.Cells;

public partial class AirKeyCell : ContentView
{
    /// <summary>
    /// Binds one way, from the source to the cell, and stays null until a command is bound.
    /// </summary>
    public static readonly BindableProperty DetailsCommandProperty =
     BindableProperty.Create(nameof(DetailsCommand), typeof(ICommand), typeof(AirKeyCell), default(ICommand), BindingMode.OneWay);

    public static readonly BindableProperty CardTappedCommandProperty =
     BindableProperty.Create(nameof(CardTappedCommand), typeof(ICommand), typeof(AirKeyCell), default(ICommand), BindingMode.OneWay);

    public AirKeyCell()
    {
        InitializeComponent();
    }

    public ICommand DetailsCommand
    {
        // The getter and setter go through the bindable property, so a value set by a binding is
        // returned here.
        get => (ICommand)GetValue(DetailsCommandProperty);
        set => SetValue(DetailsCommandProperty, value);
    }

    public ICommand CardTappedCommand
    {
        get => (ICommand)GetValue(CardTappedCommandProperty);
        set => SetValue(CardTappedCommandProperty, value);
    }
}
