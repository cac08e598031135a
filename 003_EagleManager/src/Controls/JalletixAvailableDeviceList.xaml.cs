using EagleManager.ViewModels;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace EagleManager.Controls;

/// <summary>
/// The devices found that can be put into ghost mode, one button each.
/// </summary>
public sealed partial class JalletixAvailableDeviceList : JalletixAvailableDevices
{
    public static readonly DependencyProperty ViewModelProperty =
        DependencyProperty.Register(nameof(ViewModel), typeof(JalletixDevicesViewModel), typeof(JalletixAvailableDeviceList), null);

    public JalletixDevicesViewModel ViewModel
    {
        get => (JalletixDevicesViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public JalletixAvailableDeviceList()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Starts switching the clicked device to ghost mode over COM; once connected it leaves this
    /// list for the device list.
    /// </summary>
    private void OnDeviceButtonClick(object sender, RoutedEventArgs e)
    {
        ViewModel.SetAp2GhostCOM((string)((Button)sender).Tag);
    }
}
