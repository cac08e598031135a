#pragma warning disable 1591, 1573, 0419, 8981, CS0108

namespace EagleManager.Views
{
    /// <summary>
    /// Eagle6Page
    /// </summary>
    public sealed partial class Eagle6Page : global::Microsoft.UI.Xaml.Controls.Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector 
    {

        static partial class XamlBindingSetters
        {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Copy methods have DynamicallyAccessedMembers attributes applied copying types from s to t.")]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL3050:RequiresDynamicCode", Justification = "This method is used copying types from s to t which are specified in advance in RuntimeHelpers.CreateArray().")]
            public static void Set_LiveChartsCore_SkiaSharpView_WinUI_CartesianChart_XAxes(global::LiveChartsCore.SkiaSharpView.WinUI.CartesianChart obj, global::System.Collections.Generic.IEnumerable<global::LiveChartsCore.Kernel.Sketches.ICartesianAxis> value, string targetNullValue)
            {

                if ((value is null) && (targetNullValue is not null))
                {
                    value = (global::System.Collections.Generic.IEnumerable<global::LiveChartsCore.Kernel.Sketches.ICartesianAxis>)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Collections.Generic.IEnumerable<global::LiveChartsCore.Kernel.Sketches.ICartesianAxis>), targetNullValue);
                }
                obj.XAxes = value;
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Copy methods have DynamicallyAccessedMembers attributes applied copying types from s to t.")]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL3050:RequiresDynamicCode", Justification = "This method is used copying types from s to t which are specified in advance in RuntimeHelpers.CreateArray().")]
            public static void Set_LiveChartsCore_SkiaSharpView_WinUI_CartesianChart_YAxes(global::LiveChartsCore.SkiaSharpView.WinUI.CartesianChart obj, global::System.Collections.Generic.IEnumerable<global::LiveChartsCore.Kernel.Sketches.ICartesianAxis> value, string targetNullValue)
            {

                if ((value is null) && (targetNullValue is not null))
                {
                    value = (global::System.Collections.Generic.IEnumerable<global::LiveChartsCore.Kernel.Sketches.ICartesianAxis>)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Collections.Generic.IEnumerable<global::LiveChartsCore.Kernel.Sketches.ICartesianAxis>), targetNullValue);
                }
                obj.YAxes = value;
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Copy methods have DynamicallyAccessedMembers attributes applied copying types from s to t.")]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL3050:RequiresDynamicCode", Justification = "This method is used copying types from s to t which are specified in advance in RuntimeHelpers.CreateArray().")]
            public static void Set_EagleManager_Controls_Battery_Percentage(global::EagleManager.Controls.Battery obj, double value)
            {

                obj.Percentage = value;
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Copy methods have DynamicallyAccessedMembers attributes applied copying types from s to t.")]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL3050:RequiresDynamicCode", Justification = "This method is used copying types from s to t which are specified in advance in RuntimeHelpers.CreateArray().")]
            public static void Set_Microsoft_UI_Xaml_Media_RotateTransform_Angle(global::Microsoft.UI.Xaml.Media.RotateTransform obj, double value)
            {

                obj.Angle = value;
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Copy methods have DynamicallyAccessedMembers attributes applied copying types from s to t.")]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL3050:RequiresDynamicCode", Justification = "This method is used copying types from s to t which are specified in advance in RuntimeHelpers.CreateArray().")]
            public static void Set_EagleManager_Controls_AccessPointInfo_ViewModel(global::EagleManager.Controls.AccessPointInfo obj, global::EagleManager.ViewModels.AccessPointViewModel value, string targetNullValue)
            {

                if ((value is null) && (targetNullValue is not null))
                {
                    value = (global::EagleManager.ViewModels.AccessPointViewModel)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::EagleManager.ViewModels.AccessPointViewModel), targetNullValue);
                }
                obj.ViewModel = value;
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Copy methods have DynamicallyAccessedMembers attributes applied copying types from s to t.")]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL3050:RequiresDynamicCode", Justification = "This method is used copying types from s to t which are specified in advance in RuntimeHelpers.CreateArray().")]
            public static void Set_EagleManager_Controls_ConnectivityInfo_ViewModel(global::EagleManager.Controls.ConnectivityInfo obj, global::EagleManager.ViewModels.ConnectivityInfoViewModel value, string targetNullValue)
            {

                if ((value is null) && (targetNullValue is not null))
                {
                    value = (global::EagleManager.ViewModels.ConnectivityInfoViewModel)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::EagleManager.ViewModels.ConnectivityInfoViewModel), targetNullValue);
                }
                obj.ViewModel = value;
            }
        };

        // Binding tracking for generated binding code
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2410")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        private partial class Eagle6Page_obj1_Bindings :
            global::Microsoft.UI.Xaml.Markup.IComponentConnector
            , IEagle6Page_Bindings
        {
            Eagle6Page dataRoot;
            bool initialized = false;
            const int NOT_PHASED = (1 << 31);
            const int DATA_CHANGED = (1 << 30);
            global::Microsoft.UI.Xaml.ResourceDictionary localResources;
            System.WeakReference<global::Microsoft.UI.Xaml.FrameworkElement> converterLookupRoot;


            #region NonBindingProperties
            global::Microsoft.UI.Xaml.Controls.Button obj2;
            global::EagleManager.Controls.WindowsUpdateCheckDialog obj22;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj24;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj25;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj26;
            global::Microsoft.UI.Xaml.Controls.InfoBar obj29;
            global::Microsoft.UI.Xaml.Controls.InfoBar obj30;
            global::Microsoft.UI.Xaml.Controls.InfoBar obj31;
            global::Microsoft.UI.Xaml.Controls.InfoBar obj32;
            global::Microsoft.UI.Xaml.Controls.InfoBar obj33;
            global::Microsoft.UI.Xaml.Controls.InfoBar obj34;
            global::Microsoft.UI.Xaml.Controls.Image obj37;
            global::Microsoft.UI.Xaml.Controls.StackPanel obj38;
            global::Microsoft.UI.Xaml.Controls.Canvas obj39;
            global::Microsoft.UI.Xaml.Controls.Canvas obj40;
            global::Microsoft.UI.Xaml.Controls.Grid obj41;
            global::EagleManager.Controls.JalletixDeviceList obj46;
            global::Microsoft.UI.Xaml.Controls.ToggleSwitch obj51;
            global::Microsoft.UI.Xaml.Controls.ToggleSwitch obj52;
            global::EagleManager.Controls.EccoProbeInfo obj58;
            global::EagleManager.Controls.EccoProbeInfo obj59;
            global::EagleManager.Controls.EccoProbeInfo obj60;
            global::Microsoft.UI.Xaml.Controls.Button obj64;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj65;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj67;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj68;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj69;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj70;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj71;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj72;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj75;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj76;
            global::Microsoft.UI.Xaml.Controls.Image obj79;
            global::Microsoft.UI.Xaml.Controls.Image obj80;
            global::EagleManager.Controls.PowerSourceButton obj84;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj85;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj86;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj87;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj88;
            global::EagleManager.Controls.UsbPortButton obj89;
            global::EagleManager.Controls.UsbPortButton obj90;
            global::EagleManager.Controls.UsbPortButton obj91;
            global::EagleManager.Controls.UsbPortButton obj92;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj93;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj94;
            global::Microsoft.UI.Xaml.Controls.Button obj95;
            global::Microsoft.UI.Xaml.Controls.Button obj96;
            global::Microsoft.UI.Xaml.Controls.Border obj97;
            global::Microsoft.UI.Xaml.Documents.Run obj98;
            global::EagleManager.Controls.EyeButton obj99;
            global::EagleManager.Controls.CurrentPortButton obj100;
            global::EagleManager.Controls.CurrentPortButton obj101;
            global::EagleManager.Controls.CurrentPortButton obj102;
            global::EagleManager.Controls.CurrentPortButton obj103;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj104;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj105;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj106;
            global::EagleManager.Controls.VoltagePortButton obj107;
            global::EagleManager.Controls.VoltagePortButton obj108;
            global::EagleManager.Controls.VoltagePortButton obj109;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj110;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj111;
            global::EagleManager.Controls.InputPortButton obj112;
            global::EagleManager.Controls.OutputPortButton obj113;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj114;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj115;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj116;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj117;
            global::Microsoft.UI.Xaml.Controls.Border obj118;
            global::EagleManager.Controls.EyeButton obj119;
            global::Microsoft.UI.Xaml.Documents.Run obj120;
            global::LiveChartsCore.SkiaSharpView.WinUI.CartesianChart obj121;
            global::LiveChartsCore.SkiaSharpView.WinUI.CartesianChart obj122;
            global::Microsoft.UI.Xaml.Controls.RelativePanel obj123;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj124;
            global::EagleManager.Controls.Battery obj126;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj127;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj128;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj129;
            global::Microsoft.UI.Xaml.Media.RotateTransform obj130;
            global::EagleManager.Controls.AccessPointInfo obj131;
            global::EagleManager.Controls.ConnectivityInfo obj132;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj133;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj134;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj136;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj138;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj140;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj142;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj143;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj144;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj145;
            global::Microsoft.UI.Xaml.StateTrigger obj149;
            global::Microsoft.UI.Xaml.StateTrigger obj151;
            #endregion

            Eagle6Page_obj1_BindingsTracking bindingsTracking;

            public Eagle6Page_obj1_Bindings()
            {
                bindingsTracking = new Eagle6Page_obj1_BindingsTracking(this);
            }

            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                
                    case 2:
                    this.obj2 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    break;
                    case 22:
                    this.obj22 = global::WinRT.CastExtensions.As<global::EagleManager.Controls.WindowsUpdateCheckDialog>(target);
                    break;
                    case 24:
                    this.obj24 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 25:
                    this.obj25 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 26:
                    this.obj26 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 29:
                    this.obj29 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.InfoBar>(target);
                    bindingsTracking.RegisterTwoWayListener_29(this.obj29);
                    break;
                    case 30:
                    this.obj30 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.InfoBar>(target);
                    bindingsTracking.RegisterTwoWayListener_30(this.obj30);
                    break;
                    case 31:
                    this.obj31 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.InfoBar>(target);
                    bindingsTracking.RegisterTwoWayListener_31(this.obj31);
                    break;
                    case 32:
                    this.obj32 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.InfoBar>(target);
                    bindingsTracking.RegisterTwoWayListener_32(this.obj32);
                    break;
                    case 33:
                    this.obj33 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.InfoBar>(target);
                    bindingsTracking.RegisterTwoWayListener_33(this.obj33);
                    break;
                    case 34:
                    this.obj34 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.InfoBar>(target);
                    break;
                    case 37:
                    this.obj37 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Image>(target);
                    break;
                    case 38:
                    this.obj38 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                    break;
                    case 39:
                    this.obj39 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Canvas>(target);
                    break;
                    case 40:
                    this.obj40 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Canvas>(target);
                    break;
                    case 41:
                    this.obj41 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                    break;
                    case 46:
                    this.obj46 = global::WinRT.CastExtensions.As<global::EagleManager.Controls.JalletixDeviceList>(target);
                    break;
                    case 51:
                    this.obj51 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ToggleSwitch>(target);
                    break;
                    case 52:
                    this.obj52 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ToggleSwitch>(target);
                    break;
                    case 58:
                    this.obj58 = global::WinRT.CastExtensions.As<global::EagleManager.Controls.EccoProbeInfo>(target);
                    break;
                    case 59:
                    this.obj59 = global::WinRT.CastExtensions.As<global::EagleManager.Controls.EccoProbeInfo>(target);
                    break;
                    case 60:
                    this.obj60 = global::WinRT.CastExtensions.As<global::EagleManager.Controls.EccoProbeInfo>(target);
                    break;
                    case 64:
                    this.obj64 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    break;
                    case 65:
                    this.obj65 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 67:
                    this.obj67 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 68:
                    this.obj68 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 69:
                    this.obj69 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 70:
                    this.obj70 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 71:
                    this.obj71 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 72:
                    this.obj72 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 75:
                    this.obj75 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 76:
                    this.obj76 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 79:
                    this.obj79 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Image>(target);
                    break;
                    case 80:
                    this.obj80 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Image>(target);
                    break;
                    case 84:
                    this.obj84 = global::WinRT.CastExtensions.As<global::EagleManager.Controls.PowerSourceButton>(target);
                    break;
                    case 85:
                    this.obj85 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    bindingsTracking.RegisterTwoWayListener_85(this.obj85);
                    break;
                    case 86:
                    this.obj86 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    bindingsTracking.RegisterTwoWayListener_86(this.obj86);
                    break;
                    case 87:
                    this.obj87 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    bindingsTracking.RegisterTwoWayListener_87(this.obj87);
                    break;
                    case 88:
                    this.obj88 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    bindingsTracking.RegisterTwoWayListener_88(this.obj88);
                    break;
                    case 89:
                    this.obj89 = global::WinRT.CastExtensions.As<global::EagleManager.Controls.UsbPortButton>(target);
                    break;
                    case 90:
                    this.obj90 = global::WinRT.CastExtensions.As<global::EagleManager.Controls.UsbPortButton>(target);
                    break;
                    case 91:
                    this.obj91 = global::WinRT.CastExtensions.As<global::EagleManager.Controls.UsbPortButton>(target);
                    break;
                    case 92:
                    this.obj92 = global::WinRT.CastExtensions.As<global::EagleManager.Controls.UsbPortButton>(target);
                    break;
                    case 93:
                    this.obj93 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    bindingsTracking.RegisterTwoWayListener_93(this.obj93);
                    break;
                    case 94:
                    this.obj94 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    bindingsTracking.RegisterTwoWayListener_94(this.obj94);
                    break;
                    case 95:
                    this.obj95 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    break;
                    case 96:
                    this.obj96 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    break;
                    case 97:
                    this.obj97 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                    case 98:
                    this.obj98 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Documents.Run>(target);
                    break;
                    case 99:
                    this.obj99 = global::WinRT.CastExtensions.As<global::EagleManager.Controls.EyeButton>(target);
                    break;
                    case 100:
                    this.obj100 = global::WinRT.CastExtensions.As<global::EagleManager.Controls.CurrentPortButton>(target);
                    break;
                    case 101:
                    this.obj101 = global::WinRT.CastExtensions.As<global::EagleManager.Controls.CurrentPortButton>(target);
                    break;
                    case 102:
                    this.obj102 = global::WinRT.CastExtensions.As<global::EagleManager.Controls.CurrentPortButton>(target);
                    break;
                    case 103:
                    this.obj103 = global::WinRT.CastExtensions.As<global::EagleManager.Controls.CurrentPortButton>(target);
                    break;
                    case 104:
                    this.obj104 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    bindingsTracking.RegisterTwoWayListener_104(this.obj104);
                    break;
                    case 105:
                    this.obj105 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    bindingsTracking.RegisterTwoWayListener_105(this.obj105);
                    break;
                    case 106:
                    this.obj106 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    bindingsTracking.RegisterTwoWayListener_106(this.obj106);
                    break;
                    case 107:
                    this.obj107 = global::WinRT.CastExtensions.As<global::EagleManager.Controls.VoltagePortButton>(target);
                    break;
                    case 108:
                    this.obj108 = global::WinRT.CastExtensions.As<global::EagleManager.Controls.VoltagePortButton>(target);
                    break;
                    case 109:
                    this.obj109 = global::WinRT.CastExtensions.As<global::EagleManager.Controls.VoltagePortButton>(target);
                    break;
                    case 110:
                    this.obj110 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    bindingsTracking.RegisterTwoWayListener_110(this.obj110);
                    break;
                    case 111:
                    this.obj111 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    bindingsTracking.RegisterTwoWayListener_111(this.obj111);
                    break;
                    case 112:
                    this.obj112 = global::WinRT.CastExtensions.As<global::EagleManager.Controls.InputPortButton>(target);
                    break;
                    case 113:
                    this.obj113 = global::WinRT.CastExtensions.As<global::EagleManager.Controls.OutputPortButton>(target);
                    break;
                    case 114:
                    this.obj114 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    bindingsTracking.RegisterTwoWayListener_114(this.obj114);
                    break;
                    case 115:
                    this.obj115 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    bindingsTracking.RegisterTwoWayListener_115(this.obj115);
                    break;
                    case 116:
                    this.obj116 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    bindingsTracking.RegisterTwoWayListener_116(this.obj116);
                    break;
                    case 117:
                    this.obj117 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    bindingsTracking.RegisterTwoWayListener_117(this.obj117);
                    break;
                    case 118:
                    this.obj118 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                    case 119:
                    this.obj119 = global::WinRT.CastExtensions.As<global::EagleManager.Controls.EyeButton>(target);
                    break;
                    case 120:
                    this.obj120 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Documents.Run>(target);
                    break;
                    case 121:
                    this.obj121 = global::WinRT.CastExtensions.As<global::LiveChartsCore.SkiaSharpView.WinUI.CartesianChart>(target);
                    break;
                    case 122:
                    this.obj122 = global::WinRT.CastExtensions.As<global::LiveChartsCore.SkiaSharpView.WinUI.CartesianChart>(target);
                    break;
                    case 123:
                    this.obj123 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.RelativePanel>(target);
                    break;
                    case 124:
                    this.obj124 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 126:
                    this.obj126 = global::WinRT.CastExtensions.As<global::EagleManager.Controls.Battery>(target);
                    break;
                    case 127:
                    this.obj127 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 128:
                    this.obj128 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 129:
                    this.obj129 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 130:
                    this.obj130 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Media.RotateTransform>(target);
                    break;
                    case 131:
                    this.obj131 = global::WinRT.CastExtensions.As<global::EagleManager.Controls.AccessPointInfo>(target);
                    break;
                    case 132:
                    this.obj132 = global::WinRT.CastExtensions.As<global::EagleManager.Controls.ConnectivityInfo>(target);
                    break;
                    case 133:
                    this.obj133 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 134:
                    this.obj134 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 136:
                    this.obj136 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 138:
                    this.obj138 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 140:
                    this.obj140 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 142:
                    this.obj142 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 143:
                    this.obj143 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 144:
                    this.obj144 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 145:
                    this.obj145 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 149:
                    this.obj149 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.StateTrigger>(target);
                    break;
                    case 151:
                    this.obj151 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.StateTrigger>(target);
                    break;
                    default:
                    break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2410")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
        
                return null; 
            }
            public void Initialize()
            {
                if (!this.initialized)
                {
                    Update();
                }
            }
            
            public void Update()
            {
                this.Update_(this.dataRoot, NOT_PHASED);
                this.initialized = true;
            }

            public void StopTracking()
            {
                this.bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(object newDataRoot)
            {
                this.bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::EagleManager.Views.Eagle6Page>(newDataRoot);
                    return true;
                }
                return false;
            }

            public void Activated(object obj, global::Microsoft.UI.Xaml.WindowActivatedEventArgs data)
            {
                this.Initialize();
            }

            public void Loading(global::Microsoft.UI.Xaml.FrameworkElement src, object data)
            {
                this.Initialize();
            }

            public void SetConverterLookupRoot(global::Microsoft.UI.Xaml.FrameworkElement rootElement)
            {
                this.converterLookupRoot = new System.WeakReference<global::Microsoft.UI.Xaml.FrameworkElement>(rootElement);
            }

            public global::Microsoft.UI.Xaml.Data.IValueConverter LookupConverter(string key)
            {
                if (localResources == null)
                {
                    global::Microsoft.UI.Xaml.FrameworkElement frameworkElement;
                    converterLookupRoot.TryGetTarget(out frameworkElement);
                    localResources = frameworkElement.Resources;
                    converterLookupRoot = null;
                }
                return (global::Microsoft.UI.Xaml.Data.IValueConverter)(localResources.ContainsKey(key) ? localResources[key] : global::Microsoft.UI.Xaml.Application.Current.Resources[key]);
            }

            
            
            // IEagle6Page_Bindings
            
            
            private void Update_(global::EagleManager.Views.Eagle6Page obj, int phase)
            {

                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | /* ViewModel */ 0x1)) != 0)
                    {
                        Update_ViewModel(obj.ViewModel, phase);
                    }
                    if ((phase & (NOT_PHASED | /* IsEyeCalibrationEnabled */ 0x1)) != 0)
                    {
                        Update_IsEyeCalibrationEnabled(obj.IsEyeCalibrationEnabled, phase);
                    }
                }
            }
        };
    }
}

#pragma warning restore 1591
