#pragma warning disable 1591

namespace EagleManager.Views
{
    /// <summary>
    /// Eagle5Page.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2410")]
    public sealed partial class Eagle5Page : global::Microsoft.UI.Xaml.Controls.Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2410")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private partial class Eagle5Page_obj1_Bindings :
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            IEagle5Page_Bindings
        {
            private void Update_ViewModel_PowerSource(global::EagleManager.ViewModels.PowerSourceViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_PowerSource(obj);

                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_ViewModel_PowerSource_Voltage(obj.Voltage, phase);
                        Update_ViewModel_PowerSource_Current(obj.Current, phase);
                        Update_ViewModel_PowerSource_Power(obj.Power, phase);
                        Update_ViewModel_PowerSource_IsBattery(obj.IsBattery, phase);
                        Update_ViewModel_PowerSource_BatteryPercentage(obj.BatteryPercentage, phase);
                        Update_ViewModel_PowerSource_AvailableBatteryDuration(obj.AvailableBatteryDuration, phase);
                    }
                }
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_EagleManager_Controls_PowerSourceButton_ViewModel(this.obj85, obj, null);
                }
            }
            private void Update_ViewModel_PowerSource_Voltage(double obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj24, (string)global::EagleManager.Views.Eagle5Page.LookupConverter("PowerInfoValueFormatter").Convert(obj, typeof(string), null, null), null);
                }
            }
            private void Update_ViewModel_PowerSource_Current(double obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj25, (string)global::EagleManager.Views.Eagle5Page.LookupConverter("PowerInfoValueFormatter").Convert(obj, typeof(string), null, null), null);
                }
            }
            private void Update_ViewModel_PowerSource_Power(double obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj26, (string)global::EagleManager.Views.Eagle5Page.LookupConverter("PowerInfoValueFormatter").Convert(obj, typeof(string), null, null), null);
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj119, (string)global::EagleManager.Views.Eagle5Page.LookupConverter("PowerFormatter").Convert(obj, typeof(string), null, null), null);
                }
            }
            private void Update_ViewModel_IsGhostModeDriverInfoOpen(bool obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_IsOpen(this.obj29, obj);
                }
            }
            private void Update_ViewModel_GhostModeDriverInfoMessage(string obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_Message(this.obj29, obj, null);
                }
            }
            private void Update_ViewModel_IsGhostModeFWInfoOpen(bool obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_IsOpen(this.obj30, obj);
                }
            }
            private void Update_ViewModel_GhostModeFWInfoMessage(string obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_Message(this.obj30, obj, null);
                }
            }
            private void Update_ViewModel_IsSupplyOverCurrentInfoOpen(bool obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_IsOpen(this.obj31, obj);
                }
            }
            private void Update_ViewModel_IsPortOverCurrentInfoOpen(bool obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_IsOpen(this.obj32, obj);
                }
            }
            private void Update_ViewModel_IsSupplyUnderVoltageInfoOpen(bool obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_IsOpen(this.obj33, obj);
                }
            }
            private void Update_ViewModel_SupplyUnderVoltageInfoMessage(string obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_Message(this.obj33, obj, null);
                }
            }
            private void Update_ViewModel_IsNewerFirmwareAvailable(bool obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_IsOpen(this.obj34, obj);
                }
            }
            private void Update_ViewModel_swInfoTop(int obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Canvas_Top(this.obj37, obj);
                }
            }
            private void Update_ViewModel_TitleTop(int obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Canvas_Top(this.obj38, obj);
                }
            }
            private void Update_ViewModel_EagleRegion(int obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Canvas_Top(this.obj39, obj);
                }
            }
            private void Update_ViewModel_EccoRegion(int obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Canvas_Top(this.obj40, obj);
                }
            }
            private void Update_ViewModel_IsGhostModeAvailable(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // IsGhostModeAvailable
                    this.Update_ViewModel_IsGhostModeAvailable_Cast_IsGhostModeAvailable_To_Visibility(obj ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed, phase);
                }
            }
            private void Update_ViewModel_IsGhostModeAvailable_Cast_IsGhostModeAvailable_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {

                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj41, obj);
                }
            }
            private void Update_IsEyeCalibrationEnabled(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // IsEyeCalibrationEnabled
                    this.Update_IsEyeCalibrationEnabled_Cast_IsEyeCalibrationEnabled_To_Visibility(obj ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed, phase);
                }
            }
            private void Update_IsEyeCalibrationEnabled_Cast_IsEyeCalibrationEnabled_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {

                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj43, obj);
                }
            }
            private void Update_ViewModel_JalletixDevices(global::EagleManager.ViewModels.JalletixDevicesViewModel obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_EagleManager_Controls_JalletixDeviceList_ViewModel(this.obj47, obj, null);
                }
            }
            private void Update_ViewModel_IsGhostModeActive(bool obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToggleSwitch_IsOn(this.obj52, obj);
                }
            }
            private void Update_ViewModel_IsDarkModeActive(bool obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToggleSwitch_IsOn(this.obj53, obj);
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_StateTrigger_IsActive(this.obj146, obj);
                }
            }
            private void Update_ViewModel_Ecco(global::EagleManager.ViewModels.EccoViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_Ecco(obj);

                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_ViewModel_Ecco_Probes(obj.Probes, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_ViewModel_Ecco_NeedsCalibration(obj.NeedsCalibration, phase);
                        Update_ViewModel_Ecco_SerialNumber(obj.SerialNumber, phase);
                        Update_ViewModel_Ecco_DewPointTemperature(obj.DewPointTemperature, phase);
                        Update_ViewModel_Ecco_AmbientHumidity(obj.AmbientHumidity, phase);
                        Update_ViewModel_Ecco_AmbientPressure(obj.AmbientPressure, phase);
                        Update_ViewModel_Ecco_AmbientTemperature(obj.AmbientTemperature, phase);
                        Update_ViewModel_Ecco_IsAvailable(obj.IsAvailable, phase);
                        Update_ViewModel_Ecco_IsConnecting(obj.IsConnecting, phase);
                        Update_ViewModel_Ecco_IsActive(obj.IsActive, phase);
                    }
                }
            }
            private void Update_ViewModel_Ecco_Probes(global::EagleManager.Data.EntityList<global::EagleManager.ViewModels.EccoProbeViewModel> obj, int phase)
            {

                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_ViewModel_Ecco_Probes_I5(obj[5], phase);
                        Update_ViewModel_Ecco_Probes_I6(obj[6], phase);
                        Update_ViewModel_Ecco_Probes_I7(obj[7], phase);
                    }
                }
            }
            private void Update_ViewModel_Ecco_Probes_I5(global::EagleManager.ViewModels.EccoProbeViewModel obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_EagleManager_Controls_EccoProbeInfo_ViewModel(this.obj59, obj, null);
                }
            }
            private void Update_ViewModel_Ecco_Probes_I6(global::EagleManager.ViewModels.EccoProbeViewModel obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_EagleManager_Controls_EccoProbeInfo_ViewModel(this.obj60, obj, null);
                }
            }
            private void Update_ViewModel_Ecco_Probes_I7(global::EagleManager.ViewModels.EccoProbeViewModel obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_EagleManager_Controls_EccoProbeInfo_ViewModel(this.obj61, obj, null);
                }
            }
            private void Update_ViewModel_Ecco_NeedsCalibration(bool obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj65, (global::Microsoft.UI.Xaml.Visibility)global::EagleManager.Views.Eagle5Page.LookupConverter("TrueToVisible").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                }
            }
            private void Update_ViewModel_Ecco_SerialNumber(string obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj66, obj, null);
                }
            }
            private void Update_ViewModel_Ecco_DewPointTemperature(global::EagleManager.Data.Temperature obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_Ecco_DewPointTemperature(obj);

                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_ViewModel_Ecco_DewPointTemperature_DisplayValue(obj.DisplayValue, phase);
                        Update_ViewModel_Ecco_DewPointTemperature_DisplayUnit(obj.DisplayUnit, phase);
                    }
                }
            }
            private void Update_ViewModel_Ecco_DewPointTemperature_DisplayValue(double obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj68, (string)global::EagleManager.Views.Eagle5Page.LookupConverter("TemperatureConverter").Convert(obj, typeof(string), null, null), null);
                }
            }
            private void Update_ViewModel_Ecco_DewPointTemperature_DisplayUnit(global::EagleManager.Contracts.Services.TemperatureFormat obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj69, (string)global::EagleManager.Views.Eagle5Page.LookupConverter("TemperatureFormatConverter").Convert(obj, typeof(string), null, null), null);
                }
            }
            private void Update_ViewModel_Ecco_AmbientHumidity(double obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj70, (string)global::EagleManager.Views.Eagle5Page.LookupConverter("HumidityConverter").Convert(obj, typeof(string), null, null), null);
                }
            }
            private void Update_ViewModel_Ecco_AmbientPressure(double obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj71, (string)global::EagleManager.Views.Eagle5Page.LookupConverter("PressureConverter").Convert(obj, typeof(string), null, null), null);
                }
            }
            private void Update_ViewModel_Ecco_AmbientTemperature(global::EagleManager.Data.Temperature obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_Ecco_AmbientTemperature(obj);

                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_ViewModel_Ecco_AmbientTemperature_DisplayValue(obj.DisplayValue, phase);
                        Update_ViewModel_Ecco_AmbientTemperature_DisplayUnit(obj.DisplayUnit, phase);
                    }
                }
            }
            private void Update_ViewModel_Ecco_AmbientTemperature_DisplayValue(double obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj72, (string)global::EagleManager.Views.Eagle5Page.LookupConverter("TemperatureConverter").Convert(obj, typeof(string), null, null), null);
                }
            }
            private void Update_ViewModel_Ecco_AmbientTemperature_DisplayUnit(global::EagleManager.Contracts.Services.TemperatureFormat obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj73, (string)global::EagleManager.Views.Eagle5Page.LookupConverter("TemperatureFormatConverter").Convert(obj, typeof(string), null, null), null);
                }
            }
            private void Update_ViewModel_Ecco_IsAvailable(bool obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj76, (global::Microsoft.UI.Xaml.Visibility)global::EagleManager.Views.Eagle5Page.LookupConverter("TrueToCollapsed").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                }
            }
            private void Update_ViewModel_Ecco_IsConnecting(bool obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj77, (global::Microsoft.UI.Xaml.Visibility)global::EagleManager.Views.Eagle5Page.LookupConverter("TrueToVisible").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                }
            }
            private void Update_ViewModel_Eyes(global::EagleManager.Data.EntityList<global::EagleManager.ViewModels.EyeViewModel> obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_Eyes(obj);

                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_ViewModel_Eyes_I1(obj[1], phase);
                        Update_ViewModel_Eyes_I2(obj[2], phase);
                    }
                }
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_EagleManager_Controls_EyeButton_Eyes(this.obj98, obj, null);
                    XamlBindingSetters.Set_EagleManager_Controls_EyeButton_Eyes(this.obj114, obj, null);
                }
            }
            private void Update_ViewModel_Eyes_I1(global::EagleManager.ViewModels.EyeViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_Eyes_I1(obj);

                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_ViewModel_Eyes_I1_IsActive(obj.IsActive, phase);
                    }
                }
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_EagleManager_Controls_EyeButton_ViewModel(this.obj114, obj, null);
                }
            }
            private void Update_ViewModel_Eyes_I1_IsActive(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // IsActive
                    this.Update_ViewModel_Eyes_I1_IsActive_Cast_IsActive_To_Visibility(obj ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed, phase);
                }

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj113, (global::Microsoft.UI.Xaml.Visibility)global::EagleManager.Views.Eagle5Page.LookupConverter("EyeVisibilityConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                }
            }
            private void Update_ViewModel_Eyes_I1_IsActive_Cast_IsActive_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj80, obj);
                }
            }
            private void Update_ViewModel_Eyes_I2(global::EagleManager.ViewModels.EyeViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_Eyes_I2(obj);

                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_ViewModel_Eyes_I2_IsActive(obj.IsActive, phase);
                    }
                }
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_EagleManager_Controls_EyeButton_ViewModel(this.obj98, obj, null);
                }
            }
            private void Update_ViewModel_Eyes_I2_IsActive(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // IsActive
                    this.Update_ViewModel_Eyes_I2_IsActive_Cast_IsActive_To_Visibility(obj ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed, phase);
                }

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj96, (global::Microsoft.UI.Xaml.Visibility)global::EagleManager.Views.Eagle5Page.LookupConverter("EyeVisibilityConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                }
            }
            private void Update_ViewModel_Eyes_I2_IsActive_Cast_IsActive_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj81, obj);
                }
            }
            private void Update_ViewModel_Usbs(global::EagleManager.Data.EntityList<global::EagleManager.ViewModels.UsbPortViewModel> obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_Usbs(obj);

                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_ViewModel_Usbs_I1(obj[1], phase);
                        Update_ViewModel_Usbs_I2(obj[2], phase);
                        Update_ViewModel_Usbs_I3(obj[3], phase);
                        Update_ViewModel_Usbs_I4(obj[4], phase);
                        Update_ViewModel_Usbs_I8(obj[8], phase);
                        Update_ViewModel_Usbs_I7(obj[7], phase);
                        Update_ViewModel_Usbs_I10(obj[10], phase);
                        Update_ViewModel_Usbs_I6(obj[6], phase);
                        Update_ViewModel_Usbs_I5(obj[5], phase);
                        Update_ViewModel_Usbs_I9(obj[9], phase);
                    }
                }
            }
            private void Update_ViewModel_Usbs_I1(global::EagleManager.ViewModels.UsbPortViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_Usbs_I1(obj);

                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_ViewModel_Usbs_I1_DisplayName(obj.DisplayName, phase);
                    }
                }
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_EagleManager_Controls_UsbPortButton_ViewModel(this.obj90, obj, null);
                }
            }
            private void Update_ViewModel_Usbs_I1_DisplayName(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj86, obj, null);
                }
            }
            private void Update_ViewModel_Usbs_I2(global::EagleManager.ViewModels.UsbPortViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_Usbs_I2(obj);

                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_ViewModel_Usbs_I2_DisplayName(obj.DisplayName, phase);
                    }
                }
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_EagleManager_Controls_UsbPortButton_ViewModel(this.obj91, obj, null);
                }
            }
            private void Update_ViewModel_Usbs_I2_DisplayName(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj87, obj, null);
                }
            }
            private void Update_ViewModel_Usbs_I3(global::EagleManager.ViewModels.UsbPortViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_Usbs_I3(obj);

                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_ViewModel_Usbs_I3_DisplayName(obj.DisplayName, phase);
                    }
                }
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_EagleManager_Controls_UsbPortButton_ViewModel(this.obj92, obj, null);
                }
            }
            private void Update_ViewModel_Usbs_I3_DisplayName(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj88, obj, null);
                }
            }
            private void Update_ViewModel_Usbs_I4(global::EagleManager.ViewModels.UsbPortViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_Usbs_I4(obj);

                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_ViewModel_Usbs_I4_DisplayName(obj.DisplayName, phase);
                    }
                }
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_EagleManager_Controls_UsbPortButton_ViewModel(this.obj93, obj, null);
                }
            }
            private void Update_ViewModel_Usbs_I4_DisplayName(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj89, obj, null);
                }
            }
            private void Update_ViewModel_Usbs_I8(global::EagleManager.ViewModels.UsbPortViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_Usbs_I8(obj);

                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_ViewModel_Usbs_I8_DisplayName(obj.DisplayName, phase);
                    }
                }
            }
            private void Update_ViewModel_Usbs_I8_DisplayName(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj94, obj, null);
                }
            }
            private void Update_ViewModel_Usbs_I7(global::EagleManager.ViewModels.UsbPortViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_Usbs_I7(obj);

                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_ViewModel_Usbs_I7_DisplayName(obj.DisplayName, phase);
                    }
                }
            }
            private void Update_ViewModel_Usbs_I7_DisplayName(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj95, obj, null);
                }
            }
            private void Update_ViewModel_BortleValue2(double obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Documents_Run_Text(this.obj97, (string)global::EagleManager.Views.Eagle5Page.LookupConverter("BortleBrightnessConverter").Convert(obj, typeof(string), null, null), null);
                }
            }
            private void Update_ViewModel_Ports(global::EagleManager.Data.EntityList<global::EagleManager.ViewModels.PortViewModel> obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_Ports(obj);

                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_ViewModel_Ports_I4(obj[4], phase);
                        Update_ViewModel_Ports_I3(obj[3], phase);
                        Update_ViewModel_Ports_I2(obj[2], phase);
                        Update_ViewModel_Ports_I1(obj[1], phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_ViewModel_Ports_I7(obj[7], phase);
                        Update_ViewModel_Ports_I6(obj[6], phase);
                        Update_ViewModel_Ports_I5(obj[5], phase);
                    }
                }
            }
            private void Update_ViewModel_Ports_I4(global::EagleManager.ViewModels.PortViewModel obj, int phase)
            {

                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        // TypeAssert
                        Update_ViewModel_Ports_I4_Cast_I4_To_CurrentPortViewModel((global::EagleManager.ViewModels.CurrentPortViewModel)obj, phase);
                    }
                }
            }
            private void Update_ViewModel_Ports_I4_Cast_I4_To_CurrentPortViewModel(global::EagleManager.ViewModels.CurrentPortViewModel obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_EagleManager_Controls_CurrentPortButton_ViewModel(this.obj99, obj, null);
                }
            }
            private void Update_ViewModel_Ports_I3(global::EagleManager.ViewModels.PortViewModel obj, int phase)
            {

                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        // TypeAssert
                        Update_ViewModel_Ports_I3_Cast_I3_To_CurrentPortViewModel((global::EagleManager.ViewModels.CurrentPortViewModel)obj, phase);
                    }
                }
            }
            private void Update_ViewModel_Ports_I3_Cast_I3_To_CurrentPortViewModel(global::EagleManager.ViewModels.CurrentPortViewModel obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_EagleManager_Controls_CurrentPortButton_ViewModel(this.obj100, obj, null);
                }
            }
            private void Update_ViewModel_Ports_I2(global::EagleManager.ViewModels.PortViewModel obj, int phase)
            {

                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        // TypeAssert
                        Update_ViewModel_Ports_I2_Cast_I2_To_CurrentPortViewModel((global::EagleManager.ViewModels.CurrentPortViewModel)obj, phase);
                    }
                }
            }
            private void Update_ViewModel_Ports_I2_Cast_I2_To_CurrentPortViewModel(global::EagleManager.ViewModels.CurrentPortViewModel obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_EagleManager_Controls_CurrentPortButton_ViewModel(this.obj101, obj, null);
                }
            }
            private void Update_ViewModel_Ports_I1(global::EagleManager.ViewModels.PortViewModel obj, int phase)
            {

                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        // TypeAssert
                        Update_ViewModel_Ports_I1_Cast_I1_To_CurrentPortViewModel((global::EagleManager.ViewModels.CurrentPortViewModel)obj, phase);
                    }
                }
            }
            private void Update_ViewModel_Ports_I1_Cast_I1_To_CurrentPortViewModel(global::EagleManager.ViewModels.CurrentPortViewModel obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_EagleManager_Controls_CurrentPortButton_ViewModel(this.obj102, obj, null);
                }
            }
            private void Update_ViewModel_Ports_I7(global::EagleManager.ViewModels.PortViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_Ports_I7(obj);

                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_ViewModel_Ports_I7_DisplayName(obj.DisplayName, phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        // TypeAssert
                        Update_ViewModel_Ports_I7_Cast_I7_To_VoltagePortViewModel((global::EagleManager.ViewModels.VoltagePortViewModel)obj, phase);
                    }
                }
            }
        }
    }
}

#pragma warning restore 1591
