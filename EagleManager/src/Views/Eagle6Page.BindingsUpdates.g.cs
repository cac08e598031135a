using Microsoft.UI.Xaml.Controls;

namespace EagleManager.Views
{
    public sealed partial class Eagle6Page : Page
    {
        private partial class Eagle6Page_obj1_Bindings :
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            IEagle6Page_Bindings
        {
            /// <summary>
            /// Pushes one Visibility value to two elements, so both always show or hide together;
            /// the value is computed by the caller and not converted here.
            /// </summary>
            private void Update_IsEyeCalibrationEnabled_Cast_IsEyeCalibrationEnabled_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                // Runs only when bit 0 or bit 31 of the phase is set, not on bit 30 alone, so this
                // binding is not refreshed by the bit-30 phase that the Bortle, name, GPS and
                // battery bindings also react to.
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj95, obj);
                    Eagle6Page.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj96, obj);
                }
            }
            private void Update_ViewModel_BortleValue2(double obj, int phase)
            {
                // Unlike the visibility setter above, this also accepts bit 30, so the Bortle text
                // can be refreshed in a phase that leaves the eye-calibration visibility
                // untouched.
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    // The converter is looked up by key on every update and its result is cast
                    // straight to string, so the resource must exist and must return a string or
                    // null; any other result type throws an InvalidCastException.
                    Eagle6Page.XamlBindingSetters.Set_Microsoft_UI_Xaml_Documents_Run_Text(this.obj98, (string)(global::System.Object)LookupConverter("BortleBrightnessConverter").Convert( (global::System.Object) (obj) , typeof(global::System.String), null, null)
                        , null);
                }
            }
            private void Update_ViewModel_Ports(global::EagleManager.Data.EntityList<global::EagleManager.ViewModels.PortViewModel> obj, int phase)
            {
                // Listeners move to the new list before the null check, so replacing the list with
                // null still detaches handlers from the old list.
                this.bindingsTracking.UpdateChildListeners_ViewModel_Ports(obj);
                if (obj != null)
                {
                    // Ports 1 to 4 are set only in bit 0 or bit 31 phases because they pass whole
                    // view models to port buttons; their names are not bound here.
                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        // Indexes are fixed, so the list must hold at least eight entries; a
                        // shorter list fails at the first missing index before any port is
                        // updated. Index 0 is never read.
                        this.Update_ViewModel_Ports_I4(obj[4], phase);
                        this.Update_ViewModel_Ports_I3(obj[3], phase);
                        this.Update_ViewModel_Ports_I2(obj[2], phase);
                        this.Update_ViewModel_Ports_I1(obj[1], phase);
                    }
                    // Ports 5 to 7 also accept bit 30, because their display names are bound as
                    // text and must follow renames; the view-model handoff inside is still limited
                    // to bits 0 and 31.
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        this.Update_ViewModel_Ports_I7(obj[7], phase);
                        this.Update_ViewModel_Ports_I6(obj[6], phase);
                        this.Update_ViewModel_Ports_I5(obj[5], phase);
                    }
                }
            }
            private void Update_ViewModel_Ports_I4(global::EagleManager.ViewModels.PortViewModel obj, int phase)
            {
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        // Hard cast through object: the entry at index 4 must be a
                        // CurrentPortViewModel, or an InvalidCastException is thrown. Indexes 1 to
                        // 3 carry the same rule.
                        Update_ViewModel_Ports_I4_Cast_I4_To_CurrentPortViewModel( (global::EagleManager.ViewModels.CurrentPortViewModel)(global::System.Object)(obj) , phase);
                    }
                }
            }
            private void Update_ViewModel_Ports_I4_Cast_I4_To_CurrentPortViewModel(global::EagleManager.ViewModels.CurrentPortViewModel obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_EagleManager_Controls_CurrentPortButton_ViewModel(this.obj100, obj, null);
                }
            }
            private void Update_ViewModel_Ports_I3(global::EagleManager.ViewModels.PortViewModel obj, int phase)
            {
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        Update_ViewModel_Ports_I3_Cast_I3_To_CurrentPortViewModel( (global::EagleManager.ViewModels.CurrentPortViewModel)(global::System.Object)(obj) , phase);
                    }
                }
            }
            private void Update_ViewModel_Ports_I3_Cast_I3_To_CurrentPortViewModel(global::EagleManager.ViewModels.CurrentPortViewModel obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_EagleManager_Controls_CurrentPortButton_ViewModel(this.obj101, obj, null);
                }
            }
            private void Update_ViewModel_Ports_I2(global::EagleManager.ViewModels.PortViewModel obj, int phase)
            {
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        Update_ViewModel_Ports_I2_Cast_I2_To_CurrentPortViewModel( (global::EagleManager.ViewModels.CurrentPortViewModel)(global::System.Object)(obj) , phase);
                    }
                }
            }
            private void Update_ViewModel_Ports_I2_Cast_I2_To_CurrentPortViewModel(global::EagleManager.ViewModels.CurrentPortViewModel obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_EagleManager_Controls_CurrentPortButton_ViewModel(this.obj102, obj, null);
                }
            }
            private void Update_ViewModel_Ports_I1(global::EagleManager.ViewModels.PortViewModel obj, int phase)
            {
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        Update_ViewModel_Ports_I1_Cast_I1_To_CurrentPortViewModel( (global::EagleManager.ViewModels.CurrentPortViewModel)(global::System.Object)(obj) , phase);
                    }
                }
            }
            private void Update_ViewModel_Ports_I1_Cast_I1_To_CurrentPortViewModel(global::EagleManager.ViewModels.CurrentPortViewModel obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_EagleManager_Controls_CurrentPortButton_ViewModel(this.obj103, obj, null);
                }
            }
            private void Update_ViewModel_Ports_I7(global::EagleManager.ViewModels.PortViewModel obj, int phase)
            {
                // Child listeners are refreshed before the null check, so DisplayName changes on
                // whichever object now sits at index 7 are observed, and a null entry only
                // detaches the old one.
                this.bindingsTracking.UpdateChildListeners_ViewModel_Ports_I7(obj);
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        // The name goes to a separate TextBlock, not through the port button, so
                        // it can be refreshed alone in a bit-30 phase.
                        Update_ViewModel_Ports_I7_DisplayName(obj.DisplayName, phase);
                    }
                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        // Entries 5 to 7 must be VoltagePortViewModel instances; the cast throws
                        // for any other PortViewModel subtype.
                        Update_ViewModel_Ports_I7_Cast_I7_To_VoltagePortViewModel( (global::EagleManager.ViewModels.VoltagePortViewModel)(global::System.Object)(obj) , phase);
                    }
                }
            }
            private void Update_ViewModel_Ports_I7_DisplayName(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj104, obj, null);
                }
            }
            private void Update_ViewModel_Ports_I6(global::EagleManager.ViewModels.PortViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_Ports_I6(obj);
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        Update_ViewModel_Ports_I6_DisplayName(obj.DisplayName, phase);
                    }
                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        Update_ViewModel_Ports_I6_Cast_I6_To_VoltagePortViewModel( (global::EagleManager.ViewModels.VoltagePortViewModel)(global::System.Object)(obj) , phase);
                    }
                }
            }
            private void Update_ViewModel_Ports_I6_DisplayName(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj105, obj, null);
                }
            }
            private void Update_ViewModel_Ports_I5(global::EagleManager.ViewModels.PortViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_Ports_I5(obj);
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        Update_ViewModel_Ports_I5_DisplayName(obj.DisplayName, phase);
                    }
                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        Update_ViewModel_Ports_I5_Cast_I5_To_VoltagePortViewModel( (global::EagleManager.ViewModels.VoltagePortViewModel)(global::System.Object)(obj) , phase);
                    }
                }
            }
            private void Update_ViewModel_Ports_I5_DisplayName(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj106, obj, null);
                }
            }
            private void Update_ViewModel_Ports_I7_Cast_I7_To_VoltagePortViewModel(global::EagleManager.ViewModels.VoltagePortViewModel obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_EagleManager_Controls_VoltagePortButton_ViewModel(this.obj107, obj, null);
                }
            }
            private void Update_ViewModel_Ports_I6_Cast_I6_To_VoltagePortViewModel(global::EagleManager.ViewModels.VoltagePortViewModel obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_EagleManager_Controls_VoltagePortButton_ViewModel(this.obj108, obj, null);
                }
            }
            private void Update_ViewModel_Ports_I5_Cast_I5_To_VoltagePortViewModel(global::EagleManager.ViewModels.VoltagePortViewModel obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_EagleManager_Controls_VoltagePortButton_ViewModel(this.obj109, obj, null);
                }
            }
            private void Update_ViewModel_Inputs(global::EagleManager.Data.EntityList<global::EagleManager.ViewModels.InputPortViewModel> obj, int phase)
            {
                // Only index 1 of the inputs is read, so the list needs at least two entries.
                this.bindingsTracking.UpdateChildListeners_ViewModel_Inputs(obj);
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        Update_ViewModel_Inputs_I1(obj[1], phase);
                    }
                }
            }
            private void Update_ViewModel_Inputs_I1(global::EagleManager.ViewModels.InputPortViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_Inputs_I1(obj);
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        Update_ViewModel_Inputs_I1_DisplayName(obj.DisplayName, phase);
                    }
                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        // No cast is needed because the list is already typed as
                        // InputPortViewModel.
                        Update_ViewModel_Inputs_I1_Cast_I1_To_InputPortViewModel(obj, phase);
                    }
                }
            }
            private void Update_ViewModel_Inputs_I1_DisplayName(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj110, obj, null);
                }
            }
            private void Update_ViewModel_Outputs(global::EagleManager.Data.EntityList<global::EagleManager.ViewModels.OutputPortViewModel> obj, int phase)
            {
                // Only index 1 of the outputs is read, so the list needs at least two entries.
                this.bindingsTracking.UpdateChildListeners_ViewModel_Outputs(obj);
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        Update_ViewModel_Outputs_I1(obj[1], phase);
                    }
                }
            }
            private void Update_ViewModel_Outputs_I1(global::EagleManager.ViewModels.OutputPortViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_Outputs_I1(obj);
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        Update_ViewModel_Outputs_I1_DisplayName(obj.DisplayName, phase);
                    }
                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        Update_ViewModel_Outputs_I1_Cast_I1_To_OutputPortViewModel(obj, phase);
                    }
                }
            }
            private void Update_ViewModel_Outputs_I1_DisplayName(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj111, obj, null);
                }
            }
            private void Update_ViewModel_Inputs_I1_Cast_I1_To_InputPortViewModel(global::EagleManager.ViewModels.InputPortViewModel obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_EagleManager_Controls_InputPortButton_ViewModel(this.obj112, obj, null);
                }
            }
            private void Update_ViewModel_Outputs_I1_Cast_I1_To_OutputPortViewModel(global::EagleManager.ViewModels.OutputPortViewModel obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_EagleManager_Controls_OutputPortButton_ViewModel(this.obj113, obj, null);
                }
            }
            /// <summary>
            /// USB entries are not reached through a list update method in this part of the class,
            /// so these handlers take the port directly. They bind only names, never a button view
            /// model.
            /// </summary>
            private void Update_ViewModel_Usbs_I10(global::EagleManager.ViewModels.UsbPortViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_Usbs_I10(obj);
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        Update_ViewModel_Usbs_I10_DisplayName(obj.DisplayName, phase);
                    }
                }
            }
            private void Update_ViewModel_Usbs_I10_DisplayName(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj114, obj, null);
                }
            }
            private void Update_ViewModel_Usbs_I6(global::EagleManager.ViewModels.UsbPortViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_Usbs_I6(obj);
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        Update_ViewModel_Usbs_I6_DisplayName(obj.DisplayName, phase);
                    }
                }
            }
            private void Update_ViewModel_Usbs_I6_DisplayName(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj115, obj, null);
                }
            }
            private void Update_ViewModel_Usbs_I5(global::EagleManager.ViewModels.UsbPortViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_Usbs_I5(obj);
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        Update_ViewModel_Usbs_I5_DisplayName(obj.DisplayName, phase);
                    }
                }
            }
            private void Update_ViewModel_Usbs_I5_DisplayName(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj116, obj, null);
                }
            }
            private void Update_ViewModel_Usbs_I9(global::EagleManager.ViewModels.UsbPortViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_Usbs_I9(obj);
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        Update_ViewModel_Usbs_I9_DisplayName(obj.DisplayName, phase);
                    }
                }
            }
            private void Update_ViewModel_Usbs_I9_DisplayName(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj117, obj, null);
                }
            }
            /// <summary>
            /// Same converter and phases as BortleValue2, but written to a different Run, so the
            /// two values can differ on screen.
            /// </summary>
            private void Update_ViewModel_BortleValue1(double obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_Microsoft_UI_Xaml_Documents_Run_Text(this.obj120, (string)(global::System.Object)LookupConverter("BortleBrightnessConverter").Convert( (global::System.Object) (obj) , typeof(global::System.String), null, null)
                        , null);
                }
            }
            /// <summary>
            /// The whole chart configuration is pushed only in bit 0 or bit 31 phases. Later
            /// changes to DrawMargin, Series, Tooltip or axes on the same view model object are not
            /// tracked here and stay unseen until the chart view model is replaced or those phases
            /// run.
            /// </summary>
            private void Update_ViewModel_MotionChart(global::EagleManager.ViewModels.Charts.MotionChartViewModel obj, int phase)
            {
                // A null chart view model leaves the chart's previous settings in place instead of
                // clearing them.
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        // The five properties go to the same chart element, obj121, in this order,
                        // so series and axes are applied after the draw margin.
                        Update_ViewModel_MotionChart_DrawMargin(obj.DrawMargin, phase);
                        Update_ViewModel_MotionChart_Series(obj.Series, phase);
                        Update_ViewModel_MotionChart_Tooltip(obj.Tooltip, phase);
                        Update_ViewModel_MotionChart_XAxes(obj.XAxes, phase);
                        Update_ViewModel_MotionChart_YAxes(obj.YAxes, phase);
                    }
                }
            }
            private void Update_ViewModel_MotionChart_DrawMargin( global::LiveChartsCore.Measure.Margin obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_LiveChartsCore_SkiaSharpView_WinUI_CartesianChart_DrawMargin(this.obj121, obj, null);
                }
            }
            private void Update_ViewModel_MotionChart_Series( global::System.Collections.Generic.IEnumerable<global::LiveChartsCore.ISeries> obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_LiveChartsCore_SkiaSharpView_WinUI_CartesianChart_Series(this.obj121, obj, null);
                }
            }
            private void Update_ViewModel_MotionChart_Tooltip( global::LiveChartsCore.Kernel.Sketches.IChartTooltip<global::LiveChartsCore.SkiaSharpView.Drawing.SkiaSharpDrawingContext> obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_LiveChartsCore_SkiaSharpView_WinUI_CartesianChart_Tooltip(this.obj121, obj, null);
                }
            }
            private void Update_ViewModel_MotionChart_XAxes( global::System.Collections.Generic.IEnumerable<global::LiveChartsCore.Kernel.Sketches.ICartesianAxis> obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_LiveChartsCore_SkiaSharpView_WinUI_CartesianChart_XAxes(this.obj121, obj, null);
                }
            }
            private void Update_ViewModel_MotionChart_YAxes( global::System.Collections.Generic.IEnumerable<global::LiveChartsCore.Kernel.Sketches.ICartesianAxis> obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_LiveChartsCore_SkiaSharpView_WinUI_CartesianChart_YAxes(this.obj121, obj, null);
                }
            }
            /// <summary>
            /// Mirrors the motion chart but targets obj122; the same rules apply to null and to
            /// change tracking.
            /// </summary>
            private void Update_ViewModel_Chart(global::EagleManager.ViewModels.Charts.PowerSourceChartViewModel obj, int phase)
            {
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        Update_ViewModel_Chart_DrawMargin(obj.DrawMargin, phase);
                        Update_ViewModel_Chart_Series(obj.Series, phase);
                        Update_ViewModel_Chart_Tooltip(obj.Tooltip, phase);
                        Update_ViewModel_Chart_XAxes(obj.XAxes, phase);
                        Update_ViewModel_Chart_YAxes(obj.YAxes, phase);
                    }
                }
            }
            private void Update_ViewModel_Chart_DrawMargin( global::LiveChartsCore.Measure.Margin obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_LiveChartsCore_SkiaSharpView_WinUI_CartesianChart_DrawMargin(this.obj122, obj, null);
                }
            }
            private void Update_ViewModel_Chart_Series( global::System.Collections.Generic.IEnumerable<global::LiveChartsCore.ISeries> obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_LiveChartsCore_SkiaSharpView_WinUI_CartesianChart_Series(this.obj122, obj, null);
                }
            }
            private void Update_ViewModel_Chart_Tooltip( global::LiveChartsCore.Kernel.Sketches.IChartTooltip<global::LiveChartsCore.SkiaSharpView.Drawing.SkiaSharpDrawingContext> obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_LiveChartsCore_SkiaSharpView_WinUI_CartesianChart_Tooltip(this.obj122, obj, null);
                }
            }
            private void Update_ViewModel_Chart_XAxes( global::System.Collections.Generic.IEnumerable<global::LiveChartsCore.Kernel.Sketches.ICartesianAxis> obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_LiveChartsCore_SkiaSharpView_WinUI_CartesianChart_XAxes(this.obj122, obj, null);
                }
            }
            private void Update_ViewModel_Chart_YAxes( global::System.Collections.Generic.IEnumerable<global::LiveChartsCore.Kernel.Sketches.ICartesianAxis> obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_LiveChartsCore_SkiaSharpView_WinUI_CartesianChart_YAxes(this.obj122, obj, null);
                }
            }
            private void Update_ViewModel_PowerSource_IsBattery(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    // The bool maps straight to Visible or Collapsed, so the battery panel takes
                    // no layout space when the power source is not a battery.
                    Update_ViewModel_PowerSource_IsBattery_Cast_IsBattery_To_Visibility( obj ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed, phase);
                }
            }
            private void Update_ViewModel_PowerSource_IsBattery_Cast_IsBattery_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj123, obj);
                }
            }
            private void Update_ViewModel_PowerSource_BatteryPercentage(double obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    // One percentage feeds two targets, the battery control and the formatted
                    // text, so they cannot fall out of step.
                    Eagle6Page.XamlBindingSetters.Set_EagleManager_Controls_Battery_Percentage(this.obj126, obj);
                    Eagle6Page.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj128, (string)(global::System.Object)LookupConverter("PercentageFormatter").Convert( (global::System.Object) (obj) , typeof(global::System.String), null, null)
                        , null);
                }
            }
            private void Update_ViewModel_PowerSource_AvailableBatteryDuration(global::System.TimeSpan obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj127, (string)(global::System.Object)LookupConverter("DurationFormatter").Convert( (global::System.Object) (obj) , typeof(global::System.String), null, null)
                        , null);
                }
            }
            private void Update_ViewModel_Inclination(double obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    // Uses double.ToString() with the current culture and no format, so the number
                    // of decimals depends on the value.
                    Eagle6Page.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj129, obj.ToString(), null);
                }
            }
            /// <summary>
            /// Inclination text and drawn rotation are separate properties, so the angle drawn can
            /// differ from the number shown.
            /// </summary>
            private void Update_ViewModel_DrawInclination(double obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_Microsoft_UI_Xaml_Media_RotateTransform_Angle(this.obj130, obj);
                }
            }
            /// <summary>
            /// No null check: a null access point is passed on to the control as is.
            /// </summary>
            private void Update_ViewModel_AccessPoint(global::EagleManager.ViewModels.AccessPointViewModel obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_EagleManager_Controls_AccessPointInfo_ViewModel(this.obj131, obj, null);
                }
            }
            private void Update_ViewModel_ConnectivityInfo(global::EagleManager.ViewModels.ConnectivityInfoViewModel obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_EagleManager_Controls_ConnectivityInfo_ViewModel(this.obj132, obj, null);
                }
            }
            private void Update_ViewModel_GpsData(global::EagleManager.ViewModels.GpsDataViewModel obj, int phase)
            {
                // Listeners are refreshed before the null check, so field changes on the new GPS
                // object are observed.
                this.bindingsTracking.UpdateChildListeners_ViewModel_GpsData(obj);
                if (obj != null)
                {
                    // All six fields are refreshed together whenever the GPS object is updated in
                    // a qualifying phase.
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        Update_ViewModel_GpsData_Longitude(obj.Longitude, phase);
                        Update_ViewModel_GpsData_Latitude(obj.Latitude, phase);
                        // The third setter argument is the fallback text, so a null result shows
                        // "---".
                        Update_ViewModel_GpsData_DateTime(obj.DateTime, phase);
                        Update_ViewModel_GpsData_Date(obj.Date, phase);
                        Update_ViewModel_GpsData_Satellites(obj.Satellites, phase);
                        Update_ViewModel_GpsData_Altitude(obj.Altitude, phase);
                    }
                }
            }
            private void Update_ViewModel_GpsData_Longitude( global::EagleManager.Data.Angle obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    // Angle formats itself through ToString; the text depends on that type alone.
                    Eagle6Page.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj133, obj.ToString(), null);
                }
            }
            private void Update_ViewModel_GpsData_Latitude( global::EagleManager.Data.Angle obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj134, obj.ToString(), null);
                }
            }
            private void Update_ViewModel_GpsData_DateTime(global::System.Nullable<global::System.DateTime> obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj136, (string)(global::System.Object)LookupConverter("TimeFormatter").Convert( (global::System.Object) (obj) , typeof(global::System.String), null, null)
                        ,
                        "---");
                }
            }
            private void Update_ViewModel_GpsData_Date( global::EagleManager.Data.Date obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj138, obj.ToString(), null);
                }
            }
            private void Update_ViewModel_GpsData_Satellites(global::System.Nullable<global::System.Int32> obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    // The converter key is "ToString". A null satellite count can come out as
                    // null, in which case the "---" fallback shows.
                    Eagle6Page.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj140, (string)(global::System.Object)LookupConverter("ToString").Convert( (global::System.Object) (obj) , typeof(global::System.String), null, null)
                        ,
                        "---");
                }
            }
            private void Update_ViewModel_GpsData_Altitude(global::EagleManager.Data.Length obj, int phase)
            {
                // Altitude is a reference type with its own change tracking, so unit or value
                // changes update without a new GPS object.
                this.bindingsTracking.UpdateChildListeners_ViewModel_GpsData_Altitude(obj);
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        // Value and unit go to separate TextBlocks with separate converters, so a
                        // unit change updates both parts.
                        Update_ViewModel_GpsData_Altitude_DisplayValue(obj.DisplayValue, phase);
                        Update_ViewModel_GpsData_Altitude_DisplayUnit(obj.DisplayUnit, phase);
                    }
                }
            }
            private void Update_ViewModel_GpsData_Altitude_DisplayValue(double obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj142, (string)(global::System.Object)LookupConverter("AltitudeFormatter").Convert( (global::System.Object) (obj) , typeof(global::System.String), null, null)
                        , null);
                }
            }
            private void Update_ViewModel_GpsData_Altitude_DisplayUnit(global::EagleManager.Contracts.Services.LengthFormat obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj143, (string)(global::System.Object)LookupConverter("LengthFormatConverter").Convert( (global::System.Object) (obj) , typeof(global::System.String), null, null)
                        , null);
                }
            }
            /// <summary>
            /// Serial and version are not refreshed by bit 30, so they only change in bit 0 or bit
            /// 31 phases.
            /// </summary>
            private void Update_ViewModel_Serial(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj144, obj, null);
                }
            }
            private void Update_ViewModel_Version( string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    Eagle6Page.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj145, obj, null);
                }
            }
            private void Update_ViewModel_Ecco_IsActive(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    // Drives a StateTrigger, so the visual state switches as soon as the flag
                    // changes.
                    Eagle6Page.XamlBindingSetters.Set_Microsoft_UI_Xaml_StateTrigger_IsActive(this.obj149, obj);
                }
            }
            private void UpdateTwoWay_29_IsOpen()
            {
                // Before the bindings are initialized, control events are ignored so that default
                // control values never overwrite view model state.
                if (this.initialized && this.dataRoot != null)
                {
                    if (this.dataRoot.ViewModel != null)
                    {
                        // Writes the flyout or info bar open state back, so closing it in the UI
                        // also clears the flag in the view model.
                        this.dataRoot.ViewModel.IsGhostModeDriverInfoOpen = this.obj29.IsOpen;
                    }
                }
            }
            private void UpdateTwoWay_30_IsOpen()
            {
                if (this.initialized && this.dataRoot != null)
                {
                    if (this.dataRoot.ViewModel != null)
                    {
                        this.dataRoot.ViewModel.IsGhostModeFWInfoOpen = this.obj30.IsOpen;
                    }
                }
            }
            private void UpdateTwoWay_31_IsOpen()
            {
                if (this.initialized && this.dataRoot != null)
                {
                    if (this.dataRoot.ViewModel != null)
                    {
                        this.dataRoot.ViewModel.IsSupplyOverCurrentInfoOpen = this.obj31.IsOpen;
                    }
                }
            }
            private void UpdateTwoWay_32_IsOpen()
            {
                if (this.initialized && this.dataRoot != null)
                {
                    if (this.dataRoot.ViewModel != null)
                    {
                        this.dataRoot.ViewModel.IsPortOverCurrentInfoOpen = this.obj32.IsOpen;
                    }
                }
            }
            private void UpdateTwoWay_33_IsOpen()
            {
                if (this.initialized && this.dataRoot != null)
                {
                    if (this.dataRoot.ViewModel != null)
                    {
                        this.dataRoot.ViewModel.IsSupplyUnderVoltageInfoOpen = this.obj33.IsOpen;
                    }
                }
            }
            private void UpdateTwoWay_85_Text()
            {
                if (this.initialized && this.dataRoot != null)
                {
                    if (this.dataRoot.ViewModel != null)
                    {
                        // Each level is checked for null, so an edit made while the view model or
                        // list is missing is dropped without an exception.
                        if (this.dataRoot.ViewModel.Usbs != null)
                        {
                            // Index 1 must exist in the list; the null check does not guard
                            // against an index past the end.
                            if (this.dataRoot.ViewModel.Usbs[1] != null)
                            {
                                // The name is written on each Text change, not on commit; edits go
                                // straight to the USB port view model.
                                this.dataRoot.ViewModel.Usbs[1].DisplayName = this.obj85.Text;
                            }
                        }
                    }
                }
            }
            private void UpdateTwoWay_86_Text()
            {
                if (this.initialized && this.dataRoot != null)
                {
                    if (this.dataRoot.ViewModel != null)
                    {
                        if (this.dataRoot.ViewModel.Usbs != null)
                        {
                            if (this.dataRoot.ViewModel.Usbs[2] != null)
                            {
                                this.dataRoot.ViewModel.Usbs[2].DisplayName = this.obj86.Text;
                            }
                        }
                    }
                }
            }
            private void UpdateTwoWay_87_Text()
            {
                if (this.initialized && this.dataRoot != null)
                {
                    if (this.dataRoot.ViewModel != null)
                    {
                        if (this.dataRoot.ViewModel.Usbs != null)
                        {
                            if (this.dataRoot.ViewModel.Usbs[3] != null)
                            {
                                this.dataRoot.ViewModel.Usbs[3].DisplayName = this.obj87.Text;
                            }
                        }
                    }
                }
            }
            private void UpdateTwoWay_88_Text()
            {
                if (this.initialized && this.dataRoot != null)
                {
                    if (this.dataRoot.ViewModel != null)
                    {
                        if (this.dataRoot.ViewModel.Usbs != null)
                        {
                            if (this.dataRoot.ViewModel.Usbs[4] != null)
                            {
                                this.dataRoot.ViewModel.Usbs[4].DisplayName = this.obj88.Text;
                            }
                        }
                    }
                }
            }
            private void UpdateTwoWay_93_Text()
            {
                if (this.initialized && this.dataRoot != null)
                {
                    if (this.dataRoot.ViewModel != null)
                    {
                        if (this.dataRoot.ViewModel.Usbs != null)
                        {
                            // Index 8 is written from obj93, so the USB list must hold at least
                            // nine entries for this edit to work.
                            if (this.dataRoot.ViewModel.Usbs[8] != null)
                            {
                                this.dataRoot.ViewModel.Usbs[8].DisplayName = this.obj93.Text;
                            }
                        }
                    }
                }
            }
        };
    }
}
