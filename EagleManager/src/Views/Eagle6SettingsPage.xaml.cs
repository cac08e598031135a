/*
 * Code-behind for a settings page whose view model comes from the Ioc.Default container. The
 * constructor aligns the power-button and configuration selectors with the view model's current
 * values, and the selection handlers write later choices back to it. Four port number boxes feed
 * current limits into the view model's CurrentPorts only after all four have loaded. Unloading
 * applies the maximum currents, stamps the settings and calls the view model's close handler.
 * Buttons open a license window, a compass calibration window, a USB hub reset or firmware update
 * mode.
 */
using CommunityToolkit.Mvvm.DependencyInjection;
using EagleManager.Contracts.Services;
using EagleManager.Extensions;
using EagleManager.ViewModels;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;

namespace EagleManager.Views;

public sealed partial class Eagle6SettingsPage : Page
{
    public Eagle6SettingsPage()
    {
        // The view model is resolved before InitializeComponent, so any markup that reads
        // ViewModel during loading sees a value.
        ViewModel = Ioc.Default.GetService<Settings6ViewModel>();
        InitializeComponent();
        SetNumberBoxNumberFormatter(AmbientTemperatureOffsetNumberBox);

        // Each radio button's Tag holds a PowerButtonFunction; the first one equal to the view
        // model's value is selected, and none is selected if no Tag matches.
        foreach (var item in PowerButtonFunctionRadioButtons.Items)
        {
            var radio = (RadioButton)item;
            if ((PowerButtonFunction)radio.Tag == ViewModel.PowerButtonFunction)
            {
                PowerButtonFunctionRadioButtons.SelectedItem = item;
                break;
            }
        }

        // Menu entries that are not NavigationViewItem are skipped before their Tag is cast to
        // ButtonsConfiguration.
        foreach (var item in ConfigurationNavView.MenuItems)
        {
            if (item is not NavigationViewItem navitem)
                continue;

            if ((ButtonsConfiguration)navitem.Tag == ViewModel.SelectedButtonsConfiguration)
            {
                ConfigurationNavView.SelectedItem = item;
                break;
            }
        }
    }

    private Microsoft.UI.Xaml.Controls.ContentDialog? _dialog;
    private LicenseWindow? _licenseWindow;
    private Window? _compasscalibrationWindow;

