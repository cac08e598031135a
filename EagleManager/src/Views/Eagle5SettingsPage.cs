/*
 * Device settings page that takes its SettingsViewModel from the Ioc container, preselects its
 * controls from the view model's current values, and writes user selections back to it. The four
 * port number boxes turn each displayed value into a current limit and store it on a port chosen
 * by the box's Tag. When the page unloads, the pending current limits and motion sensitivity are
 * applied. A ContentDialog passed as the navigation parameter is kept so it can be hidden before
 * the main window switches to firmware update.
 */
using System;
using CommunityToolkit.Mvvm.DependencyInjection;
using EagleManager.Contracts.Services;
using EagleManager.ViewModels;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace EagleManager.Views;

public sealed partial class Eagle5SettingsPage : Page
{
    private ContentDialog? _dialog;
    private LicenseWindow? _licenseWindow;
    private int _portNumberBoxReady;

    public SettingsViewModel ViewModel { get; }

    public Eagle5SettingsPage()
    {
        ViewModel = Ioc.Default.GetService<SettingsViewModel>();
        InitializeComponent();

        SetNumberBoxNumberFormatter(AmbientTemperatureOffsetNumberBox);

        // Selects the radio button whose Tag matches the stored PowerButtonFunction; every item is
        // cast to RadioButton, so the group must hold only RadioButtons.
        foreach (RadioButton rb in PowerButtonFunctionRadioButtons.Items)
        {
            if (((PowerButtonFunction)rb.Tag) == ViewModel.PowerButtonFunction)
            {
                PowerButtonFunctionRadioButtons.SelectedItem = rb;
                break;
            }
        }

        // Entries that are not NavigationViewItems, such as headers or separators, are skipped by
        // the pattern match.
        foreach (var item in ConfigurationNavView.MenuItems)
        {
            if (item is NavigationViewItem nvi && (ButtonsConfiguration)nvi.Tag == ViewModel.SelectedButtonsConfiguration)
            {
                ConfigurationNavView.SelectedItem = item;
                break;
            }
        }
        
    }
    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        // Null when no dialog was passed, so the later Hide call does nothing.
        _dialog = e.Parameter as ContentDialog;
    }
    protected override void OnNavigatingFrom(NavigatingCancelEventArgs e)
    {
        base.OnNavigatingFrom(e);
        ViewModel.Dispose();
    }
    private void OnPowerButtonFunctionRadioButtonsSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Only the first newly selected radio button is read, and its Tag is written back to the
        // view model.
        if ((e.AddedItems?[0] is RadioButton rb))
        {
            ViewModel.PowerButtonFunction = (PowerButtonFunction)rb.Tag;
        }
    }
    /// <summary>
    /// For example, Visible when both arguments hold the same configuration and Collapsed
    /// otherwise.
    /// </summary>
    private Visibility DisplayIf(ButtonsConfiguration left, ButtonsConfiguration right)
    {
        return left == right ? Visibility.Visible : Visibility.Collapsed;
    }

    private void OnConfigurationNavViewSelectionChanged(NavigationView sender, NavigationViewSelectionChangedEventArgs args)
    {
        if (args.SelectedItemContainer != null)
        {
            ViewModel.SelectedButtonsConfiguration = (ButtonsConfiguration)args.SelectedItemContainer.Tag;
        }
    }
    /// <summary>
    /// Rounds to steps of 0.1, half up, and shows one fraction digit, so 2.25 displays as 2.3.
    /// Values from -1 to 1 keep a leading zero, as in 0.5.
    /// </summary>
    private static void SetNumberBoxNumberFormatter(NumberBox numberBox)
    {
        var rounder = new Windows.Globalization.NumberFormatting.IncrementNumberRounder
        {
            Increment = 0.1,
            RoundingAlgorithm = Windows.Globalization.NumberFormatting.RoundingAlgorithm.RoundHalfUp
        };
        var formatter = new Windows.Globalization.NumberFormatting.DecimalFormatter
        {
            IntegerDigits = 1,
            FractionDigits = 1,
            NumberRounder = rounder
        };

        numberBox.NumberFormatter = formatter;
    }

    private void AmbientTemperatureOffsetNumberBox_ValueChanged(NumberBox sender, NumberBoxValueChangedEventArgs args)
    {
        // A cleared box reports NaN, which is replaced with 0.
        if (double.IsNaN(args.NewValue))
        {
            sender.Value = 0;
        }
    }

    private void PortNumberBox_ValueChanged(NumberBox sender, NumberBoxValueChangedEventArgs args)
    {
        // Changes are ignored until Loaded has fired four times, so values set while the boxes are
        // still loading do not overwrite port limits.
        if (_portNumberBoxReady < 4)
        {
            return;
        }
        if (double.IsNaN(args.NewValue))
        {
            sender.Value = sender.Minimum;
        }
        // The box shows the inverse of the limit: a value of 3 gives 8, and a value of 10 gives 1.
        double ToA = 11 - sender.Value;
        // Tags map 1 to port 3, 2 to port 4, 3 to port 1 and 4 to port 2; any other tag changes
        // nothing.
        switch ((int)sender.Tag)
        {
            case 1:
                ViewModel.CurrentPorts[3].CurrentLimit = ToA;
                break;
            case 2:
                ViewModel.CurrentPorts[4].CurrentLimit = ToA;
                break;
            case 3:
                ViewModel.CurrentPorts[1].CurrentLimit = ToA;
                break;
            case 4:
                ViewModel.CurrentPorts[2].CurrentLimit = ToA;
                break;
        }
    }

    private void PortNumberBox_Loaded(object sender, RoutedEventArgs e)
    {
        _portNumberBoxReady += 1;
    }

    private async void OnPageUnloaded(object sender, RoutedEventArgs e)
    {
        // Limits gathered while the page was open are sent here in one batch, followed by the
        // motion sensitivity.
        ViewModel.ApplyMaxCurrents();
        await ViewModel.SetMotionSensitivityAsync();
    }

    private void OnStartFirmwareUpdateModeButtonClick(object sender, RoutedEventArgs e)
    {
        _dialog?.Hide();
        MainWindow.Current.NavigateTo(MainWindowPage.FirmwareUpdate, new Microsoft.UI.Xaml.Media.Animation.SuppressNavigationTransitionInfo());
    }

    private async void OnShowLicenseButtonClick(object sender, RoutedEventArgs e)
    {
        try
        {
            // At most one license window is kept; a second click reactivates it instead of opening
            // a new one.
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
            // Clearing the reference lets the next click create a fresh window after a failed open
            // or read.
            _licenseWindow = null;
        }
    }

    private async void OnResetUSBHubButtonClick(object sender, RoutedEventArgs e)
    {
        await ViewModel.ResetUSBHUBAsync();
    }
}
