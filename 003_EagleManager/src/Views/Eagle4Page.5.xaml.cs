using EagleManager.Contracts.Services;
using EagleManager.Extensions;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Media.Animation;
using System;
using System.Threading.Tasks;

namespace EagleManager.Views;

public sealed partial class Eagle4Page : Page
{
    private async void PowerButton_Click(object sender, RoutedEventArgs e)
    {
        // Exactly one of the three messages is visible, matching the current power button
        // function. Opacity is used instead of Visibility, so the dialog keeps the same size for
        // each function.
        ShutdownMessageTextBlock.Opacity = ViewModel.PowerButtonFunction == PowerButtonFunction.Shutdown ? 1 : 0;
        RebootMessageTextBlock.Opacity = ViewModel.PowerButtonFunction == PowerButtonFunction.Reboot ? 1 : 0;
        StandbyMessageTextBlock.Opacity = ViewModel.PowerButtonFunction == PowerButtonFunction.Standby ? 1 : 0;

        // Hide update check if not shutting down
        if (ViewModel.PowerButtonFunction == PowerButtonFunction.Shutdown)
        {
            WindowsUpdateCheckDialog.Visibility = Visibility.Visible;
            WindowsUpdateCheckDialog.IsDarkModeEnabled = ViewModel.IsDarkModeEnabledAtShutdown();
        }
        else
        {
            WindowsUpdateCheckDialog.Visibility = Visibility.Collapsed;
        }

        ContentDialogResult result = await PowerDialog.ShowAsync();

        // The unit is only acted on after the primary button is confirmed. Closing or cancelling
        // the dialog does nothing.
        if (result == ContentDialogResult.Primary)
        {
            await ViewModel.PressPowerButtonAsync();
        }

    }

    private async void PowerDialogShortcutButton_Click(object sender, RoutedEventArgs e)
    {
        await PowerSourceDialog.ShowAsync();
    }

    private async void SettingsDialogShortcutButton_Click(object sender, RoutedEventArgs e)
    {
        // The settings page is loaded into the frame before the dialog opens, so the dialog never
        // appears empty.
        ContentFrame.Navigate(typeof(Eagle4SettingsPage), null, new SuppressNavigationTransitionInfo());
        await SettingsDialog.ShowAsync();
    }

    private async void MapButton_Click(object sender, RoutedEventArgs e)
    {
        if (await JALLETIXUtils.CheckForInternetConnection(3000, "https://maps.example/?mapType=arcgis"))
        {
            try
            {
                // Only one map window exists at a time. A second click brings the open window
                // forward instead of creating another.
                if (_sqmWindow != null)
                {
                    _sqmWindow.Activate();
                    return;
                }
                else
                {
                    _sqmWindow = new SqmMapWindow();
                    _sqmWindow.Activate();
                    await _sqmWindow.Initialize();

                    // The Closed handler clears the field, so the next click builds a new window
                    // instead of activating a closed one.
                    _sqmWindow.Closed += SqmWindow_Closed;
                    return;
                }
            }
            catch
            {
                return;
            }

        }

        // When the connectivity check fails, an offline notice is shown in a dialog instead of the
        // map window. The dialog is passed as the navigation parameter so the notice page can
        // refer to it.
        MapContentFrame.Navigate(typeof(SqmMapNotAvailablePage), SqmMapDialog, new SuppressNavigationTransitionInfo());
        await SqmMapDialog.ShowAsync();
    }

    private async Task GhostModeSwitch_Toggled(object sender, RoutedEventArgs e)
    {
        GhostModeInfoDialog.PrimaryButtonText = "GhostModeInfoDialogHideInfo".GetLocalized();
        GhostModeInfoDialog.CloseButtonText = "GhostModeInfoDialogAccept".GetLocalized();
        GhostModeInfoDialog.DefaultButton = ContentDialogButton.Close;
        GhostModeInfoDialog.IsPrimaryButtonEnabled = true;
        string pdfCOMAddLinkFormattedString = string.Format("GhostCOMAddDialogPDFlink".GetLocalized());
        hyperlinkghostPdf.Inlines.Clear();
        hyperlinkghostPdf.Inlines.Add(new Run { Text = pdfCOMAddLinkFormattedString });
        // The notice stays until the user picks the primary button. Accepting only closes it for
        // this time.
        if (!ViewModel.getGhostModeNotificationHidden())
        {
            ContentDialogResult result = await GhostModeInfoDialog.ShowAsync();

            if (result == ContentDialogResult.Primary)
            {
                ViewModel.HideGhostModeNotification();
            }
        }

    }

    public SqmMapWindow? _sqmWindow { get; set; }

    private void SqmWindow_Closed(object sender, WindowEventArgs args)
    {
        _sqmWindow = null;
    }

}