    public Settings6ViewModel ViewModel { get; }
    private int _portNumberBoxReady = 0;

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        // A ContentDialog passed as the navigation parameter is kept so the firmware update button
        // can hide it; any other parameter leaves the field null.
        _dialog = e.Parameter as Microsoft.UI.Xaml.Controls.ContentDialog;
    }

    protected override void OnNavigatingFrom(NavigatingCancelEventArgs e)
    {
        base.OnNavigatingFrom(e);
        ViewModel.Dispose();
    }

    private void OnPowerButtonFunctionRadioButtonsSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Only the first newly added item is read; its Tag carries the PowerButtonFunction.
        if (e.AddedItems?[0] is RadioButton radio)
        {
            ViewModel.PowerButtonFunction = (PowerButtonFunction)radio.Tag;
        }
    }

    /// <summary>
    /// Returns Visible only when both configurations are equal and Collapsed otherwise.
    /// </summary>
    private Visibility DisplayIf(ButtonsConfiguration left, ButtonsConfiguration right)
    {
        return left == right ? Visibility.Visible : Visibility.Collapsed;
    }

    private void OnConfigurationNavViewSelectionChanged(NavigationView sender, NavigationViewSelectionChangedEventArgs args)
    {
        if (args.SelectedItemContainer is not null)
        {
            ViewModel.SelectedButtonsConfiguration = (ButtonsConfiguration)args.SelectedItemContainer.Tag;
        }
    }

    /// <summary>
    /// Values are rounded half up to steps of 0.1 and shown with one fraction digit, so 0.75
    /// displays as 0.8.
    /// </summary>
    private static void SetNumberBoxNumberFormatter(NumberBox numberBox)
    {
        var rounder = new Windows.Globalization.NumberFormatting.IncrementNumberRounder()
        {
            Increment = 0.1,
            RoundingAlgorithm = Windows.Globalization.NumberFormatting.RoundingAlgorithm.RoundHalfUp
        };
        var formatter = new Windows.Globalization.NumberFormatting.DecimalFormatter()
        {
            IntegerDigits = 1,
            FractionDigits = 1,
            NumberRounder = rounder
        };
        numberBox.NumberFormatter = formatter;
    }

    private void AmbientTemperatureOffsetNumberBox_ValueChanged(NumberBox sender, NumberBoxValueChangedEventArgs args)
    {
        // A cleared box reports NaN; it is reset to 0.
        if (double.IsNaN(args.NewValue))
        {
            sender.Value = 0;
        }
    }

    private void PortNumberBox_ValueChanged(NumberBox sender, NumberBoxValueChangedEventArgs args)
    {
        // Changes are ignored until four Loaded events have been counted, so values raised while
        // the boxes are still loading are not written to the view model.
        if (_portNumberBoxReady < 4)
            return;

        if (double.IsNaN(args.NewValue))
        {
            // A cleared box falls back to its Minimum before the limit is computed.
            sender.Value = sender.Minimum;
        }

        // The limit runs opposite to the box value: a value of 3 gives a limit of 8.
        var limit = 11 - sender.Value;

        // The box's Tag selects the port, and tags 1 to 4 map to CurrentPorts indices 3, 4, 1 and
        // 2; any other Tag writes nothing.
        switch ((int)sender.Tag)
        {
            case 1:
                ViewModel.CurrentPorts[3].CurrentLimit = limit;
                break;
            case 2:
                ViewModel.CurrentPorts[4].CurrentLimit = limit;
                break;
            case 3:
                ViewModel.CurrentPorts[1].CurrentLimit = limit;
                break;
            case 4:
                ViewModel.CurrentPorts[2].CurrentLimit = limit;
                break;
        }
    }

    private void PortNumberBox_Loaded(object sender, RoutedEventArgs e)
    {
        ++_portNumberBoxReady;
    }

    private void OnPageLoaded(object sender, RoutedEventArgs e)
    {
        ViewModel.OnPageOpen(sender, e);
    }

    private void OnPageUnloaded(object sender, RoutedEventArgs e)
    {
        // Maximum currents are applied and the timestamp is set before the view model's page-close
        // handler runs.
        ViewModel.ApplyMaxCurrents();
        ViewModel.SetSettingsTimestamp();
        ViewModel.OnPageClose(sender, e);
    }

    private void OnStartFirmwareUpdateModeButtonClick(object sender, RoutedEventArgs e)
    {
        _dialog?.Hide();
        MainWindow.Current.NavigateTo(MainWindowPage.FirmwareUpdate, new SuppressNavigationTransitionInfo());
    }

    private async void OnShowLicenseButtonClick(object sender, RoutedEventArgs e)
    {
        try
        {
            // An existing license window is brought forward instead of opening a second one.
            if (null != _licenseWindow)
            {
                _licenseWindow.Activate();
                return;
            }

            _licenseWindow = new LicenseWindow();

            _licenseWindow.Activate();

            await _licenseWindow.readLicenseAsync();
        }
        catch (Exception)
        {
            // If creating the window or reading the license throws, the reference is cleared so
            // the next click opens a new window.
            _licenseWindow = null;
        }
    }

    private async void OnResetUSBHubButtonClick(object sender, RoutedEventArgs e)
    {
        await ViewModel.ResetUSBHUBAsync();
    }

    private void OnUserSettingsCompassCalibrationButtonClick(object sender, RoutedEventArgs e)
    {
        var window = new Window();
        var frame = new Microsoft.UI.Xaml.Controls.Frame();
        window.Title = "Compass Calibration";

        window.Content = frame;
        frame.Navigate(typeof(Calibration.CompassCalibrationPage), null, new SuppressNavigationTransitionInfo());

        window.SetIcon(App.Current.IconPath);
        window.Activate();

        _compasscalibrationWindow = window;
        // Clearing the field when the window closes drops the reference to the closed window.
        window.Closed += (_, _) =>
        {
            _compasscalibrationWindow = null;
        };
    }
}
