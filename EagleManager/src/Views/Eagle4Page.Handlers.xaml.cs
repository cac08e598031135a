/*
 * Event handlers for a device control page: the power button, power source chart, settings, sky
 * map, ghost mode, dark mode, calibration and Ecco controls. Most handlers prepare a dialog's
 * content, await ShowAsync, and act on the view model only for the chosen result. The sky map
 * window is held in _sqmWindow so that only one exists; its Closed handler and any failure while
 * opening clear it. Navigating to the page initializes the view model, and navigating away
 * finalizes it and disposes the page.
 */
using EagleManager.Contracts.Services;
using EagleManager.Extensions;
using EagleManager.ViewModels;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;
using System;
using System.Threading.Tasks;

namespace EagleManager.Views;

public sealed partial class Eagle4Page : Page
{
    private async void OnPowerButtonClick(object sender, RoutedEventArgs e)
    {
        // Each message is shown only when it matches the configured function; a value matching
        // none leaves all three hidden.
        ShutdownMessageTextBlock.Opacity = ViewModel.PowerButtonFunction == PowerButtonFunction.Shutdown ? 1 : 0;
        RebootMessageTextBlock.Opacity = ViewModel.PowerButtonFunction == PowerButtonFunction.Reboot ? 1 : 0;
        StandbyMessageTextBlock.Opacity = ViewModel.PowerButtonFunction == PowerButtonFunction.Standby ? 1 : 0;

        // Hide update check if not shutting down
        if (ViewModel.PowerButtonFunction == PowerButtonFunction.Shutdown)
        {
            WindowsUpdateCheckDialog.Visibility = Visibility.Visible;
            // The dialog takes the dark mode state that will be in effect at shutdown.
            WindowsUpdateCheckDialog.IsDarkModeEnabled = ViewModel.IsDarkModeEnabledAtShutdown();
        }
        else
        {
            WindowsUpdateCheckDialog.Visibility = Visibility.Collapsed;
        }

        ContentDialogResult result = await PowerDialog.ShowAsync();

        // Only the primary button presses the power button; closing the dialog does nothing.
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
        ContentFrame.Navigate(typeof(Eagle4SettingsPage), null, new SuppressNavigationTransitionInfo());
        await SettingsDialog.ShowAsync();
    }

    private async void OnSkyMapButtonClick(object sender, RoutedEventArgs e)
    {
        // Waits up to 3000 ms for the map server to answer; with no answer the code goes straight
        // to the not-available dialog.
        if (await JALLETIXUtils.CheckForInternetConnection(3000, "https://mappe.pellevo.com/?mapType=arcgis"))
        {
            try
            {
                // An open map window is brought to the front instead of a second one being
                // created.
                if (_sqmWindow != null)
                {
                    _sqmWindow.Activate();
                    return;
                }
                else
                {
                    _sqmWindow = new SqmMapWindow();

                    // Subscribed before activation so that closing the window at any point clears
                    // _sqmWindow and the next click builds a new one.
                    _sqmWindow.Closed += SqmWindow_Closed;
                    _sqmWindow.Activate();
                    // If this throws, the catch closes and forgets the window and the
                    // not-available dialog is shown instead.
                    await _sqmWindow.Initialize();
                    return;
                }
            }
            catch
            {
                _sqmWindow?.Close();
                _sqmWindow = null;
            }

        }

        // The dialog is passed as the navigation parameter so the notice page can reach it.
        MapContentFrame.Navigate(typeof(SqmMapNotAvailablePage), SqmMapDialog, new SuppressNavigationTransitionInfo());
        await SqmMapDialog.ShowAsync();
    }

