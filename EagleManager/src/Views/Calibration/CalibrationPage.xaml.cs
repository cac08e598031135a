using CommunityToolkit.Mvvm.DependencyInjection;
using EagleManager.ViewModels.Calibration;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace EagleManager.Views.Calibration;

/// <summary>
/// Eye (light sensor) calibration, opened in a window of its own from the home page.
/// </summary>
public sealed partial class CalibrationPage : Page
{
    public CalibrationViewModel ViewModel { get; }

    public CalibrationPage()
    {
        // Resolved before InitializeComponent, because x:Bind reads ViewModel while the page
        // initializes.
        ViewModel = Ioc.Default.GetRequiredService<CalibrationViewModel>();
        InitializeComponent();
        // Closing the window unloads the page; it is not navigated away from.
        Unloaded += OnPageUnloaded;
    }

    protected override async void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // While the page is open the home page's poll also asks for the last sensor readings.
        ViewModel.setCalibrationPageEnabled(true);
        await ViewModel.InitializeAsync();
    }

    private void OnPageUnloaded(object sender, RoutedEventArgs e)
    {
        ViewModel.setCalibrationPageEnabled(false);
        ViewModel.Dispose();
    }

    private async void OnDarkModeToggleSwitchToggled(object sender, RoutedEventArgs e)
    {
        // The switch also moves when the view model reads the mode back; only a change by the
        // user is sent to the unit.
        bool isOn = ((ToggleSwitch)sender).IsOn;
        if (isOn != ViewModel.IsDarkModeActive)
        {
            await ViewModel.SetDarkModeActiveAsync(isOn);
        }
    }
}
