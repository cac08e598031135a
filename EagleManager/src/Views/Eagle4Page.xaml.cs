/*
 * Mirrors view-model state onto status controls that the page creates in code, and keeps them
 * current as that state changes. InitializeStatusElements builds the controls and wires the info
 * bars to push their IsOpen state back to the view model. It then attaches the page's ViewModel.
 * After that, every PropertyChanged from the view model re-runs a full refresh. That refresh also
 * re-attaches the nested PowerSource and writes its voltage, current and power as text through
 * converters looked up by resource key.
 */
using EagleManager.Controls;
using EagleManager.ViewModels;
using EagleManager.Helpers;
using InTheHand.Net.Ports;
using Innovative.SolarCalculator;
using LiveChartsCore;
using LiveChartsCore.Defaults;
using LiveChartsCore.Geo;
using LiveChartsCore.Kernel;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.SkiaSharpView.Painting;
using LiveChartsCore.SkiaSharpView.PolarAxes;
using LiveChartsCore.SkiaSharpView.VisualElements;
using ManagedNativeWifi;
using SkiaSharp;
using System.ComponentModel;
using System.IO.Ports;
using System.Management;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using Windows.Devices.Geolocation;
using Windows.Graphics.Capture;
using Windows.UI;
using EagleManager.Models;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using System.Threading.Channels;
using Microsoft.UI.Dispatching;
using Windows.Storage;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage.Pickers;
using WinRT;
using WinRT.Interop;

namespace EagleManager.Views
{
    public sealed partial class Eagle4Page : Page
    {
        private Microsoft.UI.Xaml.Controls.Button lockedInterfaceButton;
        private WindowsUpdateCheckDialog windowsUpdateCheckDialog;
        private TextBlock supplyVoltageText;
        private TextBlock supplyCurrentText;
        private TextBlock supplyPowerText;
        private TextBlock powerSummaryText;
        private InfoBar ghostModeDriverInfoBar;
        private InfoBar ghostModeFirmwareInfoBar;
        private PowerSourceButton powerSourceButton;

        /// <summary>
        /// The view model and power source currently subscribed to, kept so their handlers can be
        /// removed when a different instance is attached.
        /// </summary>
        private Eagle4ViewModel boundViewModel;
        private PowerSourceViewModel boundPowerSource;

        /// <summary>
        /// Must run before any refresh, because UpdateFromViewModel and UpdateFromPowerSource
        /// dereference these controls without null checks.
        /// </summary>
        private void InitializeStatusElements()
        {
            lockedInterfaceButton = new Microsoft.UI.Xaml.Controls.Button();
            windowsUpdateCheckDialog = new WindowsUpdateCheckDialog();
            supplyVoltageText = new TextBlock();
            supplyCurrentText = new TextBlock();
            supplyPowerText = new TextBlock();
            powerSummaryText = new TextBlock();
            powerSourceButton = new PowerSourceButton();

            ghostModeDriverInfoBar = new InfoBar();
            // When the info bar opens or closes, for example when the user dismisses it, the new
            // IsOpen value is copied into the view model. The null check covers the callback
            // firing before AttachViewModel has run at the end of this method.
            ghostModeDriverInfoBar.RegisterPropertyChangedCallback(InfoBar.IsOpenProperty, (sender, property) =>
            {
                if (boundViewModel != null)
                {
                    boundViewModel.IsGhostModeDriverInfoOpen = ghostModeDriverInfoBar.IsOpen;
                }
            });

            ghostModeFirmwareInfoBar = new InfoBar();
            ghostModeFirmwareInfoBar.RegisterPropertyChangedCallback(InfoBar.IsOpenProperty, (sender, property) =>
            {
                if (boundViewModel != null)
                {
                    boundViewModel.IsGhostModeFWInfoOpen = ghostModeFirmwareInfoBar.IsOpen;
                }
            });

            // Attached last so that the first UpdateFromViewModel finds every control already
            // created.
            AttachViewModel(ViewModel);
        }

