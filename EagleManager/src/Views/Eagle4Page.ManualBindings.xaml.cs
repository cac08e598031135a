/*
 * Connects the page's controls to data through bindings built in code rather than in markup.
 * InitializeViewModelBindings calls Bind once per control property. Every binding uses the page
 * itself as its source, with a path that usually starts at ViewModel. FindConverter supplies named
 * converters from the page's resources or the application's, and a nested converter maps booleans
 * to Visible or Collapsed. OneTime targets take the value read once and do not follow later
 * changes, while OneWay targets track the source.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;

namespace EagleManager.Views;

public sealed partial class Eagle4Page : Page
{
    /// <summary>
    /// Paths resolve against the page, so "ViewModel.X" goes through the page's ViewModel property,
    /// while a bare path such as "IsEyeCalibrationEnabled" reads a property on the page itself.
    /// </summary>
    private void InitializeViewModelBindings()
    {
        // One instance is shared by every binding below that passes it, which works because the
        // converter keeps no state between calls.
        var boolToVisibility = new BooleanToVisibilityConverter();

        // Alerts
        Bind(supplyOverCurrentInfoBar, InfoBar.IsOpenProperty, "ViewModel.IsSupplyOverCurrentInfoOpen", BindingMode.OneWay);
        Bind(portOverCurrentInfoBar, InfoBar.IsOpenProperty, "ViewModel.IsPortOverCurrentInfoOpen", BindingMode.OneWay);
        Bind(supplyUnderVoltageInfoBar, InfoBar.IsOpenProperty, "ViewModel.IsSupplyUnderVoltageInfoOpen", BindingMode.OneWay);
        Bind(supplyUnderVoltageInfoBar, InfoBar.MessageProperty, "ViewModel.SupplyUnderVoltageInfoMessage", BindingMode.OneWay);

        // Layout positions
        Bind(swInfoPanel, Canvas.TopProperty, "ViewModel.swInfoTop", BindingMode.OneWay);
        // Canvas.Top is an attached property, so these values only position the panels when their
        // parent is a Canvas.
        Bind(titlePanel, Canvas.TopProperty, "ViewModel.TitleTop", BindingMode.OneWay);
        Bind(eagleRegionPanel, Canvas.TopProperty, "ViewModel.EagleRegion", BindingMode.OneWay);
        Bind(eccoRegionPanel, Canvas.TopProperty, "ViewModel.EccoRegion", BindingMode.OneWay);

        // Because this binding is OneTime, the panel's visibility stays at the value first read,
        // even if IsGhostModeAvailable changes later.
        Bind(ghostModePanel, UIElement.VisibilityProperty, "ViewModel.IsGhostModeAvailable", BindingMode.OneTime, boolToVisibility);
        Bind(eyeCalibrationPanel, UIElement.VisibilityProperty, "IsEyeCalibrationEnabled", BindingMode.OneTime, boolToVisibility);
        Bind(jalletixDeviceList, global::EagleManager.Controls.JalletixDeviceList.ViewModelProperty, "ViewModel.JalletixDevices", BindingMode.OneTime);

        // Modes
        Bind(ghostModeToggle, ToggleSwitch.IsOnProperty, "ViewModel.IsGhostModeActive", BindingMode.OneWay);
        Bind(darkModeToggle, ToggleSwitch.IsOnProperty, "ViewModel.IsDarkModeActive", BindingMode.OneWay);
        // The same source drives both the toggle and a state trigger, so the visual state switch
        // and the toggle stay in step.
        Bind(darkModeStateTrigger, StateTrigger.IsActiveProperty, "ViewModel.IsDarkModeActive", BindingMode.OneWay);

        // Weather sensor
        Bind(eccoProbeInfo5, global::EagleManager.Controls.EccoProbeInfo.ViewModelProperty, "ViewModel.Ecco.Probes[5]", BindingMode.OneTime);
        Bind(eccoProbeInfo6, global::EagleManager.Controls.EccoProbeInfo.ViewModelProperty, "ViewModel.Ecco.Probes[6]", BindingMode.OneTime);
        Bind(eccoProbeInfo7, global::EagleManager.Controls.EccoProbeInfo.ViewModelProperty, "ViewModel.Ecco.Probes[7]", BindingMode.OneTime);
        // FindConverter runs here, as the bindings are created, so each converter key is looked up
        // once rather than on every update.
        Bind(eccoCalibrationNotice, UIElement.VisibilityProperty, "ViewModel.Ecco.NeedsCalibration", BindingMode.OneWay, FindConverter("TrueToVisible"));
        Bind(eccoSerialNumberText, TextBlock.TextProperty, "ViewModel.Ecco.SerialNumber", BindingMode.OneWay);
        // The value and unit of one temperature go to two separate text blocks, each with its own
        // converter key.
        Bind(dewPointValueText, TextBlock.TextProperty, "ViewModel.Ecco.DewPointTemperature.DisplayValue", BindingMode.OneWay, FindConverter("TemperatureConverter"));
        Bind(dewPointUnitText, TextBlock.TextProperty, "ViewModel.Ecco.DewPointTemperature.DisplayUnit", BindingMode.OneWay, FindConverter("TemperatureFormatConverter"));
        Bind(ambientHumidityText, TextBlock.TextProperty, "ViewModel.Ecco.AmbientHumidity", BindingMode.OneWay, FindConverter("HumidityConverter"));
        Bind(ambientPressureText, TextBlock.TextProperty, "ViewModel.Ecco.AmbientPressure", BindingMode.OneWay, FindConverter("PressureConverter"));
        Bind(ambientTemperatureValueText, TextBlock.TextProperty, "ViewModel.Ecco.AmbientTemperature.DisplayValue", BindingMode.OneWay, FindConverter("TemperatureConverter"));
        Bind(ambientTemperatureUnitText, TextBlock.TextProperty, "ViewModel.Ecco.AmbientTemperature.DisplayUnit", BindingMode.OneWay, FindConverter("TemperatureFormatConverter"));
        // The unavailable panel uses "TrueToCollapsed" while the connecting panel uses
        // "TrueToVisible", so the two respond in opposite ways to a true value.
        Bind(eccoUnavailablePanel, UIElement.VisibilityProperty, "ViewModel.Ecco.IsAvailable", BindingMode.OneWay, FindConverter("TrueToCollapsed"));
        Bind(eccoConnectingPanel, UIElement.VisibilityProperty, "ViewModel.Ecco.IsConnecting", BindingMode.OneWay, FindConverter("TrueToVisible"));

        // Eyes
        Bind(secondEyeButton, global::EagleManager.Controls.EyeButton.EyesProperty, "ViewModel.Eyes", BindingMode.OneTime);
        // Each eye button gets the whole Eyes collection and, in a separate binding, its own item
        // at index 1 or 2.
        Bind(firstEyeButton, global::EagleManager.Controls.EyeButton.EyesProperty, "ViewModel.Eyes", BindingMode.OneTime);
        Bind(firstEyeButton, global::EagleManager.Controls.EyeButton.ViewModelProperty, "ViewModel.Eyes[1]", BindingMode.OneTime);
        Bind(firstEyeActivePanel, UIElement.VisibilityProperty, "ViewModel.Eyes[1].IsActive", BindingMode.OneWay, boolToVisibility);
        // The same IsActive value drives the panel through the local converter and the indicator
        // through the resource converter "EyeVisibilityConverter".
        Bind(firstEyeIndicator, UIElement.VisibilityProperty, "ViewModel.Eyes[1].IsActive", BindingMode.OneWay, FindConverter("EyeVisibilityConverter"));
        Bind(secondEyeButton, global::EagleManager.Controls.EyeButton.ViewModelProperty, "ViewModel.Eyes[2]", BindingMode.OneTime);
        Bind(secondEyeActivePanel, UIElement.VisibilityProperty, "ViewModel.Eyes[2].IsActive", BindingMode.OneWay, boolToVisibility);
        Bind(secondEyeIndicator, UIElement.VisibilityProperty, "ViewModel.Eyes[2].IsActive", BindingMode.OneWay, FindConverter("EyeVisibilityConverter"));

        // USB ports
        Bind(usbPortButton1, global::EagleManager.Controls.UsbPortButton.ViewModelProperty, "ViewModel.Usbs[1]", BindingMode.OneTime);
        // Each button gets its port item once, while the name text follows DisplayName changes.
        // Ports 6 to 8 bind only a name, with no button.
        Bind(usbPortName1, TextBlock.TextProperty, "ViewModel.Usbs[1].DisplayName", BindingMode.OneWay);
        Bind(usbPortButton2, global::EagleManager.Controls.UsbPortButton.ViewModelProperty, "ViewModel.Usbs[2]", BindingMode.OneTime);
        Bind(usbPortName2, TextBlock.TextProperty, "ViewModel.Usbs[2].DisplayName", BindingMode.OneWay);
        Bind(usbPortButton3, global::EagleManager.Controls.UsbPortButton.ViewModelProperty, "ViewModel.Usbs[3]", BindingMode.OneTime);
        Bind(usbPortName3, TextBlock.TextProperty, "ViewModel.Usbs[3].DisplayName", BindingMode.OneWay);
        Bind(usbPortButton4, global::EagleManager.Controls.UsbPortButton.ViewModelProperty, "ViewModel.Usbs[4]", BindingMode.OneTime);
        Bind(usbPortName4, TextBlock.TextProperty, "ViewModel.Usbs[4].DisplayName", BindingMode.OneWay);
        Bind(usbPortName8, TextBlock.TextProperty, "ViewModel.Usbs[8].DisplayName", BindingMode.OneWay);
        Bind(usbPortName7, TextBlock.TextProperty, "ViewModel.Usbs[7].DisplayName", BindingMode.OneWay);
        Bind(usbPortName6, TextBlock.TextProperty, "ViewModel.Usbs[6].DisplayName", BindingMode.OneWay);

        // Run is a text element inside a TextBlock rather than a control, but it is a
        // DependencyObject, so Bind accepts it.
        Bind(bortleBrightnessRun, Microsoft.UI.Xaml.Documents.Run.TextProperty, "ViewModel.BortleValue2", BindingMode.OneWay, FindConverter("BortleBrightnessConverter"));

        // Power ports
        Bind(currentPortButton4, global::EagleManager.Controls.CurrentPortButton.ViewModelProperty, "ViewModel.Ports[4]", BindingMode.OneTime);
        // Indexes 1 to 4 feed current-port buttons and 5 to 7 feed voltage-port buttons.
        Bind(currentPortButton3, global::EagleManager.Controls.CurrentPortButton.ViewModelProperty, "ViewModel.Ports[3]", BindingMode.OneTime);
        Bind(currentPortButton2, global::EagleManager.Controls.CurrentPortButton.ViewModelProperty, "ViewModel.Ports[2]", BindingMode.OneTime);
        Bind(currentPortButton1, global::EagleManager.Controls.CurrentPortButton.ViewModelProperty, "ViewModel.Ports[1]", BindingMode.OneTime);
        Bind(voltagePortName7, TextBlock.TextProperty, "ViewModel.Ports[7].DisplayName", BindingMode.OneWay);
        Bind(voltagePortName6, TextBlock.TextProperty, "ViewModel.Ports[6].DisplayName", BindingMode.OneWay);
        Bind(voltagePortName5, TextBlock.TextProperty, "ViewModel.Ports[5].DisplayName", BindingMode.OneWay);
        Bind(voltagePortButton7, global::EagleManager.Controls.VoltagePortButton.ViewModelProperty, "ViewModel.Ports[7]", BindingMode.OneTime);
        Bind(voltagePortButton6, global::EagleManager.Controls.VoltagePortButton.ViewModelProperty, "ViewModel.Ports[6]", BindingMode.OneTime);
        Bind(voltagePortButton5, global::EagleManager.Controls.VoltagePortButton.ViewModelProperty, "ViewModel.Ports[5]", BindingMode.OneTime);
    }

    /// <summary>
    /// Builds a fresh Binding per call with the page as Source. A null converter passes values
    /// through unchanged, and SetBinding replaces any binding already on that property.
    /// </summary>
    private void Bind(DependencyObject target, DependencyProperty property, string path, BindingMode mode, IValueConverter converter = null)
    {
        var binding = new Binding
        {
            Source = this,
            Path = new PropertyPath(path),
            Mode = mode,
            Converter = converter
        };
        BindingOperations.SetBinding(target, property, binding);
    }

    private IValueConverter FindConverter(string key)
    {
        // A page-level resource wins over an application resource with the same key. The cast
        // throws InvalidCastException if the found resource isn't an IValueConverter.
        if (Resources.TryGetValue(key, out var local))
        {
            return (IValueConverter)local;
        }
        return (IValueConverter)Application.Current.Resources[key];
    }

    private sealed class BooleanToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, string language)
        {
            // Only a boxed true gives Visible. False, null or any non-bool value gives Collapsed.
            return value is bool flag && flag ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, string language)
        {
            // Visible maps to true, and Collapsed or any value that isn't a Visibility maps to
            // false.
            return value is Visibility visibility && visibility == Visibility.Visible;
        }
    }
}
