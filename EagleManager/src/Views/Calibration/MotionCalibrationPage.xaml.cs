using CommunityToolkit.Mvvm.DependencyInjection;
using EagleManager.ViewModels.Calibration;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace EagleManager.Views.Calibration;

/// <summary>
/// Motion sensor calibration (gyroscope bias, compass, inclinometer), opened in a window of its own
/// from the home page.
/// </summary>
public sealed partial class MotionCalibrationPage : Page
{
    public MotionCalibrationViewModel ViewModel { get; }

    public MotionCalibrationPage()
    {
        ViewModel = Ioc.Default.GetRequiredService<MotionCalibrationViewModel>();
        InitializeComponent();
        // Closing the window unloads the page; it is not navigated away from.
        Unloaded += OnPageUnloaded;
    }

    protected override async void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // The home page's poll pauses while the page is open, so it does not disturb the sensors.
        ViewModel.setMotionCalibrationPageEnabled(true);
        await ViewModel.InitializeAsync();
    }

    private void OnPageUnloaded(object sender, RoutedEventArgs e)
    {
        ViewModel.setMotionCalibrationPageEnabled(false);
        ViewModel.Dispose();
    }
}
