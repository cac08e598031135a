/*
 * Handles the clicks and toggles of the device page. Most handlers either show a modal dialog,
 * after filling or navigating its frame, or pass the request to ViewModel and await it. The sky
 * map window is kept in _sqmWindow so that at most one is open at a time. Its Closed handler and
 * the failure path both clear that field, so the next click builds a new window. The ghost mode
 * notice follows a user toggle and is skipped once the view model records that it was hidden.
 */
using System;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI.WindowManagement;

using EagleManager.Contracts.Services;
using EagleManager.Extensions;
using EagleManager.Services;

using KSociety.SharpCubeProgrammer;

using ManagedNativeWifi;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EagleManager.Views;

public sealed partial class Eagle6Page : Page
{
    private async void OnPowerButtonClick(object sender, RoutedEventArgs e)
    {
        // The message for the current function is made visible and the other two are hidden
        // through opacity. If the function is none of the three, all three stay hidden.
        ShutdownMessageTextBlock.Opacity = ViewModel.PowerButtonFunction == PowerButtonFunction.Shutdown ? 1 : 0;
        RebootMessageTextBlock.Opacity = ViewModel.PowerButtonFunction == PowerButtonFunction.Reboot ? 1 : 0;
        StandbyMessageTextBlock.Opacity = ViewModel.PowerButtonFunction == PowerButtonFunction.Standby ? 1 : 0;
        if (ViewModel.PowerButtonFunction == PowerButtonFunction.Shutdown)
        {
            // The update check panel appears only for a shutdown, with its dark mode flag read
            // from the view model at that moment.
            WindowsUpdateCheckDialog.Visibility = Visibility.Visible;
            WindowsUpdateCheckDialog.IsDarkModeEnabled = ViewModel.IsDarkModeEnabledAtShutdown();
        }
        else
        {
            WindowsUpdateCheckDialog.Visibility = Visibility.Collapsed;
        }
        // The press is sent only when the user confirms with the primary button; any other way of
        // closing the dialog sends nothing.
        ContentDialogResult result = await PowerDialog.ShowAsync();
        if (result == ContentDialogResult.Primary)
        {
            await ViewModel.PressPowerButtonAsync();
        }
    }

    private async void OnPowerConsumptionButtonClick(object sender, RoutedEventArgs e)
    {
        await PowerSourceDialog.ShowAsync();
    }

    private async void OnSettingsButtonClick(object sender, RoutedEventArgs e)
    {
        // The settings page is loaded into the dialog's frame, with the dialog passed as the
        // navigation parameter, before the dialog is shown.
        ContentFrame.Navigate(typeof(Eagle6SettingsPage), SettingsDialog, new SuppressNavigationTransitionInfo());
        ContentDialogResult result = await SettingsDialog.ShowAsync();
    }

    private async void OnSkyMapButtonClick(object sender, RoutedEventArgs e)
    {
        // The map window opens only if the address answers within the 3000 timeout passed here;
        // otherwise a notice page is shown inside SqmMapDialog.
        bool IsNetworkReady = await JALLETIXUtils.CheckForInternetConnection(3000, "https://mappe.pellevo.com/?mapType=arcgis");
        if (IsNetworkReady)
        {
            try
            {
                // A repeated click brings the existing window forward instead of creating a second
                // one.
                if (_sqmWindow != null)
                {
                    _sqmWindow.Activate();
                    return; // Exit if the window is already created
                }

                _sqmWindow = new SqmMapWindow();
                // The Closed handler is attached before Initialize runs, so closing the window
                // while it loads still clears the field.
                _sqmWindow.Closed += SqmWindow_Closed;
                _sqmWindow.Activate();
                await _sqmWindow.Initialize();
            }
            catch (Exception)
            {
                // If creation or Initialize throws, the partly built window is disposed and the
                // field is cleared, so the next click starts over.
                if (_sqmWindow != null)
                {
                    _sqmWindow.Dispose();
                }
                _sqmWindow = null;
            }
        }
        else
        {
            MapContentFrame.Navigate(typeof(SqmMapNotAvailablePage), SqmMapDialog, new SuppressNavigationTransitionInfo());
            await SqmMapDialog.ShowAsync();
        }
    }

