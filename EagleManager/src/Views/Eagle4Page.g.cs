#pragma warning disable CS0108
namespace EagleManager.Views
{
public sealed partial class Eagle4Page : global::Microsoft.UI.Xaml.Controls.Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2410")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void Connect(int connectionId, object target)
    {
        switch(connectionId)
        {
            case 1:
                {
                    this.EaglePage = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Page>(target);
                }
                break;
            case 3:
                {
                    this.EditLabelDialog = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentDialog>(target);
                }
                break;
            case 4:
                {
                    this.PowerSourceDialog = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentDialog>(target);
                    ((global::Microsoft.UI.Xaml.Controls.ContentDialog)this.PowerSourceDialog).Opened += this.OnPowerSourceDialogOpened;
                }
                break;
            case 5:
                {
                    this.SettingsDialog = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentDialog>(target);
                }
                break;
            case 6:
                {
                    this.PowerDialog = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentDialog>(target);
                }
                break;
            case 7:
                {
                    this.SqmMapDialog = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentDialog>(target);
                    ((global::Microsoft.UI.Xaml.Controls.ContentDialog)this.SqmMapDialog).Closing += this.SqmMapDialogClosingEventHandler;
                }
                break;
            case 8:
                {
                    this.GhostModeInfoDialog = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentDialog>(target);
                    ((global::Microsoft.UI.Xaml.Controls.ContentDialog)this.GhostModeInfoDialog).Opened += this.GhostModeInfoDialog_Opened;
                }
                break;
            case 9:
                {
                    this.GhostModeInfoDialogDoneMsg = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                }
                break;
            case 10:
                {
                    this.GhostModeInfoDialogSpace = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                }
                break;
            case 11:
                {
                    this.GhostModeInfoDialogLine1 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                }
                break;
            case 12:
                {
                    this.GhostModeInfoDialogLine3 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                }
                break;
            case 13:
                {
                    this.GhostModeInfoDialogSpace2 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                }
                break;
            case 14:
                {
                    this.GhostModeInfoDialogLine2 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                }
                break;
            case 15:
                {
                    this.GhostModeInfoDialogLINK = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                }
                break;
            case 16:
                {
                    this.GhostTST2 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                }
                break;
            case 17:
                {
                    this.hyperlinkghostPdf = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Documents.Hyperlink>(target);
                    ((global::Microsoft.UI.Xaml.Documents.Hyperlink)this.hyperlinkghostPdf).Click += this.OpenGhostInfoFile;
                }
                break;
            case 18:
                {
                    this.MapContentFrame = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Frame>(target);
                }
                break;
            case 19:
                {
                    this.ShutdownMessageTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                }
                break;
            case 20:
                {
                    this.RebootMessageTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                }
                break;
            case 21:
                {
                    this.StandbyMessageTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                }
                break;
            case 22:
                {
                    this.WindowsUpdateCheckDialog = global::WinRT.CastExtensions.As<global::EagleManager.Controls.WindowsUpdateCheckDialog>(target);
                }
                break;
            case 23:
                {
                    this.ContentFrame = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Frame>(target);
                }
                break;
            case 27:
                {
                    this.PowerSourceChartFrame = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Frame>(target);
                }
                break;
            case 28:
                {
                    this.EditLabelTextBox = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBox>(target);
                }
                break;
            case 30:
                {
                    this.GhostFwUpdateAvail = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.InfoBar>(target);
                }
                break;
            case 34:
                {
                    this.GhostFwUpdateAvailDiscardButton = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.GhostFwUpdateAvailDiscardButton).Click += this.FwUpdateDiscard_Click;
                }
                break;
            case 38:
                {
                    this.EccoPanel = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Canvas>(target);
                }
                break;
            case 40:
                {
                    this.GhostDevices = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                }
                break;
            case 41:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element41 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element41).Click += this.OnOpenCalibrationWindowButtonClick;
                }
                break;
            case 42:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element42 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element42).Click += this.OnSettingsButtonClick;
                }
                break;
            case 43:
                {
                    this.SkyMapButton = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.SkyMapButton).Click += this.OnSkyMapButtonClick;
                }
                break;
            case 44:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element44 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element44).Click += this.OnPowerButtonClick;
                }
                break;
            case 46:
                {
                    this.GhostModeImage = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Image>(target);
                }
                break;
            case 47:
                {
                    this.GhostModeImageDark = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Image>(target);
                }
                break;
            case 48:
                {
                    this.GhostModeImageON = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Image>(target);
                }
                break;
            case 49:
                {
                    this.GhostModeImageDarkON = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Image>(target);
                }
                break;
            case 50:
                {
                    this.GhostModeToggleSwitch = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ToggleSwitch>(target);
                    this.GhostModeToggleSwitch.Toggled += this.OnGhostModeToggleSwitchToggled;
                }
                break;
            case 51:
                {
                    this.DarkModeToggleSwitch = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ToggleSwitch>(target);
                    this.DarkModeToggleSwitch.Toggled += this.OnDarkModeToggleSwitchToggled;
                }
                break;
            case 52:
                {
                    this.EccoDisabledPanel = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Canvas>(target);
                }
                break;
            case 53:
                {
                    this.EccoEnabledPanel = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Canvas>(target);
                }
                break;
            case 54:
                {
                    this.EccoBox = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Image>(target);
                }
                break;
            case 55:
                {
                    this.EccoBoxDark = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Image>(target);
                }
                break;
            case 56:
                {
                    this.EccoPortLabelsPanel = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                }
                break;
            case 60:
                {
                    this.EccoPort5LabelTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                }
                break;
            case 61:
                {
                    this.EccoPort6LabelTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                }
                break;
            case 62:
                {
                    this.EccoPort7LabelTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                }
                break;
            case 63:
                {
                    this.EccoCalibrateButton = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.EccoCalibrateButton).Click += this.OnEccoCalibrateButtonClick;
                }
                break;
            case 64:
                {
                    this.EccoSerialNumberTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                }
                break;
            case 65:
                {
                    this.DewPointTemperaturePanel = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                }
                break;
            case 68:
                {
                    this.EccoAmbientHumidityTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                }
                break;
            case 69:
                {
                    this.EccoAmbientPressureTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                }
                break;
            case 72:
                {
                    this.EccoBoxDisabledImage = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Image>(target);
                }
                break;
            case 73:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element73 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element73).Click += this.OnConnectEccoButtonClick;
                }
                break;
            case 74:
                {
                    this.EccoNotFoundMessageTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                }
                break;
            case 75:
                {
                    this.EccoConnectingMessageTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                }
                break;
            case 76:
                {
                    this.EagleBox = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Image>(target);
                }
                break;
            case 77:
                {
                    this.EagleBoxDark = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Image>(target);
                }
                break;
            case 78:
                {
                    this.LensLeftImage = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Image>(target);
                }
                break;
            case 79:
                {
                    this.LensRightImage = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Image>(target);
                }
                break;
            case 80:
                {
                    this.GpsPanel = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                }
                break;
            case 81:
                {
                    this.WiFiModePanel = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                }
                break;
            case 82:
                {
                    this.PowerConsumptionPanel = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                }
                break;
            case 84:
                {
                    ((global::Microsoft.UI.Xaml.Controls.TextBlock)target).Tapped += this.OnLabelTextBlockTapped;
                }
                break;
            case 85:
                {
                    ((global::Microsoft.UI.Xaml.Controls.TextBlock)target).Tapped += this.OnLabelTextBlockTapped;
                }
                break;
            case 86:
                {
                    ((global::Microsoft.UI.Xaml.Controls.TextBlock)target).Tapped += this.OnLabelTextBlockTapped;
                }
                break;
            case 87:
                {
                    ((global::Microsoft.UI.Xaml.Controls.TextBlock)target).Tapped += this.OnLabelTextBlockTapped;
                }
                break;
            case 92:
                {
                    ((global::Microsoft.UI.Xaml.Controls.TextBlock)target).Tapped += this.OnLabelTextBlockTapped;
                }
                break;
            case 93:
                {
                    ((global::Microsoft.UI.Xaml.Controls.TextBlock)target).Tapped += this.OnLabelTextBlockTapped;
                }
                break;
            case 101:
                {
                    ((global::Microsoft.UI.Xaml.Controls.TextBlock)target).Tapped += this.OnLabelTextBlockTapped;
                }
                break;
            case 102:
                {
                    ((global::Microsoft.UI.Xaml.Controls.TextBlock)target).Tapped += this.OnLabelTextBlockTapped;
                }
                break;
            case 103:
                {
                    ((global::Microsoft.UI.Xaml.Controls.TextBlock)target).Tapped += this.OnLabelTextBlockTapped;
                }
                break;
            case 107:
                {
                    ((global::Microsoft.UI.Xaml.Controls.TextBlock)target).Tapped += this.OnLabelTextBlockTapped;
                }
                break;
            case 108:
                {
                    ((global::Microsoft.UI.Xaml.Controls.TextBlock)target).Tapped += this.OnLabelTextBlockTapped;
                }
                break;
            case 112:
                {
                    this.PowerConsumptionChart = global::WinRT.CastExtensions.As<global::LiveChartsCore.SkiaSharpView.WinUI.CartesianChart>(target);
                }
                break;
            case 114:
                {
                    this.PowerConsumptionTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                }
                break;
            case 115:
                {
                    this.PowerConsumptionButton = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.PowerConsumptionButton).Click += this.OnPowerConsumptionButtonClick;
                }
                break;
            case 116:
                {
                    this.BatteryIcon = global::WinRT.CastExtensions.As<global::EagleManager.Controls.Battery>(target);
                }
                break;
            case 117:
                {
                    this.BatteryDurationTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                }
                break;
            case 118:
                {
                    this.BatteryDurationPercentageTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                }
                break;
            case 121:
                {
                    this.GpsLongitudeTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                }
                break;
            case 122:
                {
                    this.GpsLatitudeTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                }
                break;
            case 123:
                {
                    this.GpsTimeTitleTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                }
                break;
            case 124:
                {
                    this.GpsTimeTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                }
                break;
            case 125:
                {
                    this.GpsDateTitleTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                }
                break;
            case 126:
                {
                    this.GpsDateTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                }
                break;
            case 127:
                {
                    this.GpsSatellitesTitleTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                }
                break;
            case 128:
                {
                    this.GpsSatellitesTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                }
                break;
            case 129:
                {
                    this.GpsAltitudeTitleTextBlock = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                }
                break;
            case 134:
                {
                    this.DarkModeActiveState = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.VisualStateGroup>(target);
                }
                break;
            case 135:
                {
                    this.EccoActiveState = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.VisualStateGroup>(target);
                }
                break;
            case 136:
                {
                    this.Enabled = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.VisualState>(target);
                }
                break;
            case 138:
                {
                    this.Dark = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.VisualState>(target);
                }
                break;
            default:
                break;
        }
        this._contentLoaded = true;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2410")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
    {
        global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
        if(connectionId == 1)
        {
            global::Microsoft.UI.Xaml.Controls.Page element1 = (global::Microsoft.UI.Xaml.Controls.Page)target;
            Eagle4Page_obj1_Bindings bindings = new Eagle4Page_obj1_Bindings();
            returnValue = bindings;
            bindings.SetDataRoot(this);
            bindings.SetConverterLookupRoot(this);
            this.Bindings = bindings;
            element1.Loading += bindings.Loading;
        }
        return returnValue;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2410")]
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
            if (value == null && targetNullValue != null)
            {
                value = (global::EagleManager.ViewModels.PowerSourceViewModel)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::EagleManager.ViewModels.PowerSourceViewModel), targetNullValue);
            }
            obj.ViewModel = value;
        }

        public static void Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(global::Microsoft.UI.Xaml.Controls.TextBlock obj, string value, string targetNullValue)
        {
            if (value == null && targetNullValue != null)
            {
                value = targetNullValue;
            }
            obj.Text = value ?? global::System.String.Empty;
        }

        public static void Set_Microsoft_UI_Xaml_Controls_InfoBar_IsOpen(global::Microsoft.UI.Xaml.Controls.InfoBar obj, bool value)
        {
            obj.IsOpen = value;
        }

        public static void Set_Microsoft_UI_Xaml_Controls_InfoBar_Message(global::Microsoft.UI.Xaml.Controls.InfoBar obj, string value, string targetNullValue)
        {
            if (value == null && targetNullValue != null)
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
            if (value == null && targetNullValue != null)
            {
                value = (global::EagleManager.ViewModels.JalletixDevicesViewModel)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::EagleManager.ViewModels.JalletixDevicesViewModel), targetNullValue);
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
            if (value == null && targetNullValue != null)
            {
                value = (global::EagleManager.ViewModels.EccoProbeViewModel)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::EagleManager.ViewModels.EccoProbeViewModel), targetNullValue);
            }
            obj.ViewModel = value;
        }

        public static void Set_EagleManager_Controls_EyeButton_Eyes(global::EagleManager.Controls.EyeButton obj, global::System.Collections.Generic.IList<global::EagleManager.ViewModels.EyeViewModel> value, string targetNullValue)
        {
            if (value == null && targetNullValue != null)
            {
                value = (global::System.Collections.Generic.IList<global::EagleManager.ViewModels.EyeViewModel>)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Collections.Generic.IList<global::EagleManager.ViewModels.EyeViewModel>), targetNullValue);
            }
            obj.Eyes = value;
        }

        public static void Set_EagleManager_Controls_EyeButton_ViewModel(global::EagleManager.Controls.EyeButton obj, global::EagleManager.ViewModels.EyeViewModel value, string targetNullValue)
        {
            if (value == null && targetNullValue != null)
            {
                value = (global::EagleManager.ViewModels.EyeViewModel)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::EagleManager.ViewModels.EyeViewModel), targetNullValue);
            }
            obj.ViewModel = value;
        }

        public static void Set_EagleManager_Controls_UsbPortButton_ViewModel(global::EagleManager.Controls.UsbPortButton obj, global::EagleManager.ViewModels.UsbPortViewModel value, string targetNullValue)
        {
            if (value == null && targetNullValue != null)
            {
                value = (global::EagleManager.ViewModels.UsbPortViewModel)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::EagleManager.ViewModels.UsbPortViewModel), targetNullValue);
            }
            obj.ViewModel = value;
        }

        public static void Set_Microsoft_UI_Xaml_Documents_Run_Text(global::Microsoft.UI.Xaml.Documents.Run obj, string value, string targetNullValue)
        {
            if (value == null && targetNullValue != null)
            {
                value = targetNullValue;
            }
            obj.Text = value ?? global::System.String.Empty;
        }

        public static void Set_EagleManager_Controls_CurrentPortButton_ViewModel(global::EagleManager.Controls.CurrentPortButton obj, global::EagleManager.ViewModels.CurrentPortViewModel value, string targetNullValue)
        {
            if (value == null && targetNullValue != null)
            {
                value = (global::EagleManager.ViewModels.CurrentPortViewModel)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::EagleManager.ViewModels.CurrentPortViewModel), targetNullValue);
            }
            obj.ViewModel = value;
        }

        public static void Set_EagleManager_Controls_VoltagePortButton_ViewModel(global::EagleManager.Controls.VoltagePortButton obj, global::EagleManager.ViewModels.VoltagePortViewModel value, string targetNullValue)
        {
            if (value == null && targetNullValue != null)
            {
                value = (global::EagleManager.ViewModels.VoltagePortViewModel)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::EagleManager.ViewModels.VoltagePortViewModel), targetNullValue);
            }
            obj.ViewModel = value;
        }

        public static void Set_LiveChartsCore_SkiaSharpView_WinUI_CartesianChart_Series(global::LiveChartsCore.SkiaSharpView.WinUI.CartesianChart obj, global::System.Collections.Generic.IEnumerable<global::LiveChartsCore.ISeries> value, string targetNullValue)
        {
            if (value == null && targetNullValue != null)
            {
                value = (global::System.Collections.Generic.IEnumerable<global::LiveChartsCore.ISeries>)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Collections.Generic.IEnumerable<global::LiveChartsCore.ISeries>), targetNullValue);
            }
            obj.Series = value;
        }

        public static void Set_LiveChartsCore_SkiaSharpView_WinUI_CartesianChart_XAxes(global::LiveChartsCore.SkiaSharpView.WinUI.CartesianChart obj, global::System.Collections.Generic.IEnumerable<global::LiveChartsCore.Kernel.Sketches.ICartesianAxis> value, string targetNullValue)
        {
            if (value == null && targetNullValue != null)
            {
                value = (global::System.Collections.Generic.IEnumerable<global::LiveChartsCore.Kernel.Sketches.ICartesianAxis>)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Collections.Generic.IEnumerable<global::LiveChartsCore.Kernel.Sketches.ICartesianAxis>), targetNullValue);
            }
            obj.XAxes = value;
        }

        public static void Set_LiveChartsCore_SkiaSharpView_WinUI_CartesianChart_YAxes(global::LiveChartsCore.SkiaSharpView.WinUI.CartesianChart obj, global::System.Collections.Generic.IEnumerable<global::LiveChartsCore.Kernel.Sketches.ICartesianAxis> value, string targetNullValue)
        {
            if (value == null && targetNullValue != null)
            {
                value = (global::System.Collections.Generic.IEnumerable<global::LiveChartsCore.Kernel.Sketches.ICartesianAxis>)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Collections.Generic.IEnumerable<global::LiveChartsCore.Kernel.Sketches.ICartesianAxis>), targetNullValue);
            }
            obj.YAxes = value;
        }

        public static void Set_EagleManager_Controls_Battery_Percentage(global::EagleManager.Controls.Battery obj, double value)
        {
            obj.Percentage = value;
        }

        public static void Set_EagleManager_Controls_AccessPointInfo_ViewModel(global::EagleManager.Controls.AccessPointInfo obj, global::EagleManager.ViewModels.AccessPointViewModel value, string targetNullValue)
        {
            if (value == null && targetNullValue != null)
            {
                value = (global::EagleManager.ViewModels.AccessPointViewModel)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::EagleManager.ViewModels.AccessPointViewModel), targetNullValue);
            }
            obj.ViewModel = value;
        }

        public static void Set_EagleManager_Controls_ConnectivityInfo_ViewModel(global::EagleManager.Controls.ConnectivityInfo obj, global::EagleManager.ViewModels.ConnectivityInfoViewModel value, string targetNullValue)
        {
            if (value == null && targetNullValue != null)
            {
                value = (global::EagleManager.ViewModels.ConnectivityInfoViewModel)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::EagleManager.ViewModels.ConnectivityInfoViewModel), targetNullValue);
            }
            obj.ViewModel = value;
        }
    }
}
}


#pragma warning restore CS0108
