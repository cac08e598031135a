/*
 * A WinUI user control that holds an AccessPointViewModel in a ViewModel dependency property so
 * its markup can bind to it.
 */
using EagleManager.ViewModels;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace EagleManager.Controls;

public sealed partial class AccessPointInfoShrinked : UserControl
{
    /// <summary>
    /// The metadata is null, so the property defaults to null and runs no callback when it changes.
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty =
        DependencyProperty.Register(nameof(ViewModel), typeof(AccessPointViewModel), typeof(AccessPointInfoShrinked), null);

    public AccessPointViewModel ViewModel
    {
        get => (AccessPointViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public AccessPointInfoShrinked()
    {
        this.InitializeComponent();
    }
}