        /// <summary>
        /// Unsubscribing the old instance first stops a replaced view model from driving this page.
        /// Passing null leaves the page detached, and the refresh then returns early.
        /// </summary>
        private void AttachViewModel(Eagle4ViewModel viewModel)
        {
            if (boundViewModel is INotifyPropertyChanged oldNotifier)
            {
                oldNotifier.PropertyChanged -= OnViewModelPropertyChanged;
            }

            boundViewModel = viewModel;

            if (boundViewModel is INotifyPropertyChanged newNotifier)
            {
                newNotifier.PropertyChanged += OnViewModelPropertyChanged;
            }

            UpdateFromViewModel();
        }

        /// <summary>
        /// Ignores which property changed; any notification triggers a full refresh, including
        /// re-attaching the power source.
        /// </summary>
        private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateFromViewModel();
        }

        private void OnPowerSourcePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateFromPowerSource(boundPowerSource);
        }

        private void UpdateFromViewModel()
        {
            if (boundViewModel == null)
            {
                return;
            }

            lockedInterfaceButton.Visibility = boundViewModel.IsInterfaceLocked ? Visibility.Visible : Visibility.Collapsed;
            windowsUpdateCheckDialog.Status = boundViewModel.WindowsUpdateCheckStatus;

            // Called on every refresh so a PowerSource object swapped on the view model is picked
            // up and subscribed to.
            AttachPowerSource(boundViewModel.PowerSource);

            ghostModeDriverInfoBar.IsOpen = boundViewModel.IsGhostModeDriverInfoOpen;
            ghostModeDriverInfoBar.Message = boundViewModel.GhostModeDriverInfoMessage;
            ghostModeFirmwareInfoBar.IsOpen = boundViewModel.IsGhostModeFWInfoOpen;
            ghostModeFirmwareInfoBar.Message = boundViewModel.GhostModeFWInfoMessage;
        }

        private void AttachPowerSource(PowerSourceViewModel powerSource)
        {
            // Reference comparison stops repeated refreshes from subscribing the same instance
            // more than once. Only a different object causes an unsubscribe and a resubscribe.
            if (!ReferenceEquals(boundPowerSource, powerSource))
            {
                if (boundPowerSource is INotifyPropertyChanged oldNotifier)
                {
                    oldNotifier.PropertyChanged -= OnPowerSourcePropertyChanged;
                }

                boundPowerSource = powerSource;

                if (boundPowerSource is INotifyPropertyChanged newNotifier)
                {
                    newNotifier.PropertyChanged += OnPowerSourcePropertyChanged;
                }
            }

            // Runs even when the instance is unchanged. With null it returns without clearing the
            // texts, so the last readings stay shown, while the button still receives null.
            UpdateFromPowerSource(powerSource);
            powerSourceButton.ViewModel = powerSource;
        }

        private void UpdateFromPowerSource(PowerSourceViewModel powerSource)
        {
            if (powerSource == null)
            {
                return;
            }

            supplyVoltageText.Text = FormatValue("PowerInfoValueFormatter", powerSource.Voltage);
            supplyCurrentText.Text = FormatValue("PowerInfoValueFormatter", powerSource.Current);
            supplyPowerText.Text = FormatValue("PowerInfoValueFormatter", powerSource.Power);
            // The same Power value goes through a second converter key, so the summary can be
            // formatted differently from the detail text.
            powerSummaryText.Text = FormatValue("PowerFormatter", powerSource.Power);
        }

        private string FormatValue(string converterKey, double value)
        {
            // Uses "as", so a converter that returns something other than a string leaves the text
            // null.
            return LookupConverter(converterKey).Convert(value, typeof(string), null, null) as string;
        }

        private IValueConverter LookupConverter(string key)
        {
            // A key defined in the page's own resources wins over the application-wide one. A
            // resource that is not an IValueConverter makes the cast throw InvalidCastException.
            return (IValueConverter)(Resources.ContainsKey(key) ? Resources[key] : Application.Current.Resources[key]);
        }
    }
}
