using System.IO.Pipes;
using CommunityToolkit.Mvvm.DependencyInjection;
using EagleManager.Contracts.Services;
using EagleManager.Extensions;
using System.Net.NetworkInformation;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI;
using Microsoft.UI.Composition;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Input;
using Microsoft.UI.Text;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Navigation;
using EagleManager.Controls;
using EagleManager.ViewModels;
using Windows.ApplicationModel;
using Windows.Devices.Enumeration;
using Windows.Devices.Geolocation;
using Windows.Foundation;
using Windows.Graphics;

namespace EagleManager.Views
{
    public sealed partial class Eagle5Page : Page
    {
        public Eagle5Page()
        {
            // ViewModel is resolved by its initializer, before InitializeComponent, because x:Bind
            // reads it while the page initializes.
            this.InitializeComponent();
        }

        public Eagle5ViewModel ViewModel { get; } = Ioc.Default.GetRequiredService<Eagle5ViewModel>();

        /// <summary>
        /// Shows the calibration button; set by the "eyecalib" command-line argument.
        /// </summary>
        public bool IsEyeCalibrationEnabled => App.Current.IsEyeCalibrationEnabled;

        private SqmMapWindow? _sqmWindow;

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
            ViewModel.Dispose();
        }

        private async void OnPowerButtonClick(object sender, RoutedEventArgs e)
        {
            // One message per power button function; the update check matters only before a
            // shutdown. Only OK carries the function out.
            ShutdownMessageTextBlock.Text = ViewModel.PowerButtonFunction == PowerButtonFunction.Shutdown ? "The computer will shut down." : "";
            RebootMessageTextBlock.Text = ViewModel.PowerButtonFunction == PowerButtonFunction.Reboot ? "The computer will restart." : "";
            StandbyMessageTextBlock.Text = ViewModel.PowerButtonFunction == PowerButtonFunction.Standby ? "The computer will go to standby." : "";
            WindowsUpdateCheckDialog.Visibility = ViewModel.PowerButtonFunction == PowerButtonFunction.Shutdown ? Visibility.Visible : Visibility.Collapsed;
            WindowsUpdateCheckDialog.IsDarkModeEnabled = ViewModel.IsDarkModeEnabledAtShutdown();
            PowerDialog.PrimaryButtonText = "OK";
            PowerDialog.CloseButtonText = "Cancel";
            if (await PowerDialog.ShowAsync() == ContentDialogResult.Primary)
            {
                await ViewModel.PressPowerButtonAsync();
            }
        }

        private async void OnPowerConsumptionButtonClick(object sender, RoutedEventArgs e)
        {
            PowerSourceDialog.CloseButtonText = "Close";
            await PowerSourceDialog.ShowAsync();
        }

        private void OnPowerSourceDialogOpened(ContentDialog sender, ContentDialogOpenedEventArgs args)
        {
            PowerSourceChartFrame.Navigate(typeof(Charts.PowerSourceChartPage), ViewModel.LongChart, new SuppressNavigationTransitionInfo());
        }

        private async void OnSettingsButtonClick(object sender, RoutedEventArgs e)
        {
            // The settings page gets the dialog, which it closes before a firmware update.
            SettingsDialog.CloseButtonText = "Close";
            ContentFrame.Navigate(typeof(Eagle5SettingsPage), SettingsDialog, new SuppressNavigationTransitionInfo());
            await SettingsDialog.ShowAsync();
        }

        private async void OnSkyMapButtonClick(object sender, RoutedEventArgs e)
        {
            if (await JALLETIXUtils.CheckForInternetConnection(3000, "https://mappe.pellevo.com/?mapType=arcgis"))
            {
                try
                {
                    // One map window at a time; its Closed handler clears the field.
                    if (_sqmWindow != null)
                    {
                        _sqmWindow.Activate();
                        return;
                    }
                    _sqmWindow = new SqmMapWindow();
                    _sqmWindow.Closed += (_, _) => _sqmWindow = null;
                    _sqmWindow.Activate();
                    await _sqmWindow.Initialize();
                }
                catch (Exception)
                {
                    _sqmWindow?.Dispose();
                    _sqmWindow = null;
                }
                return;
            }
            SqmMapDialog.CloseButtonText = "Close";
            MapContentFrame.Navigate(typeof(SqmMapNotAvailablePage), SqmMapDialog, new SuppressNavigationTransitionInfo());
            await SqmMapDialog.ShowAsync();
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

        private async void OnGhostModeToggleSwitchToggled(object sender, RoutedEventArgs e)
        {
            // The switch also moves when the stored state is loaded; only a change by the user is
            // kept, and it shows the notice until the user hides it.
            if (ViewModel.IsGhostModeActiveInitializedByCode) return;
            ViewModel.SetGhostModeActiveAsync(GhostModeToggleSwitch.IsOn);
            GhostModeInfoDialog.PrimaryButtonText = "GhostModeInfoDialogHideInfo".GetLocalized();
            GhostModeInfoDialog.CloseButtonText = "GhostModeInfoDialogAccept".GetLocalized();
            hyperlinkghostPdf.Inlines.Clear();
            hyperlinkghostPdf.Inlines.Add(new Run { Text = "GhostCOMAddDialogPDFlink".GetLocalized() });
            if (!ViewModel.getGhostModeNotificationHidden() && await GhostModeInfoDialog.ShowAsync() == ContentDialogResult.Primary)
            {
                ViewModel.HideGhostModeNotification();
            }
        }

        private async void OnDarkModeToggleSwitchToggled(object sender, RoutedEventArgs e)
        {
            // The switch also follows the mode read back from the unit; only a change is sent.
            if (DarkModeToggleSwitch.IsOn != ViewModel.IsDarkModeActive)
            {
                await ViewModel.SetDarkModeActiveAsync(DarkModeToggleSwitch.IsOn);
            }
        }

        private void StartFirmwareUpdateModeButton_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.Current.NavigateTo(MainWindowPage.FirmwareUpdate, new SuppressNavigationTransitionInfo());
        }

        private void FwUpdateDiscard_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.DiscardNotification(sender, e);
            ViewModel.IsGhostModeFWInfoOpen = false;
        }

        private void OnOpenCalibrationWindowButtonClick(object sender, RoutedEventArgs e)
        {
            HomePage.OpenCalibrationWindow(typeof(Calibration.CalibrationPage), "Eye Calibration");
        }

        private async void OnEccoCalibrateButtonClick(object sender, RoutedEventArgs e)
        {
            await ViewModel.Ecco.CalibrateAsync();
        }

        private async void OnConnectEccoButtonClick(object sender, RoutedEventArgs e)
        {
            await ViewModel.Ecco.SetActiveAsync(true);
        }

        private async void OnLabelTextBlockTapped(object sender, TappedRoutedEventArgs e)
        {
            // Only OK writes the edit back to the label.
            var label = (TextBlock)sender;
            EditLabelTextBox.Text = label.Text;
            EditLabelTextBox.SelectAll();
            EditLabelDialog.PrimaryButtonText = "OK";
            EditLabelDialog.CloseButtonText = "Cancel";
            if (await EditLabelDialog.ShowAsync() == ContentDialogResult.Primary)
            {
                label.Text = EditLabelTextBox.Text;
            }
        }
    }
}