    /// <summary>
    /// Resets the notice's buttons and link text on every call. It then shows the notice unless the
    /// view model says it was hidden, and choosing the primary button records that choice.
    /// </summary>
    private async Task GhostModeInfoContentShown(object sender, EventArgs e)
    {
        GhostModeInfoDialog.PrimaryButtonText = "Don't show again";
        GhostModeInfoDialog.CloseButtonText = "OK";
        GhostModeInfoDialog.DefaultButton = ContentDialogButton.Primary;
        GhostModeInfoDialog.IsPrimaryButtonEnabled = true;
        string linkText = string.Format("GhostCOMAddDialogPDFlink".GetLocalized());
        hyperlinkghostPdf.Inlines.Clear();
        hyperlinkghostPdf.Inlines.Add(new Run { Text = linkText });
        if (!ViewModel.getGhostModeNotificationHidden())
        {
            var result = await GhostModeInfoDialog.ShowAsync();
            if (result == ContentDialogResult.Primary)
            {
                ViewModel.HideGhostModeNotification();
            }
        }
    }

    /// <summary>
    /// Holds the open sky map window, or null when none is open.
    /// </summary>
    private SqmMapWindow? _sqmWindow;

    private void SqmWindow_Closed(object sender, WindowEventArgs args)
    {
        _sqmWindow = null;
    }

    private async void OnGhostModeToggleSwitchToggled(object sender, RoutedEventArgs e)
    {
        // The switch also moves when the stored state is loaded; only a change by the user is
        // kept, and it shows the notice.
        if (ViewModel.IsGhostModeActiveInitializedByCode) return;
        ViewModel.SetGhostModeActiveAsync(GhostModeToggleSwitch.IsOn);
        await GhostModeInfoContentShown(sender, EventArgs.Empty);
    }

    private async void OnDarkModeToggleSwitchToggled(object sender, RoutedEventArgs e)
    {
        // The switch also follows the mode read back from the unit; only a change is sent.
        if (DarkModeToggleSwitch.IsOn != ViewModel.IsDarkModeActive)
        {
            await ViewModel.SetDarkModeActiveAsync(DarkModeToggleSwitch.IsOn);
        }
    }

    private void OnPowerSourceDialogOpened(ContentDialog sender, ContentDialogOpenedEventArgs args)
    {
        // The chart page is navigated to each time the dialog opens, so it receives the current
        // ViewModel.LongChart.
        PowerSourceChartFrame.Navigate(typeof(Charts.PowerSourceChartPage), ViewModel.LongChart, new SuppressNavigationTransitionInfo());
    }

    private void SqmMapDialogClosingEventHandler(ContentDialog sender, ContentDialogClosingEventArgs args)
    {
        // The notice page holds the dialog; it goes with it and is built again on the next click.
        MapContentFrame.Content = null;
    }

    private void GhostModeInfoDialog_Opened(ContentDialog sender, ContentDialogOpenedEventArgs args)
    {
        HomePage.FillGhostModeInfo(sender, GhostModeInfoDialogLine1);
    }

    private async void OpenGhostInfoFile(Hyperlink sender, HyperlinkClickEventArgs args)
    {
        await JALLETIXUtils.OpenLocalPdfAsync(HomePage.GhostModeGuidePath);
    }

    private void StartFirmwareUpdateModeButton_Click(object sender, RoutedEventArgs e)
    {
        MainWindow.Current.NavigateTo(MainWindowPage.FirmwareUpdate, new SuppressNavigationTransitionInfo());
    }

    private void FwUpdateDiscard_Click(object sender, RoutedEventArgs e)
    {
        // Discarding the firmware notice also closes the ghost mode firmware info.
        ViewModel.DiscardNotification(sender, e);
        ViewModel.IsGhostModeFWInfoOpen = false;
    }

    private void OnOpenCalibrationWindowButtonClick(object sender, RoutedEventArgs e)
    {
        // Both calibration buttons share HomePage.OpenCalibrationWindow, differing only in the
        // page type and the window title.
        HomePage.OpenCalibrationWindow(typeof(Calibration.CalibrationPage), "Eye Calibration");
    }

    private void OnOpenMotionCalibrationWindowButtonClick(object sender, RoutedEventArgs e)
    {
        HomePage.OpenCalibrationWindow(typeof(Calibration.MotionCalibrationPage), "Motion Calibration");
    }

    private async void OnEccoCalibrateButtonClick(object sender, RoutedEventArgs e)
    {
        await ViewModel.Ecco.CalibrateAsync();
    }

    private async void OnConnectEccoButtonClick(object sender, RoutedEventArgs e)
    {
        await ViewModel.Ecco.SetActiveAsync(true);
    }
}