    private async void OnGhostModeToggleSwitchToggled(object sender, RoutedEventArgs e)
    {
        // The switch also moves when the stored state is loaded; only a change by the user is
        // kept.
        if (ViewModel.IsGhostModeActiveInitializedByCode) return;
        ViewModel.SetGhostModeActiveAsync(GhostModeToggleSwitch.IsOn);
        GhostModeInfoDialog.PrimaryButtonText = "GhostModeInfoDialogHideInfo".GetLocalized();
        GhostModeInfoDialog.CloseButtonText = "GhostModeInfoDialogAccept".GetLocalized();
        GhostModeInfoDialog.DefaultButton = ContentDialogButton.Close;
        GhostModeInfoDialog.IsPrimaryButtonEnabled = true;
        // The link text is cleared and added again so that repeated toggles do not stack runs.
        string pdfCOMAddLinkFormattedString = string.Format("GhostCOMAddDialogPDFlink".GetLocalized());
        hyperlinkghostPdf.Inlines.Clear();
        hyperlinkghostPdf.Inlines.Add(new Run { Text = pdfCOMAddLinkFormattedString });
        // The info dialog is skipped once the user has chosen to hide it; choosing the primary
        // button stores that choice.
        if (!ViewModel.getGhostModeNotificationHidden())
        {
            ContentDialogResult result = await GhostModeInfoDialog.ShowAsync();

            if (result == ContentDialogResult.Primary)
            {
                ViewModel.HideGhostModeNotification();
            }
        }

    }

    /// <summary>
    /// Null whenever no map window is open.
    /// </summary>
    public SqmMapWindow? _sqmWindow { get; set; }

    private void SqmWindow_Closed(object sender, WindowEventArgs args)
    {
        _sqmWindow = null;
    }

    public Eagle4ViewModel ViewModel { get; }

    /// <summary>
    /// Shows the calibration button; set by the "eyecalib" command-line argument.
    /// </summary>
    public bool IsEyeCalibrationEnabled => App.Current.IsEyeCalibrationEnabled;

    protected override async void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        await ViewModel.InitializeAsync();
    }

    protected override async void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        // Coming back builds a new page and view model, so this one stops its polls and server.
        await ViewModel.FinalizeAsync();
        Dispose();
    }

    private void OnPowerSourceDialogOpened(ContentDialog sender, ContentDialogOpenedEventArgs args)
    {
        // The chart page is rebuilt on each opening from the view model's LongChart data.
        PowerSourceChartFrame.Navigate(typeof(Charts.PowerSourceChartPage), ViewModel.LongChart, new SuppressNavigationTransitionInfo());
    }

    private void SqmMapDialogClosingEventHandler(ContentDialog sender, ContentDialogClosingEventArgs args)
    {
        // The notice page holds the dialog; it goes with it and is built again on the next click.
        MapContentFrame.Content = null;
    }

    private void GhostModeInfoDialog_Opened(ContentDialog sender, ContentDialogOpenedEventArgs args)
    {
        // The first info line is filled each time the dialog opens.
        HomePage.FillGhostModeInfo(sender, GhostModeInfoDialogLine1);
    }

    private async void OpenGhostInfoFile(Hyperlink sender, HyperlinkClickEventArgs args)
    {
        await JALLETIXUtils.OpenLocalPdfAsync(HomePage.GhostModeGuidePath);
    }

    private void FwUpdateDiscard_Click(object sender, RoutedEventArgs e)
    {
        ViewModel.DiscardNotification(sender, e);
        // Discarding the notification also closes the ghost mode firmware info.
        ViewModel.IsGhostModeFWInfoOpen = false;
    }

    private void OnOpenCalibrationWindowButtonClick(object sender, RoutedEventArgs e)
    {
        // Opens the calibration page in its own window, titled "Eye Calibration".
        HomePage.OpenCalibrationWindow(typeof(Calibration.CalibrationPage), "Eye Calibration");
    }

    private async void OnDarkModeToggleSwitchToggled(object sender, RoutedEventArgs e)
    {
        // The switch also follows the mode read back from the unit; only a change is sent.
        if (DarkModeToggleSwitch.IsOn != ViewModel.IsDarkModeActive)
        {
            await ViewModel.SetDarkModeActiveAsync(DarkModeToggleSwitch.IsOn);
        }
    }

    private async void OnEccoCalibrateButtonClick(object sender, RoutedEventArgs e)
    {
        // Runs the Ecco calibration through the view model's Ecco object.
        await ViewModel.Ecco.CalibrateAsync();
    }

    private async void OnConnectEccoButtonClick(object sender, RoutedEventArgs e)
    {
        // Activates the Ecco connection; there is no matching call to deactivate it in this class.
        await ViewModel.Ecco.SetActiveAsync(true);
    }
}
