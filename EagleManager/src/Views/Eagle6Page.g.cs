#pragma warning disable 1591

namespace EagleManager.Views
{
    /// <summary>
    /// Eagle6Page
    /// </summary>
    public sealed partial class Eagle6Page : global::Microsoft.UI.Xaml.Controls.Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2410")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Connect(int connectionId, object target)
        {
            switch(connectionId)
            {
            case 1:
                this.EaglePage = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Page>(target);
                break;
            case 3:
                this.EditLabelDialog = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentDialog>(target);
                break;
            case 4:
                this.PowerSourceDialog = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentDialog>(target);
                ((global::Microsoft.UI.Xaml.Controls.ContentDialog)this.PowerSourceDialog).Opened += this.OnPowerSourceDialogOpened;
                break;
            case 5:
                this.SettingsDialog = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentDialog>(target);
                break;
            case 6:
                this.PowerDialog = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentDialog>(target);
                break;
            case 7:
                this.SqmMapDialog = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentDialog>(target);
                ((global::Microsoft.UI.Xaml.Controls.ContentDialog)this.SqmMapDialog).Closing += this.SqmMapDialogClosingEventHandler;
                break;
            case 8:
                this.GhostModeInfoDialog = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentDialog>(target);
                ((global::Microsoft.UI.Xaml.Controls.ContentDialog)this.GhostModeInfoDialog).Opened += this.GhostModeInfoDialog_Opened;
                break;
            case 9:
                this.GhostModeInfoDialogDoneMsg = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 10:
                this.GhostModeInfoDialogSpace = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 11:
                this.GhostModeInfoDialogLine1 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 12:
                this.GhostModeInfoDialogLine3 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 13:
                this.GhostModeInfoDialogSpace2 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 14:
                this.GhostModeInfoDialogLine2 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 15:
                this.GhostModeInfoDialogLINK = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 16:
                this.GhostTST2 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 17:
                this.hyperlinkghostPdf = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Documents.Hyperlink>(target);
                ((global::Microsoft.UI.Xaml.Documents.Hyperlink)this.hyperlinkghostPdf).Click += this.OpenGhostInfoFile;
                break;
            case 18:
                this.MapContentFrame = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Frame>(target);
                break;
            case 19:
                this.ShutdownMessageTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 20:
                this.RebootMessageTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 21:
                this.StandbyMessageTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 22:
                this.WindowsUpdateCheckDialog = global::WinRT.CastExtensions.As<global::EagleManager.Controls.WindowsUpdateCheckDialog>(target);
                break;
            case 23:
                this.ContentFrame = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Frame>(target);
                break;
            case 27:
                this.PowerSourceChartFrame = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Frame>(target);
                break;
            case 28:
                this.EditLabelTextBox = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBox>(target);
                break;
            case 30:
                this.GhostFwUpdateAvail = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.InfoBar>(target);
                break;
            case 35:
                global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target).Click += this.StartFirmwareUpdateModeButton_Click;
                break;
            case 36:
                this.GhostFwUpdateAvailDiscardButton = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                ((global::Microsoft.UI.Xaml.Controls.Button)this.GhostFwUpdateAvailDiscardButton).Click += this.FwUpdateDiscard_Click;
                break;
            case 40:
                this.EccoPanel = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Canvas>(target);
                break;
            case 42:
                this.GhostDevices = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                break;
            case 43:
                global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target).Click += this.OnSettingsButtonClick;
                break;
            case 44:
                this.SkyMapButton = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                ((global::Microsoft.UI.Xaml.Controls.Button)this.SkyMapButton).Click += this.OnSkyMapButtonClick;
                break;
            case 45:
                global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target).Click += this.OnPowerButtonClick;
                break;
            case 47:
                this.GhostModeImage = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Image>(target);
                break;
            case 48:
                this.GhostModeImageDark = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Image>(target);
                break;
            case 49:
                this.GhostModeImageON = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Image>(target);
                break;
            case 50:
                this.GhostModeImageDarkON = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Image>(target);
                break;
            case 51:
                this.GhostModeToggleSwitch = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ToggleSwitch>(target);
                ((global::Microsoft.UI.Xaml.Controls.ToggleSwitch)this.GhostModeToggleSwitch).Toggled += this.OnGhostModeToggleSwitchToggled;
                break;
            case 52:
                this.DarkModeToggleSwitch = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ToggleSwitch>(target);
                ((global::Microsoft.UI.Xaml.Controls.ToggleSwitch)this.DarkModeToggleSwitch).Toggled += this.OnDarkModeToggleSwitchToggled;
                break;
            case 53:
                this.EccoDisabledPanel = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Canvas>(target);
                break;
            case 54:
                this.EccoEnabledPanel = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Canvas>(target);
                break;
            case 55:
                this.EccoBox = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Image>(target);
                break;
            case 56:
                this.EccoBoxDark = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Image>(target);
                break;
            case 57:
                this.EccoPortLabelsPanel = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                break;
            case 61:
                this.EccoPort5LabelTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 62:
                this.EccoPort6LabelTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 63:
                this.EccoPort7LabelTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 64:
                this.EccoCalibrateButton = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                ((global::Microsoft.UI.Xaml.Controls.Button)this.EccoCalibrateButton).Click += this.OnEccoCalibrateButtonClick;
                break;
            case 65:
                this.EccoSerialNumberTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 66:
                this.DewPointTemperaturePanel = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                break;
            case 69:
                this.EccoAmbientHumidityTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 70:
                this.EccoAmbientPressureTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 73:
                this.EccoBoxDisabledImage = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Image>(target);
                break;
            case 74:
                global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target).Click += this.OnConnectEccoButtonClick;
                break;
            case 75:
                this.EccoNotFoundMessageTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 76:
                this.EccoConnectingMessageTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 77:
                this.EagleBox = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Image>(target);
                break;
            case 78:
                this.EagleBoxDark = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Image>(target);
                break;
            case 79:
                this.LensLeftImage = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Image>(target);
                break;
            case 80:
                this.LensRightImage = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Image>(target);
                break;
            case 81:
                this.GpsPanel = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                break;
            case 82:
                this.WiFiModePanel = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                break;
            case 83:
                this.PowerConsumptionPanel = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                break;
            case 85:
                ((global::Microsoft.UI.Xaml.UIElement)global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target)).Tapped += this.OnLabelTextBlockTapped;
                break;
            case 86:
                ((global::Microsoft.UI.Xaml.UIElement)global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target)).Tapped += this.OnLabelTextBlockTapped;
                break;
            case 87:
                ((global::Microsoft.UI.Xaml.UIElement)global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target)).Tapped += this.OnLabelTextBlockTapped;
                break;
            case 88:
                ((global::Microsoft.UI.Xaml.UIElement)global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target)).Tapped += this.OnLabelTextBlockTapped;
                break;
            case 93:
                ((global::Microsoft.UI.Xaml.UIElement)global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target)).Tapped += this.OnLabelTextBlockTapped;
                break;
            case 94:
                ((global::Microsoft.UI.Xaml.UIElement)global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target)).Tapped += this.OnLabelTextBlockTapped;
                break;
            case 95:
                global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target).Click += this.OnOpenMotionCalibrationWindowButtonClick;
                break;
            case 96:
                global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target).Click += this.OnOpenCalibrationWindowButtonClick;
                break;
            case 104:
                ((global::Microsoft.UI.Xaml.UIElement)global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target)).Tapped += this.OnLabelTextBlockTapped;
                break;
            case 105:
                ((global::Microsoft.UI.Xaml.UIElement)global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target)).Tapped += this.OnLabelTextBlockTapped;
                break;
            case 106:
                ((global::Microsoft.UI.Xaml.UIElement)global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target)).Tapped += this.OnLabelTextBlockTapped;
                break;
            case 110:
                ((global::Microsoft.UI.Xaml.UIElement)global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target)).Tapped += this.OnLabelTextBlockTapped;
                break;
            case 111:
                ((global::Microsoft.UI.Xaml.UIElement)global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target)).Tapped += this.OnLabelTextBlockTapped;
                break;
            case 114:
                ((global::Microsoft.UI.Xaml.UIElement)global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target)).Tapped += this.OnLabelTextBlockTapped;
                break;
            case 115:
                ((global::Microsoft.UI.Xaml.UIElement)global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target)).Tapped += this.OnLabelTextBlockTapped;
                break;
            case 116:
                ((global::Microsoft.UI.Xaml.UIElement)global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target)).Tapped += this.OnLabelTextBlockTapped;
                break;
            case 117:
                ((global::Microsoft.UI.Xaml.UIElement)global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target)).Tapped += this.OnLabelTextBlockTapped;
                break;
            case 121:
                this.MotionChart = global::WinRT.CastExtensions.As<global::LiveChartsCore.SkiaSharpView.WinUI.CartesianChart>(target);
                break;
            case 122:
                this.PowerConsumptionChart = global::WinRT.CastExtensions.As<global::LiveChartsCore.SkiaSharpView.WinUI.CartesianChart>(target);
                break;
            case 124:
                this.PowerConsumptionTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 125:
                this.PowerConsumptionButton = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                ((global::Microsoft.UI.Xaml.Controls.Button)this.PowerConsumptionButton).Click += this.OnPowerConsumptionButtonClick;
                break;
            case 126:
                this.BatteryIcon = global::WinRT.CastExtensions.As<global::EagleManager.Controls.Battery>(target);
                break;
            case 127:
                this.BatteryDurationTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 128:
                this.BatteryDurationPercentageTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 133:
                this.GpsLongitudeTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 134:
                this.GpsLatitudeTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 135:
                this.GpsTimeTitleTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 136:
                this.GpsTimeTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 137:
                this.GpsDateTitleTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 138:
                this.GpsDateTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 139:
                this.GpsSatellitesTitleTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 140:
                this.GpsSatellitesTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 141:
                this.GpsAltitudeTitleTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 146:
                this.DarkModeActiveState = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.VisualStateGroup>(target);
                break;
            case 147:
                this.EccoActiveState = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.VisualStateGroup>(target);
                break;
            case 148:
                this.Enabled = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.VisualState>(target);
                break;
            case 150:
                this.Dark = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.VisualState>(target);
                break;
            default:
                break;
            }
            this._contentLoaded = true;
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2410")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
        {
            global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
            if (connectionId == 1)
            {
                global::Microsoft.UI.Xaml.Controls.Page element1 = (global::Microsoft.UI.Xaml.Controls.Page)target;
                Eagle6Page_obj1_Bindings bindings = new Eagle6Page_obj1_Bindings();
                returnValue = bindings;
                bindings.SetDataRoot(this);
                bindings.SetConverterLookupRoot(this);
                this.Bindings = bindings;
                element1.Loading += bindings.Loading;
            }
            return returnValue;
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2410")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private static class XamlBindingSetters
        {
            public static void Set_Microsoft_UI_Xaml_UIElement_Visibility(global::Microsoft.UI.Xaml.UIElement obj, global::Microsoft.UI.Xaml.Visibility value)
            {
                obj.Visibility = value;
            }
            public static void Set_EagleManager_Controls_WindowsUpdateCheckDialog_Status(global::EagleManager.Controls.WindowsUpdateCheckDialog obj, global::EagleManager.Controls.WindowsUpdateCheckStatus value)
            {
                obj.Status = value;
            }
            public static void Set_EagleManager_Controls_PowerSourceButton_ViewModel(global::EagleManager.Controls.PowerSourceButton obj, global::EagleManager.ViewModels.PowerSourceViewModel value, string targetNullValue)
            {
                if ((value == null) && (targetNullValue != null))
                {
                    value = (global::EagleManager.ViewModels.PowerSourceViewModel) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::EagleManager.ViewModels.PowerSourceViewModel), targetNullValue);
                }
                obj.ViewModel = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(global::Microsoft.UI.Xaml.Controls.TextBlock obj, global::System.String value, global::System.String targetNullValue)
            {
                if ((value == null) && (targetNullValue != null))
                {
                    value = targetNullValue;
                }
                obj.Text = value ?? global::System.String.Empty;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_InfoBar_IsOpen(global::Microsoft.UI.Xaml.Controls.InfoBar obj, bool value)
            {
                obj.IsOpen = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_InfoBar_Message(global::Microsoft.UI.Xaml.Controls.InfoBar obj, global::System.String value, global::System.String targetNullValue)
            {
                if ((value == null) && (targetNullValue != null))
                {
                    value = targetNullValue;
                }
                obj.Message = value ?? global::System.String.Empty;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_Canvas_Top(global::Microsoft.UI.Xaml.UIElement obj, double value)
            {
                global::Microsoft.UI.Xaml.Controls.Canvas.SetTop(obj, value);
            }
            public static void Set_EagleManager_Controls_JalletixDeviceList_ViewModel(global::EagleManager.Controls.JalletixDeviceList obj, global::EagleManager.ViewModels.JalletixDevicesViewModel value, string targetNullValue)
            {
                if ((value == null) && (targetNullValue != null))
                {
                    value = (global::EagleManager.ViewModels.JalletixDevicesViewModel) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::EagleManager.ViewModels.JalletixDevicesViewModel), targetNullValue);
                }
                obj.ViewModel = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_ToggleSwitch_IsOn(global::Microsoft.UI.Xaml.Controls.ToggleSwitch obj, bool value)
            {
                obj.IsOn = value;
            }
            public static void Set_Microsoft_UI_Xaml_StateTrigger_IsActive(global::Microsoft.UI.Xaml.StateTrigger obj, bool value)
            {
                obj.IsActive = value;
            }
            public static void Set_EagleManager_Controls_EccoProbeInfo_ViewModel(global::EagleManager.Controls.EccoProbeInfo obj, global::EagleManager.ViewModels.EccoProbeViewModel value, string targetNullValue)
            {
                if ((value == null) && (targetNullValue != null))
                {
                    value = (global::EagleManager.ViewModels.EccoProbeViewModel) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::EagleManager.ViewModels.EccoProbeViewModel), targetNullValue);
                }
                obj.ViewModel = value;
            }
            public static void Set_EagleManager_Controls_EyeButton_Eyes(global::EagleManager.Controls.EyeButton obj, global::System.Collections.Generic.IList<global::EagleManager.ViewModels.EyeViewModel> value, string targetNullValue)
            {
                if ((value == null) && (targetNullValue != null))
                {
                    value = (global::System.Collections.Generic.IList<global::EagleManager.ViewModels.EyeViewModel>) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Collections.Generic.IList<global::EagleManager.ViewModels.EyeViewModel>), targetNullValue);
                }
                obj.Eyes = value;
            }
            public static void Set_EagleManager_Controls_EyeButton_ViewModel(global::EagleManager.Controls.EyeButton obj, global::EagleManager.ViewModels.EyeViewModel value, string targetNullValue)
            {
                if ((value == null) && (targetNullValue != null))
                {
                    value = (global::EagleManager.ViewModels.EyeViewModel) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::EagleManager.ViewModels.EyeViewModel), targetNullValue);
                }
                obj.ViewModel = value;
            }
            public static void Set_EagleManager_Controls_UsbPortButton_ViewModel(global::EagleManager.Controls.UsbPortButton obj, global::EagleManager.ViewModels.UsbPortViewModel value, string targetNullValue)
            {
                if ((value == null) && (targetNullValue != null))
                {
                    value = (global::EagleManager.ViewModels.UsbPortViewModel) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::EagleManager.ViewModels.UsbPortViewModel), targetNullValue);
                }
                obj.ViewModel = value;
            }
            public static void Set_Microsoft_UI_Xaml_Documents_Run_Text(global::Microsoft.UI.Xaml.Documents.Run obj, global::System.String value, global::System.String targetNullValue)
            {
                if ((value == null) && (targetNullValue != null))
                {
                    value = targetNullValue;
                }
                obj.Text = value ?? global::System.String.Empty;
            }
            public static void Set_EagleManager_Controls_CurrentPortButton_ViewModel(global::EagleManager.Controls.CurrentPortButton obj, global::EagleManager.ViewModels.CurrentPortViewModel value, string targetNullValue)
            {
                if ((value == null) && (targetNullValue != null))
                {
                    value = (global::EagleManager.ViewModels.CurrentPortViewModel) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::EagleManager.ViewModels.CurrentPortViewModel), targetNullValue);
                }
                obj.ViewModel = value;
            }
            public static void Set_EagleManager_Controls_VoltagePortButton_ViewModel(global::EagleManager.Controls.VoltagePortButton obj, global::EagleManager.ViewModels.VoltagePortViewModel value, string targetNullValue)
            {
                if ((value == null) && (targetNullValue != null))
                {
                    value = (global::EagleManager.ViewModels.VoltagePortViewModel) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::EagleManager.ViewModels.VoltagePortViewModel), targetNullValue);
                }
                obj.ViewModel = value;
            }
            public static void Set_EagleManager_Controls_InputPortButton_ViewModel(global::EagleManager.Controls.InputPortButton obj, global::EagleManager.ViewModels.InputPortViewModel value, string targetNullValue)
            {
                if ((value == null) && (targetNullValue != null))
                {
                    value = (global::EagleManager.ViewModels.InputPortViewModel) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::EagleManager.ViewModels.InputPortViewModel), targetNullValue);
                }
                obj.ViewModel = value;
            }
            public static void Set_EagleManager_Controls_OutputPortButton_ViewModel(global::EagleManager.Controls.OutputPortButton obj, global::EagleManager.ViewModels.OutputPortViewModel value, string targetNullValue)
            {
                if ((value == null) && (targetNullValue != null))
                {
                    value = (global::EagleManager.ViewModels.OutputPortViewModel) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::EagleManager.ViewModels.OutputPortViewModel), targetNullValue);
                }
                obj.ViewModel = value;
            }
            public static void Set_LiveChartsCore_SkiaSharpView_WinUI_CartesianChart_DrawMargin(global::LiveChartsCore.SkiaSharpView.WinUI.CartesianChart obj, global::LiveChartsCore.Measure.Margin value, string targetNullValue)
            {
                if (((object)value == null) && (targetNullValue != null))
                {
                    value = (global::LiveChartsCore.Measure.Margin) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::LiveChartsCore.Measure.Margin), targetNullValue);
                }
                obj.DrawMargin = value;
            }
            public static void Set_LiveChartsCore_SkiaSharpView_WinUI_CartesianChart_Series(global::LiveChartsCore.SkiaSharpView.WinUI.CartesianChart obj, global::System.Collections.Generic.IEnumerable<global::LiveChartsCore.ISeries> value, string targetNullValue)
            {
                if ((value == null) && (targetNullValue != null))
                {
                    value = (global::System.Collections.Generic.IEnumerable<global::LiveChartsCore.ISeries>) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Collections.Generic.IEnumerable<global::LiveChartsCore.ISeries>), targetNullValue);
                }
                obj.Series = value;
            }
            public static void Set_LiveChartsCore_SkiaSharpView_WinUI_CartesianChart_Tooltip(global::LiveChartsCore.SkiaSharpView.WinUI.CartesianChart obj, global::LiveChartsCore.Kernel.Sketches.IChartTooltip<global::LiveChartsCore.SkiaSharpView.Drawing.SkiaSharpDrawingContext> value, string targetNullValue)
            {
                if (((object)value == null) && (targetNullValue != null))
                {
                    value = (global::LiveChartsCore.Kernel.Sketches.IChartTooltip<global::LiveChartsCore.SkiaSharpView.Drawing.SkiaSharpDrawingContext>) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::LiveChartsCore.Kernel.Sketches.IChartTooltip<global::LiveChartsCore.SkiaSharpView.Drawing.SkiaSharpDrawingContext>), targetNullValue);
                }
                obj.Tooltip = value;
            }
        }
    }
}

#pragma warning restore 1591
