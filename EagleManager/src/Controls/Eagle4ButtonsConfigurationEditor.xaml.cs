using EagleManager.ViewModels;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace EagleManager.Controls;

/// <summary>
/// Eagle3's editor plus the dark mode of the configuration and, at startup, the USB delay. The
/// Eagle6 and EagleLe editors use this markup too: their boxes switch the same ports.
/// </summary>
public partial class Eagle4ButtonsConfigurationEditor : UserControl
{
    public static readonly DependencyProperty ViewModelProperty =
        DependencyProperty.Register(
            nameof(ViewModel),
            typeof(ButtonsConfigurationViewModel),
            typeof(Eagle4ButtonsConfigurationEditor),
            new PropertyMetadata(null));

    /// <summary>
    /// Set by the host; the x:Bind paths in the XAML read ViewModel.IsEnabled, UsbStatuses,
    /// PortStatuses, IsDarkModeSettingsEnabled, IsConfigurationStartup and IsUSBDelayActive.
    /// </summary>
    public ButtonsConfigurationViewModel ViewModel
    {
        get { return (ButtonsConfigurationViewModel)GetValue(ViewModelProperty); }
        set { SetValue(ViewModelProperty, value); }
    }

    public Eagle4ButtonsConfigurationEditor()
    {
        this.InitializeComponent();
    }
}
