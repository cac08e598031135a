/*
 * Battery user control that stores its Percentage value in a registered dependency property, so
 * XAML can bind to it.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace EagleManager.Controls;

public sealed partial class Battery : UserControl
{
    public static readonly DependencyProperty PercentageProperty =
        DependencyProperty.Register(
            nameof(Percentage),
            typeof(double),
            typeof(Battery),
            null!);

    public double Percentage
    {
        get => (double)GetValue(PercentageProperty);
        set => SetValue(PercentageProperty, value);
    }

    public Battery()
    {
        // Builds the control from its paired XAML markup.
        this.InitializeComponent();
    }
}
