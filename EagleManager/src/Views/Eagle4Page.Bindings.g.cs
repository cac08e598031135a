#pragma warning disable 1591

namespace EagleManager.Views
{
    public sealed partial class Eagle4Page : 
        global::Microsoft.UI.Xaml.Controls.Page, 
        global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {

        private partial class Eagle4Page_obj1_Bindings :
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            IEagle4Page_Bindings
        {
            /// <summary>
            /// Update the binding on a given target with the provided value and phase.
            /// </summary>
            /// <param name="newValue">
            /// The new value to assign.
            /// </param>
            /// <param name="phase">
            /// The data-binding phase corresponding to the update.
            /// </param>
            private void Update_ViewModel_Usbs_I5_DisplayName(global::System.String newValue, int phase)
            {
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj108, newValue, null);
                }
            }

            /// <summary>
            /// Update the binding on a given target with the provided value and phase.
            /// </summary>
            /// <param name="newValue">
            /// The new value to assign.
            /// </param>
            /// <param name="phase">
            /// The data-binding phase corresponding to the update.
            /// </param>
            private void Update_ViewModel_BortleValue1(global::System.Double newValue, int phase)
            {
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Documents_Run_Text(obj111, (string) LookupConverter("BortleBrightnessConverter").Convert(newValue, typeof(global::System.String), null, null), null);
                }
            }

            /// <summary>
            /// Update the binding on a given target with the provided value and phase.
            /// </summary>
            /// <param name="newValue">
            /// The new value to assign.
            /// </param>
            /// <param name="phase">
            /// The data-binding phase corresponding to the update.
            /// </param>
            private void Update_ViewModel_Chart(global::EagleManager.ViewModels.Charts.PowerSourceChartViewModel newValue, int phase)
            {
                if (newValue is { } && (phase & unchecked((int)0x80000001)) != 0)
                {
                    Update_ViewModel_Chart_Series(newValue.Series, phase);
                    Update_ViewModel_Chart_XAxes(newValue.XAxes, phase);
                    Update_ViewModel_Chart_YAxes(newValue.YAxes, phase);
                }
            }

            /// <summary>
            /// Update the binding on a given target with the provided value and phase.
            /// </summary>
            /// <param name="newValue">
            /// The new value to assign.
            /// </param>
            /// <param name="phase">
            /// The data-binding phase corresponding to the update.
            /// </param>
            private void Update_ViewModel_Chart_Series(global::System.Collections.Generic.IEnumerable<global::LiveChartsCore.ISeries> newValue, int phase)
            {
                if ((phase & unchecked((int)0x80000001)) != 0)
                {
                    XamlBindingSetters.Set_LiveChartsCore_SkiaSharpView_WinUI_CartesianChart_Series(obj112, newValue, null);
                }
            }

            /// <summary>
            /// Update the binding on a given target with the provided value and phase.
            /// </summary>
            /// <param name="newValue">
            /// The new value to assign.
            /// </param>
            /// <param name="phase">
            /// The data-binding phase corresponding to the update.
            /// </param>
            private void Update_ViewModel_Chart_XAxes(global::System.Collections.Generic.IEnumerable<global::LiveChartsCore.Kernel.Sketches.ICartesianAxis> newValue, int phase)
            {
                if ((phase & unchecked((int)0x80000001)) != 0)
                {
                    XamlBindingSetters.Set_LiveChartsCore_SkiaSharpView_WinUI_CartesianChart_XAxes(obj112, newValue, null);
                }
            }

            /// <summary>
            /// Update the binding on a given target with the provided value and phase.
            /// </summary>
            /// <param name="newValue">
            /// The new value to assign.
            /// </param>
            /// <param name="phase">
            /// The data-binding phase corresponding to the update.
            /// </param>
            private void Update_ViewModel_Chart_YAxes(global::System.Collections.Generic.IEnumerable<global::LiveChartsCore.Kernel.Sketches.ICartesianAxis> newValue, int phase)
            {
                if ((phase & unchecked((int)0x80000001)) != 0)
                {
                    XamlBindingSetters.Set_LiveChartsCore_SkiaSharpView_WinUI_CartesianChart_YAxes(obj112, newValue, null);
                }
            }

            /// <summary>
            /// Update the binding on a given target with the provided value and phase.
            /// </summary>
            /// <param name="newValue">
            /// The new value to assign.
            /// </param>
            /// <param name="phase">
            /// The data-binding phase corresponding to the update.
            /// </param>
            private void Update_ViewModel_PowerSource_IsBattery(global::System.Boolean newValue, int phase)
            {
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    Update_ViewModel_PowerSource_IsBattery_Cast_IsBattery_To_Visibility((newValue ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed), phase);
                }
            }

            /// <summary>
            /// Update the binding on a given target with the provided value and phase.
            /// </summary>
            /// <param name="newValue">
            /// The new value to assign.
            /// </param>
            /// <param name="phase">
            /// The data-binding phase corresponding to the update.
            /// </param>
            private void Update_ViewModel_PowerSource_IsBattery_Cast_IsBattery_To_Visibility(global::Microsoft.UI.Xaml.Visibility newValue, int phase)
            {
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj113, newValue);
                }
            }

            /// <summary>
            /// Update the binding on a given target with the provided value and phase.
            /// </summary>
            /// <param name="newValue">
            /// The new value to assign.
            /// </param>
            /// <param name="phase">
            /// The data-binding phase corresponding to the update.
            /// </param>
            private void Update_ViewModel_PowerSource_BatteryPercentage(global::System.Double newValue, int phase)
            {
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_EagleManager_Controls_Battery_Percentage(obj116, newValue);
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj118, (string) LookupConverter("PercentageFormatter").Convert(newValue, typeof(global::System.String), null, null), null);
                }
            }

            /// <summary>
            /// Update the binding on a given target with the provided value and phase.
            /// </summary>
            /// <param name="newValue">
            /// The new value to assign.
            /// </param>
            /// <param name="phase">
            /// The data-binding phase corresponding to the update.
            /// </param>
            private void Update_ViewModel_PowerSource_AvailableBatteryDuration(global::System.TimeSpan newValue, int phase)
            {
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj117, (string) LookupConverter("DurationFormatter").Convert(newValue, typeof(global::System.String), null, null), null);
                }
            }

            /// <summary>
            /// Update the binding on a given target with the provided value and phase.
            /// </summary>
            /// <param name="newValue">
            /// The new value to assign.
            /// </param>
            /// <param name="phase">
            /// The data-binding phase corresponding to the update.
            /// </param>
            private void Update_ViewModel_AccessPoint(global::EagleManager.ViewModels.AccessPointViewModel newValue, int phase)
            {
                if ((phase & unchecked((int)0x80000001)) != 0)
                {
                    XamlBindingSetters.Set_EagleManager_Controls_AccessPointInfo_ViewModel(obj119, newValue, null);
                }
            }

            /// <summary>
            /// Update the binding on a given target with the provided value and phase.
            /// </summary>
            /// <param name="newValue">
            /// The new value to assign.
            /// </param>
            /// <param name="phase">
            /// The data-binding phase corresponding to the update.
            /// </param>
            private void Update_ViewModel_ConnectivityInfo(global::EagleManager.ViewModels.ConnectivityInfoViewModel newValue, int phase)
            {
                if ((phase & unchecked((int)0x80000001)) != 0)
                {
                    XamlBindingSetters.Set_EagleManager_Controls_ConnectivityInfo_ViewModel(obj120, newValue, null);
                }
            }

            /// <summary>
            /// Update the binding on a given target with the provided value and phase.
            /// </summary>
            /// <param name="newValue">
            /// The new value to assign.
            /// </param>
            /// <param name="phase">
            /// The data-binding phase corresponding to the update.
            /// </param>
            private void Update_ViewModel_GpsData(global::EagleManager.ViewModels.GpsDataViewModel newValue, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_GpsData(newValue);
                if (newValue is { } && (phase & unchecked((int)0xC0000001)) != 0)
                {
                    Update_ViewModel_GpsData_Longitude(newValue.Longitude, phase);
                    Update_ViewModel_GpsData_Latitude(newValue.Latitude, phase);
                    Update_ViewModel_GpsData_DateTime(newValue.DateTime, phase);
                    Update_ViewModel_GpsData_Date(newValue.Date, phase);
                    Update_ViewModel_GpsData_Satellites(newValue.Satellites, phase);
                    Update_ViewModel_GpsData_Altitude(newValue.Altitude, phase);
                }
            }

            /// <summary>
            /// Update the binding on a given target with the provided value and phase.
            /// </summary>
            /// <param name="newValue">
            /// The new value to assign.
            /// </param>
            /// <param name="phase">
            /// The data-binding phase corresponding to the update.
            /// </param>
            private void Update_ViewModel_GpsData_Longitude(global::EagleManager.Data.Angle newValue, int phase)
            {
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj121, newValue.ToString(), null);
                }
            }

            /// <summary>
            /// Update the binding on a given target with the provided value and phase.
            /// </summary>
            /// <param name="newValue">
            /// The new value to assign.
            /// </param>
            /// <param name="phase">
            /// The data-binding phase corresponding to the update.
            /// </param>
            private void Update_ViewModel_GpsData_Latitude(global::EagleManager.Data.Angle newValue, int phase)
            {
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj122, newValue.ToString(), null);
                }
            }

            /// <summary>
            /// Update the binding on a given target with the provided value and phase.
            /// </summary>
            /// <param name="newValue">
            /// The new value to assign.
            /// </param>
            /// <param name="phase">
            /// The data-binding phase corresponding to the update.
            /// </param>
            private void Update_ViewModel_GpsData_DateTime(global::System.Nullable<global::System.DateTime> newValue, int phase)
            {
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj124, (string) LookupConverter("TimeFormatter").Convert(newValue, typeof(global::System.String), null, null), "---");
                }
            }

            /// <summary>
            /// Update the binding on a given target with the provided value and phase.
            /// </summary>
            /// <param name="newValue">
            /// The new value to assign.
            /// </param>
            /// <param name="phase">
            /// The data-binding phase corresponding to the update.
            /// </param>
            private void Update_ViewModel_GpsData_Date(global::EagleManager.Data.Date newValue, int phase)
            {
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj126, newValue.ToString(), null);
                }
            }

            /// <summary>
            /// Update the binding on a given target with the provided value and phase.
            /// </summary>
            /// <param name="newValue">
            /// The new value to assign.
            /// </param>
            /// <param name="phase">
            /// The data-binding phase corresponding to the update.
            /// </param>
            private void Update_ViewModel_GpsData_Satellites(global::System.Nullable<global::System.Int32> newValue, int phase)
            {
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj128, (string) LookupConverter("ToString").Convert(newValue, typeof(global::System.String), null, null), "---");
                }
            }

            /// <summary>
            /// Update the binding on a given target with the provided value and phase.
            /// </summary>
            /// <param name="newValue">
            /// The new value to assign.
            /// </param>
            /// <param name="phase">
            /// The data-binding phase corresponding to the update.
            /// </param>
            private void Update_ViewModel_GpsData_Altitude(global::EagleManager.Data.Length newValue, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_GpsData_Altitude(newValue);
                if (newValue is { } && (phase & unchecked((int)0xC0000001)) != 0)
                {
                    Update_ViewModel_GpsData_Altitude_DisplayValue(newValue.DisplayValue, phase);
                    Update_ViewModel_GpsData_Altitude_DisplayUnit(newValue.DisplayUnit, phase);
                }
            }

            /// <summary>
            /// Update the binding on a given target with the provided value and phase.
            /// </summary>
            /// <param name="newValue">
            /// The new value to assign.
            /// </param>
            /// <param name="phase">
            /// The data-binding phase corresponding to the update.
            /// </param>
            private void Update_ViewModel_GpsData_Altitude_DisplayValue(global::System.Double newValue, int phase)
            {
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj130, (string) LookupConverter("AltitudeFormatter").Convert(newValue, typeof(global::System.String), null, null), null);
                }
            }

            /// <summary>
            /// Update the binding on a given target with the provided value and phase.
            /// </summary>
            /// <param name="newValue">
            /// The new value to assign.
            /// </param>
            /// <param name="phase">
            /// The data-binding phase corresponding to the update.
            /// </param>
            private void Update_ViewModel_GpsData_Altitude_DisplayUnit(global::EagleManager.Contracts.Services.LengthFormat newValue, int phase)
            {
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj131, (string) LookupConverter("LengthFormatConverter").Convert(newValue, typeof(global::System.String), null, null), null);
                }
            }

            /// <summary>
            /// Update the binding on a given target with the provided value and phase.
            /// </summary>
            /// <param name="newValue">
            /// The new value to assign.
            /// </param>
            /// <param name="phase">
            /// The data-binding phase corresponding to the update.
            /// </param>
            private void Update_ViewModel_Serial(global::System.String newValue, int phase)
            {
                if ((phase & unchecked((int)0x80000001)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj132, newValue, null);
                }
            }

            /// <summary>
            /// Update the binding on a given target with the provided value and phase.
            /// </summary>
            /// <param name="newValue">
            /// The new value to assign.
            /// </param>
            /// <param name="phase">
            /// The data-binding phase corresponding to the update.
            /// </param>
            private void Update_ViewModel_Version(global::System.String newValue, int phase)
            {
                if ((phase & unchecked((int)0x80000001)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj133, newValue, null);
                }
            }

            /// <summary>
            /// Update the binding on a given target with the provided value and phase.
            /// </summary>
            /// <param name="newValue">
            /// The new value to assign.
            /// </param>
            /// <param name="phase">
            /// The data-binding phase corresponding to the update.
            /// </param>
            private void Update_ViewModel_Ecco_IsActive(global::System.Boolean newValue, int phase)
            {
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_StateTrigger_IsActive(obj137, newValue);
                }
            }

            private void UpdateTwoWay_29_IsOpen()
            {
                if(initialized && dataRoot != null && dataRoot.ViewModel != null)
                {
                    this.dataRoot.ViewModel.IsGhostModeDriverInfoOpen = obj29.IsOpen;
                }
            }

            private void UpdateTwoWay_30_IsOpen()
            {
                if(initialized && dataRoot != null && dataRoot.ViewModel != null)
                {
                    this.dataRoot.ViewModel.IsGhostModeFWInfoOpen = obj30.IsOpen;
                }
            }

            private void UpdateTwoWay_31_IsOpen()
            {
                if(initialized && dataRoot != null && dataRoot.ViewModel != null)
                {
                    this.dataRoot.ViewModel.IsSupplyOverCurrentInfoOpen = obj31.IsOpen;
                }
            }

            private void UpdateTwoWay_32_IsOpen()
            {
                if(initialized && dataRoot != null && dataRoot.ViewModel != null)
                {
                    this.dataRoot.ViewModel.IsPortOverCurrentInfoOpen = obj32.IsOpen;
                }
            }

            private void UpdateTwoWay_33_IsOpen()
            {
                if(initialized && dataRoot != null && dataRoot.ViewModel != null)
                {
                    this.dataRoot.ViewModel.IsSupplyUnderVoltageInfoOpen = obj33.IsOpen;
                }
            }

            private void UpdateTwoWay_84_Text()
            {
                if(initialized && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.Usbs != null && dataRoot.ViewModel.Usbs[1] != null)
                {
                    this.dataRoot.ViewModel.Usbs[1].DisplayName = obj84.Text;
                }
            }

            private void UpdateTwoWay_85_Text()
            {
                if(initialized && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.Usbs != null && dataRoot.ViewModel.Usbs[2] != null)
                {
                    this.dataRoot.ViewModel.Usbs[2].DisplayName = obj85.Text;
                }
            }

            private void UpdateTwoWay_86_Text()
            {
                if(initialized && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.Usbs != null && dataRoot.ViewModel.Usbs[3] != null)
                {
                    this.dataRoot.ViewModel.Usbs[3].DisplayName = obj86.Text;
                }
            }

            private void UpdateTwoWay_87_Text()
            {
                if(initialized && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.Usbs != null && dataRoot.ViewModel.Usbs[4] != null)
                {
                    this.dataRoot.ViewModel.Usbs[4].DisplayName = obj87.Text;
                }
            }

            private void UpdateTwoWay_92_Text()
            {
                if(initialized && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.Usbs != null && dataRoot.ViewModel.Usbs[8] != null)
                {
                    this.dataRoot.ViewModel.Usbs[8].DisplayName = obj92.Text;
                }
            }

            private void UpdateTwoWay_93_Text()
            {
                if(initialized && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.Usbs != null && dataRoot.ViewModel.Usbs[7] != null)
                {
                    this.dataRoot.ViewModel.Usbs[7].DisplayName = obj93.Text;
                }
            }

            private void UpdateTwoWay_101_Text()
            {
                if(initialized && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.Ports != null && dataRoot.ViewModel.Ports[7] != null)
                {
                    this.dataRoot.ViewModel.Ports[7].DisplayName = obj101.Text;
                }
            }

            private void UpdateTwoWay_102_Text()
            {
                if(initialized && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.Ports != null && dataRoot.ViewModel.Ports[6] != null)
                {
                    this.dataRoot.ViewModel.Ports[6].DisplayName = obj102.Text;
                }
            }

            private void UpdateTwoWay_103_Text()
            {
                if(initialized && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.Ports != null && dataRoot.ViewModel.Ports[5] != null)
                {
                    this.dataRoot.ViewModel.Ports[5].DisplayName = obj103.Text;
                }
            }

            private void UpdateTwoWay_107_Text()
            {
                if(initialized && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.Usbs != null && dataRoot.ViewModel.Usbs[6] != null)
                {
                    this.dataRoot.ViewModel.Usbs[6].DisplayName = obj107.Text;
                }
            }

            private void UpdateTwoWay_108_Text()
            {
                if(initialized && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.Usbs != null && dataRoot.ViewModel.Usbs[5] != null)
                {
                    this.dataRoot.ViewModel.Usbs[5].DisplayName = obj108.Text;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2410")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private partial class Eagle4Page_obj1_BindingsTracking
            {
                private global::System.WeakReference<Eagle4Page_obj1_Bindings> weakRefToBindingObj; 
                
                private global::EagleManager.ViewModels.Eagle4ViewModel cache_ViewModel = null;
                
                private global::EagleManager.ViewModels.PowerSourceViewModel cache_ViewModel_PowerSource = null;
                
                private global::EagleManager.ViewModels.EccoViewModel cache_ViewModel_Ecco = null;
                
                private global::EagleManager.Data.Temperature cache_ViewModel_Ecco_DewPointTemperature = null;
                
                private global::EagleManager.Data.Temperature cache_ViewModel_Ecco_AmbientTemperature = null;
                
                private global::EagleManager.Data.EntityList<global::EagleManager.ViewModels.EyeViewModel> cache_ViewModel_Eyes = null;
                
                private global::EagleManager.ViewModels.EyeViewModel cache_ViewModel_Eyes_I1 = null;
                
                private global::EagleManager.ViewModels.EyeViewModel cache_ViewModel_Eyes_I2 = null;
                
                private global::EagleManager.Data.EntityList<global::EagleManager.ViewModels.UsbPortViewModel> cache_ViewModel_Usbs = null;
                
                private global::EagleManager.ViewModels.UsbPortViewModel cache_ViewModel_Usbs_I1 = null;
                
                private global::EagleManager.ViewModels.UsbPortViewModel cache_ViewModel_Usbs_I2 = null;
                
                private global::EagleManager.ViewModels.UsbPortViewModel cache_ViewModel_Usbs_I3 = null;
                
                private global::EagleManager.ViewModels.UsbPortViewModel cache_ViewModel_Usbs_I4 = null;
                
                private global::EagleManager.ViewModels.UsbPortViewModel cache_ViewModel_Usbs_I8 = null;
                
                private global::EagleManager.ViewModels.UsbPortViewModel cache_ViewModel_Usbs_I7 = null;
                
                private global::EagleManager.Data.EntityList<global::EagleManager.ViewModels.PortViewModel> cache_ViewModel_Ports = null;
                
                private global::EagleManager.ViewModels.PortViewModel cache_ViewModel_Ports_I7 = null;
                
                private global::EagleManager.ViewModels.PortViewModel cache_ViewModel_Ports_I6 = null;
                
                private global::EagleManager.ViewModels.PortViewModel cache_ViewModel_Ports_I5 = null;
                
                private global::EagleManager.ViewModels.UsbPortViewModel cache_ViewModel_Usbs_I6 = null;
                
                private global::EagleManager.ViewModels.UsbPortViewModel cache_ViewModel_Usbs_I5 = null;
                
                private global::EagleManager.ViewModels.GpsDataViewModel cache_ViewModel_GpsData = null;
                
                private global::EagleManager.Data.Length cache_ViewModel_GpsData_Altitude = null;

                public Eagle4Page_obj1_BindingsTracking(Eagle4Page_obj1_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<Eagle4Page_obj1_Bindings>(obj);
                }

                public Eagle4Page_obj1_Bindings TryGetBindingObject()
                {
                    Eagle4Page_obj1_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null) 
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }

                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_ViewModel(null);
                    UpdateChildListeners_ViewModel_PowerSource(null);
                    UpdateChildListeners_ViewModel_Ecco(null);
                    UpdateChildListeners_ViewModel_Ecco_DewPointTemperature(null);
                    UpdateChildListeners_ViewModel_Ecco_AmbientTemperature(null);
                    UpdateChildListeners_ViewModel_Eyes(null);
                    UpdateChildListeners_ViewModel_Eyes_I1(null);
                    UpdateChildListeners_ViewModel_Eyes_I2(null);
                    UpdateChildListeners_ViewModel_Usbs(null);
                    UpdateChildListeners_ViewModel_Usbs_I1(null);
                    UpdateChildListeners_ViewModel_Usbs_I2(null);
                    UpdateChildListeners_ViewModel_Usbs_I3(null);
                    UpdateChildListeners_ViewModel_Usbs_I4(null);
                    UpdateChildListeners_ViewModel_Usbs_I8(null);
                    UpdateChildListeners_ViewModel_Usbs_I7(null);
                    UpdateChildListeners_ViewModel_Ports(null);
                    UpdateChildListeners_ViewModel_Ports_I7(null);
                    UpdateChildListeners_ViewModel_Ports_I6(null);
                    UpdateChildListeners_ViewModel_Ports_I5(null);
                    UpdateChildListeners_ViewModel_Usbs_I6(null);
                    UpdateChildListeners_ViewModel_Usbs_I5(null);
                    UpdateChildListeners_ViewModel_GpsData(null);
                    UpdateChildListeners_ViewModel_GpsData_Altitude(null);
                }

                public void PropertyChanged_ViewModel(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    Eagle4Page_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        global::System.String propName = e.PropertyName;
                        global::EagleManager.ViewModels.Eagle4ViewModel sourceObj = sender as global::EagleManager.ViewModels.Eagle4ViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            /* update all of the bindings */
                            if (sourceObj != null)
                            {
                                bindings.Update_ViewModel_IsInterfaceLocked(sourceObj.IsInterfaceLocked, DATA_CHANGED);
                                bindings.Update_ViewModel_WindowsUpdateCheckStatus(sourceObj.WindowsUpdateCheckStatus, DATA_CHANGED);
                                bindings.Update_ViewModel_PowerSource(sourceObj.PowerSource, DATA_CHANGED);
                                bindings.Update_ViewModel_IsGhostModeDriverInfoOpen(sourceObj.IsGhostModeDriverInfoOpen, DATA_CHANGED);
                                bindings.Update_ViewModel_GhostModeDriverInfoMessage(sourceObj.GhostModeDriverInfoMessage, DATA_CHANGED);
                                bindings.Update_ViewModel_IsGhostModeFWInfoOpen(sourceObj.IsGhostModeFWInfoOpen, DATA_CHANGED);
                                bindings.Update_ViewModel_GhostModeFWInfoMessage(sourceObj.GhostModeFWInfoMessage, DATA_CHANGED);
                                bindings.Update_ViewModel_IsSupplyOverCurrentInfoOpen(sourceObj.IsSupplyOverCurrentInfoOpen, DATA_CHANGED);
                                bindings.Update_ViewModel_IsPortOverCurrentInfoOpen(sourceObj.IsPortOverCurrentInfoOpen, DATA_CHANGED);
                                bindings.Update_ViewModel_IsSupplyUnderVoltageInfoOpen(sourceObj.IsSupplyUnderVoltageInfoOpen, DATA_CHANGED);
                                bindings.Update_ViewModel_SupplyUnderVoltageInfoMessage(sourceObj.SupplyUnderVoltageInfoMessage, DATA_CHANGED);
                                bindings.Update_ViewModel_swInfoTop(sourceObj.swInfoTop, DATA_CHANGED);
                                bindings.Update_ViewModel_TitleTop(sourceObj.TitleTop, DATA_CHANGED);
                                bindings.Update_ViewModel_EagleRegion(sourceObj.EagleRegion, DATA_CHANGED);
                                bindings.Update_ViewModel_EccoRegion(sourceObj.EccoRegion, DATA_CHANGED);
                                bindings.Update_ViewModel_IsGhostModeActive(sourceObj.IsGhostModeActive, DATA_CHANGED);
                                bindings.Update_ViewModel_IsDarkModeActive(sourceObj.IsDarkModeActive, DATA_CHANGED);
                                bindings.Update_ViewModel_Ecco(sourceObj.Ecco, DATA_CHANGED);
                                bindings.Update_ViewModel_Eyes(sourceObj.Eyes, DATA_CHANGED);
                                bindings.Update_ViewModel_Usbs(sourceObj.Usbs, DATA_CHANGED);
                                bindings.Update_ViewModel_BortleValue2(sourceObj.BortleValue2, DATA_CHANGED);
                                bindings.Update_ViewModel_Ports(sourceObj.Ports, DATA_CHANGED);
                                bindings.Update_ViewModel_BortleValue1(sourceObj.BortleValue1, DATA_CHANGED);
                                bindings.Update_ViewModel_GpsData(sourceObj.GpsData, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch(propName)
                            {
                                case "IsInterfaceLocked":
                                    if (sourceObj != null)
                                    {
                                        bindings.Update_ViewModel_IsInterfaceLocked(sourceObj.IsInterfaceLocked, DATA_CHANGED);
                                    }
                                    break;
                                case "WindowsUpdateCheckStatus":
                                    if (sourceObj != null)
                                    {
                                        bindings.Update_ViewModel_WindowsUpdateCheckStatus(sourceObj.WindowsUpdateCheckStatus, DATA_CHANGED);
                                    }
                                    break;
                                case "PowerSource":
                                    if (sourceObj != null)
                                    {
                                        bindings.Update_ViewModel_PowerSource(sourceObj.PowerSource, DATA_CHANGED);
                                    }
                                    break;
                                case "IsGhostModeDriverInfoOpen":
                                    if (sourceObj != null)
                                    {
                                        bindings.Update_ViewModel_IsGhostModeDriverInfoOpen(sourceObj.IsGhostModeDriverInfoOpen, DATA_CHANGED);
                                    }
                                    break;
                                case "GhostModeDriverInfoMessage":
                                    if (sourceObj != null)
                                    {
                                        bindings.Update_ViewModel_GhostModeDriverInfoMessage(sourceObj.GhostModeDriverInfoMessage, DATA_CHANGED);
                                    }
                                    break;
                                case "IsGhostModeFWInfoOpen":
                                    if (sourceObj != null)
                                    {
                                        bindings.Update_ViewModel_IsGhostModeFWInfoOpen(sourceObj.IsGhostModeFWInfoOpen, DATA_CHANGED);
                                    }
                                    break;
                                case "GhostModeFWInfoMessage":
                                    if (sourceObj != null)
                                    {
                                        bindings.Update_ViewModel_GhostModeFWInfoMessage(sourceObj.GhostModeFWInfoMessage, DATA_CHANGED);
                                    }
                                    break;
                                case "IsSupplyOverCurrentInfoOpen":
                                    if (sourceObj != null)
                                    {
                                        bindings.Update_ViewModel_IsSupplyOverCurrentInfoOpen(sourceObj.IsSupplyOverCurrentInfoOpen, DATA_CHANGED);
                                    }
                                    break;
                                case "IsPortOverCurrentInfoOpen":
                                    if (sourceObj != null)
                                    {
                                        bindings.Update_ViewModel_IsPortOverCurrentInfoOpen(sourceObj.IsPortOverCurrentInfoOpen, DATA_CHANGED);
                                    }
                                    break;
                                case "IsSupplyUnderVoltageInfoOpen":
                                    if (sourceObj != null)
                                    {
                                        bindings.Update_ViewModel_IsSupplyUnderVoltageInfoOpen(sourceObj.IsSupplyUnderVoltageInfoOpen, DATA_CHANGED);
                                    }
                                    break;
                                case "SupplyUnderVoltageInfoMessage":
                                    if (sourceObj != null)
                                    {
                                        bindings.Update_ViewModel_SupplyUnderVoltageInfoMessage(sourceObj.SupplyUnderVoltageInfoMessage, DATA_CHANGED);
                                    }
                                    break;
                                case "swInfoTop":
                                    if (sourceObj != null)
                                    {
                                        bindings.Update_ViewModel_swInfoTop(sourceObj.swInfoTop, DATA_CHANGED);
                                    }
                                    break;
                                case "TitleTop":
                                    if (sourceObj != null)
                                    {
                                        bindings.Update_ViewModel_TitleTop(sourceObj.TitleTop, DATA_CHANGED);
                                    }
                                    break;
                                case "EagleRegion":
                                    if (sourceObj != null)
                                    {
                                        bindings.Update_ViewModel_EagleRegion(sourceObj.EagleRegion, DATA_CHANGED);
                                    }
                                    break;
                                case "EccoRegion":
                                    if (sourceObj != null)
                                    {
                                        bindings.Update_ViewModel_EccoRegion(sourceObj.EccoRegion, DATA_CHANGED);
                                    }
                                    break;
                                case "IsGhostModeActive":
                                    if (sourceObj != null)
                                    {
                                        bindings.Update_ViewModel_IsGhostModeActive(sourceObj.IsGhostModeActive, DATA_CHANGED);
                                    }
                                    break;
                                case "IsDarkModeActive":
                                    if (sourceObj != null)
                                    {
                                        bindings.Update_ViewModel_IsDarkModeActive(sourceObj.IsDarkModeActive, DATA_CHANGED);
                                    }
                                    break;
                                case "Ecco":
                                    if (sourceObj != null)
                                    {
                                        bindings.Update_ViewModel_Ecco(sourceObj.Ecco, DATA_CHANGED);
                                    }
                                    break;
                                case "Eyes":
                                    if (sourceObj != null)
                                    {
                                        bindings.Update_ViewModel_Eyes(sourceObj.Eyes, DATA_CHANGED);
                                    }
                                    break;
                                case "Usbs":
                                    if (sourceObj != null)
                                    {
                                        bindings.Update_ViewModel_Usbs(sourceObj.Usbs, DATA_CHANGED);
                                    }
                                    break;
                                case "BortleValue2":
                                    if (sourceObj != null)
                                    {
                                        bindings.Update_ViewModel_BortleValue2(sourceObj.BortleValue2, DATA_CHANGED);
                                    }
                                    break;
                                case "Ports":
                                    if (sourceObj != null)
                                    {
                                        bindings.Update_ViewModel_Ports(sourceObj.Ports, DATA_CHANGED);
                                    }
                                    break;
                                case "BortleValue1":
                                    if (sourceObj != null)
                                    {
                                        bindings.Update_ViewModel_BortleValue1(sourceObj.BortleValue1, DATA_CHANGED);
                                    }
                                    break;
                                case "GpsData":
                                    if (sourceObj != null)
                                    {
                                        bindings.Update_ViewModel_GpsData(sourceObj.GpsData, DATA_CHANGED);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }

                public void UpdateChildListeners_ViewModel(global::EagleManager.ViewModels.Eagle4ViewModel obj)
                {
                    if ((object)obj != (object)cache_ViewModel)
                    {
                        if (cache_ViewModel != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel).PropertyChanged -= PropertyChanged_ViewModel;
                            cache_ViewModel = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_ViewModel;
                        }
                    }
                }
            }
        }
    }
}
