/*
 * A WinUI user control that exposes its probe view model through a dependency property and maps
 * status equality to visibility.
 */
using EagleManager.Data;
using EagleManager.ViewModels;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace EagleManager.Controls;

public sealed partial class EccoProbeInfo : UserControl
{
    /// <summary>
    /// Registered with null metadata, so there is no default value or change callback, and the
    /// getter returns null until a view model is set.
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty =
        DependencyProperty.Register("ViewModel", typeof(EccoProbeViewModel), typeof(EccoProbeInfo), null);

    public EagleManager.ViewModels.EccoProbeViewModel ViewModel
    {
        get => (EagleManager.ViewModels.EccoProbeViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public EccoProbeInfo()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Collapsed rather than Hidden, so an element with a non-matching status takes no layout
    /// space.
    /// </summary>
    private Visibility DisplayIf(EccoProbeStatus left, EccoProbeStatus right)
    {
        return left == right ? Visibility.Visible : Visibility.Collapsed;
    }
}
