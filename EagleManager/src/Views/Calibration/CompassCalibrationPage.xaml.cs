using CommunityToolkit.Mvvm.DependencyInjection;
using EagleManager.ViewModels.Calibration;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace EagleManager.Views.Calibration;

/// <summary>
/// Compass and gyroscope calibration, opened in a window of its own from the settings page.
/// </summary>
public sealed partial class CompassCalibrationPage : Page
{
    public CompassCalibrationViewModel ViewModel { get; }

    public CompassCalibrationPage()
    {
        ViewModel = Ioc.Default.GetRequiredService<CompassCalibrationViewModel>();
        InitializeComponent();
        // Closing the window unloads the page; it is not navigated away from.
        Unloaded += OnPageUnloaded;
    }

    protected override async void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // The home page's poll pauses while the page is open, so it does not disturb the sensors.
        ViewModel.setCompassCalibrationPageEnabled(true);
        await ViewModel.InitializeAsync();
    }

    private void OnPageUnloaded(object sender, RoutedEventArgs e)
    {
        ViewModel.setCompassCalibrationPageEnabled(false);
        ViewModel.Dispose();
    }
}
