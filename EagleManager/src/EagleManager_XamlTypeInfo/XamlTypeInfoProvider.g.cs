#nullable disable
namespace EagleManager.EagleManager_XamlTypeInfo
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;

    internal partial class XamlTypeInfoProvider
    {
        private global::Microsoft.UI.Xaml.Markup.IXamlType CreateXamlType(
			int typeIndex)
        {
            global::Microsoft.UI.Xaml.Markup.IXamlType xamlType = null;
            string typeName = _typeNameTable[typeIndex];
            global::System.Type userType = _typeTable[typeIndex];
            switch (typeIndex)
            {
                case 0: // Microsoft.UI.Xaml.Controls.XamlControlsResources
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.ResourceDictionary"));
                    type.Activator = Activate_0_XamlControlsResources;
                    type.DictionaryAdd = MapAdd_0_XamlControlsResources;
                    type.AddMemberName("UseCompactResources");
                    xamlType = type;
                }
                break;
                case 1: // Microsoft.UI.Xaml.DependencyObject
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
                case 2: // Microsoft.UI.Xaml.ResourceDictionary
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
                case 3: // Microsoft.UI.Xaml.Setter
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
                case 4: // EagleManager.Converters.BoolToColorConverter
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.Activator = Activate_4_BoolToColorConverter;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 5: // EagleManager.Converters.IntToColorConverter
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.Activator = Activate_5_IntToColorConverter;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 6: // EagleManager.Converters.BooleanNegateConverter
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.Activator = Activate_6_BooleanNegateConverter;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 7: // EagleManager.Converters.BooleanToVisibilityConverter
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.Activator = Activate_7_BooleanToVisibilityConverter;
                    type.AddMemberName("Invert");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 8: // EagleManager.Converters.EnumDisplayShortNameConverter
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.Activator = Activate_8_EnumDisplayShortNameConverter;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 9: // EagleManager.Converters.StringAppendConverter
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.Activator = Activate_9_StringAppendConverter;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 10: // EagleManager.Converters.StringPrefixConverter
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.Activator = Activate_10_StringPrefixConverter;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 11: // EagleManager.Converters.DoubleFormatter
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.Activator = Activate_11_DoubleFormatter;
                    type.AddMemberName("Decimals");
                    type.AddMemberName("NaNText");
                    type.AddMemberName("IsLocalized");
                    type.AddMemberName("Unit");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 12: // Microsoft.UI.Xaml.DependencyProperty
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
                case 13: // Microsoft.UI.Xaml.DataTemplate
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
                case 14: // EagleManager.Converters.TimeSpanFormatter
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.Activator = Activate_14_TimeSpanFormatter;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 15: // EagleManager.Converters.ToStringFormatter
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.Activator = Activate_15_ToStringFormatter;
                    type.AddMemberName("Format");
                    type.AddMemberName("IsLocalized");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 16: // Microsoft.UI.Xaml.Controls.CommandBar
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.AddMemberName("Uid");
                    xamlType = type;
                }
                break;
                case 17: // Microsoft.UI.Xaml.Controls.CommandBarTemplateSettings
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
                case 18: // EagleManager.Converters.StateTriggers.IsEqualStateTrigger
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.StateTriggerBase"));
                    type.Activator = Activate_18_IsEqualStateTrigger;
                    type.AddMemberName("Value");
                    type.AddMemberName("To");
                    xamlType = type;
                }
                break;
                case 19:
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
                case 20: // EagleManager.Pages.Partials.AccessPointInfo
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    type.Activator = Activate_20_AccessPointInfo;
                    type.AddMemberName("ViewModel");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 21:
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
                case 22:
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("EagleManager.ViewModels.ViewModel"));
                    type.SetIsReturnTypeStub();
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 23: // EagleManager.ViewModels.PortViewModel.Status
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 24: // EagleManager.Pages.Partials.AccessPointInfoShrinked
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    type.Activator = Activate_24_AccessPointInfoShrinked;
                    type.AddMemberName("ViewModel");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 25: // EagleManager.Converters.StateTriggers.CompareStateTrigger
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.StateTriggerBase"));
                    type.Activator = Activate_25_CompareStateTrigger;
                    type.AddMemberName("Comparison");
                    type.AddMemberName("Value");
                    type.AddMemberName("To");
                    xamlType = type;
                }
                break;
                case 26: // CommunityToolkit.WinUI.Comparison
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type.AddEnumValue("LessThan", (CommunityToolkit.WinUI.Comparison.LessThan));
                    type.AddEnumValue("LessThanOrEqual", (CommunityToolkit.WinUI.Comparison.LessThanOrEqual));
                    type.AddEnumValue("Equal", (CommunityToolkit.WinUI.Comparison.Equal));
                    type.AddEnumValue("GreaterThanOrEqual", (CommunityToolkit.WinUI.Comparison.GreaterThanOrEqual));
                    type.AddEnumValue("GreaterThan", (CommunityToolkit.WinUI.Comparison.GreaterThan));
                    xamlType = type;
                }
                break;
                case 27:
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                }
                break;
                case 28:
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                }
                break;
                case 29: // EagleManager.Pages.Partials.Battery
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    type.Activator = Activate_29_Battery;
                    type.AddMemberName("Percentage");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 30:
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
                case 31: // Microsoft.UI.Xaml.Controls.NumberBox
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                    type.Activator = Activate_31_NumberBox;
                    type.AddMemberName("Value");
                    type.AddMemberName("AcceptsExpression");
                    type.AddMemberName("Description");
                    type.AddMemberName("Header");
                    type.AddMemberName("HeaderTemplate");
                    type.AddMemberName("IsWrapEnabled");
                    type.AddMemberName("LargeChange");
                    type.AddMemberName("Maximum");
                    type.AddMemberName("Minimum");
                    type.AddMemberName("NumberFormatter");
                    type.AddMemberName("PlaceholderText");
                    type.AddMemberName("PreventKeyboardDisplayOnProgrammaticFocus");
                    type.AddMemberName("SelectionFlyout");
                    type.AddMemberName("SelectionHighlightColor");
                    type.AddMemberName("SmallChange");
                    type.AddMemberName("SpinButtonPlacementMode");
                    type.AddMemberName("Text");
                    type.AddMemberName("TextReadingOrder");
                    type.AddMemberName("ValidationMode");
                    xamlType = type;
                }
                break;
                case 32:
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
                case 33: // Microsoft.UI.Xaml.Media.IconSource
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
                case 34:
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, null /* no base type */);
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
                case 35:
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
                case 36: // Microsoft.UI.Xaml.Input.StandardUICommand
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
                case 37: // Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type.AddEnumValue("Hidden", (Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode.Hidden));
                    type.AddEnumValue("Compact", (Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode.Compact));
                    type.AddEnumValue("Inline", (Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode.Inline));
                    xamlType = type;
                }
                break;
                case 38: // Microsoft.UI.Xaml.Controls.NumberFormatter
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
                case 39: // Microsoft.UI.Xaml.Controls.NumberBoxValidationMode
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type.AddEnumValue("InvalidInputOverwritten", (Microsoft.UI.Xaml.Controls.NumberBoxValidationMode.InvalidInputOverwritten));
                    type.AddEnumValue("Disabled", (Microsoft.UI.Xaml.Controls.NumberBoxValidationMode.Disabled));
                    xamlType = type;
                }
                break;
                case 40: // EagleManager.Pages.Partials.EyeCalibrationReadings
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    type.Activator = Activate_40_EyeCalibrationReadings;
                    type.AddMemberName("ViewModel");
                    type.AddMemberName("SaveCommand");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 41:
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("EagleManager.ViewModels.ViewModel"));
                    type.SetIsReturnTypeStub();
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 42:
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, null /* no base type */);
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
                case 43: // EagleManager.Pages.Partials.ConnectivityInfo
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    type.Activator = Activate_43_ConnectivityInfo;
                    type.AddMemberName("ViewModel");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 44:
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("EagleManager.ViewModels.ViewModel"));
                    type.SetIsReturnTypeStub();
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 45: // EagleManager.Pages.Partials.ConnectivityInfoShrinked
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    type.Activator = Activate_45_ConnectivityInfoShrinked;
                    type.AddMemberName("ViewModel");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 46: // EagleManager.Controls.PortButton
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    type.Activator = Activate_46_PortButton;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 47: // EagleManager.Pages.Partials.CurrentPortButton
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("EagleManager.Controls.PortButton"));
                    type.Activator = Activate_47_CurrentPortButton;
                    type.AddMemberName("ViewModel");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 48:
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("EagleManager.ViewModels.PortViewModel"));
                    type.SetIsReturnTypeStub();
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 49:
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("EagleManager.ViewModels.ViewModel"));
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 50: // EagleManager.Pages.Partials.Eagle3ButtonsConfigurationEditor
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    type.Activator = Activate_50_Eagle3ButtonsConfigurationEditor;
                    type.AddMemberName("ViewModel");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 51:
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("EagleManager.ViewModels.ViewModel"));
                    type.SetIsReturnTypeStub();
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 52: // EagleManager.Pages.Partials.Eagle4ButtonsConfigurationEditor
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    type.Activator = Activate_52_Eagle4ButtonsConfigurationEditor;
                    type.AddMemberName("ViewModel");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 53: // EagleManager.Pages.Partials.Eagle6ButtonsConfigurationEditor
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    type.Activator = Activate_53_Eagle6ButtonsConfigurationEditor;
                    type.AddMemberName("ViewModel");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 54: // EagleManager.Pages.Partials.EagleLeButtonsConfigurationEditor
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    type.Activator = Activate_54_EagleLeButtonsConfigurationEditor;
                    type.AddMemberName("ViewModel");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 55: // EagleManager.Pages.Partials.EccoProbeInfo
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    type.Activator = Activate_55_EccoProbeInfo;
                    type.AddMemberName("ViewModel");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 56:
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("EagleManager.ViewModels.ViewModel"));
                    type.SetIsReturnTypeStub();
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 57: // EagleManager.Pages.Partials.EyeButton
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    type.Activator = Activate_57_EyeButton;
                    type.AddMemberName("ViewModel");
                    type.AddMemberName("Eyes");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 58: // EagleManager.ViewModels.EyeViewModel
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("EagleManager.ViewModels.ViewModel"));
                    type.AddMemberName("Id");
                    type.AddMemberName("IsActive");
                    type.AddMemberName("Nr");
                    type.AddMemberName("Fdark");
                    type.AddMemberName("M");
                    type.AddMemberName("Eoffs");
                    type.AddMemberName("Brightness");
                    type.AddMemberName("BortleBrightness");
                    type.AddMemberName("Chart");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 59: // System.Collections.Generic.IList`1
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, null /* no base type */);
                    type.CollectionAdd = VectorAdd_59_IList;
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
                case 60:
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("EagleManager.ViewModels.Charts.ChartViewModel"));
                    type.SetIsReturnTypeStub();
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 61:
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 62: // EagleManager.Pages.Partials.InputPortButton
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("EagleManager.Controls.PortButton"));
                    type.Activator = Activate_62_InputPortButton;
                    type.AddMemberName("ViewModel");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 63:
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("EagleManager.ViewModels.PortViewModel"));
                    type.SetIsReturnTypeStub();
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 64: // EagleManager.Pages.Partials.OutputPortButton
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("EagleManager.Controls.PortButton"));
                    type.Activator = Activate_64_OutputPortButton;
                    type.AddMemberName("ViewModel");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 65:
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("EagleManager.ViewModels.PortViewModel"));
                    type.SetIsReturnTypeStub();
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 66: // EagleManager.Pages.Partials.JalletixAvailableDevices
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    type.Activator = Activate_66_JalletixAvailableDevices;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 67: // Microsoft.UI.Xaml.Controls.ItemsRepeater
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.FrameworkElement"));
                    type.Activator = Activate_67_ItemsRepeater;
                    type.SetContentPropertyName("Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemTemplate");
                    type.AddMemberName("ItemTemplate");
                    type.AddMemberName("ItemsSource");
                    type.AddMemberName("Layout");
                    type.AddMemberName("Background");
                    type.AddMemberName("HorizontalCacheLength");
                    type.AddMemberName("ItemTransitionProvider");
                    type.AddMemberName("ItemsSourceView");
                    type.AddMemberName("VerticalCacheLength");
                    xamlType = type;
                }
                break;
                case 68:
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
                case 69: // Microsoft.UI.Xaml.Controls.Layout
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    type.AddMemberName("IndexBasedLayoutOrientation");
                    xamlType = type;
                }
                break;
                case 70:
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
                case 71: // Microsoft.UI.Xaml.Controls.ItemsSourceView
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
                case 72: // Microsoft.UI.Xaml.Controls.ItemTransitionProvider
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
                case 73: // Microsoft.UI.Xaml.Controls.UniformGridLayout
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.VirtualizingLayout"));
                    type.Activator = Activate_73_UniformGridLayout;
                    type.AddMemberName("ItemsJustification");
                    type.AddMemberName("MinColumnSpacing");
                    type.AddMemberName("MinRowSpacing");
                    type.AddMemberName("Orientation");
                    type.AddMemberName("ItemsStretch");
                    type.AddMemberName("MaximumRowsOrColumns");
                    type.AddMemberName("MinItemHeight");
                    type.AddMemberName("MinItemWidth");
                    xamlType = type;
                }
                break;
                case 74: // Microsoft.UI.Xaml.Controls.VirtualizingLayout
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Layout"));
                    type.Activator = Activate_74_VirtualizingLayout;
                    xamlType = type;
                }
                break;
                case 75: // Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type.AddEnumValue("Start", (Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.Start));
                    type.AddEnumValue("Center", (Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.Center));
                    type.AddEnumValue("End", (Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.End));
                    type.AddEnumValue("SpaceAround", (Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.SpaceAround));
                    type.AddEnumValue("SpaceBetween", (Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.SpaceBetween));
                    type.AddEnumValue("SpaceEvenly", (Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.SpaceEvenly));
                    xamlType = type;
                }
                break;
                case 76: // Microsoft.UI.Xaml.Controls.Orientation
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
                case 77: // Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type.AddEnumValue("None", (Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch.None));
                    type.AddEnumValue("Fill", (Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch.Fill));
                    type.AddEnumValue("Uniform", (Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch.Uniform));
                    xamlType = type;
                }
                break;
                case 78: // Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type.AddEnumValue("None", (Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation.None));
                    type.AddEnumValue("TopToBottom", (Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation.TopToBottom));
                    type.AddEnumValue("LeftToRight", (Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation.LeftToRight));
                    xamlType = type;
                }
                break;
                case 79: // EagleManager.Pages.Partials.JalletixAvailableDeviceList
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("EagleManager.Pages.Partials.JalletixAvailableDevices"));
                    type.Activator = Activate_79_JalletixAvailableDeviceList;
                    type.AddMemberName("ViewModel");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 80:
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("EagleManager.ViewModels.ViewModel"));
                    type.SetIsReturnTypeStub();
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 81: // Microsoft.UI.Xaml.Controls.ProgressRing
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                    type.Activator = Activate_81_ProgressRing;
                    type.AddMemberName("IsActive");
                    type.AddMemberName("IsIndeterminate");
                    type.AddMemberName("Maximum");
                    type.AddMemberName("Minimum");
                    type.AddMemberName("TemplateSettings");
                    type.AddMemberName("Value");
                    xamlType = type;
                }
                break;
                case 82: // Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
                case 83: // EagleManager.Pages.Partials.JalletixDeviceList
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    type.Activator = Activate_83_JalletixDeviceList;
                    type.AddMemberName("ViewModel");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 84: // Microsoft.UI.Xaml.Controls.RadioButtons
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                    type.Activator = Activate_84_RadioButtons;
                    type.SetContentPropertyName("Microsoft.UI.Xaml.Controls.RadioButtons.Items");
                    type.AddMemberName("Items");
                    type.AddMemberName("Header");
                    type.AddMemberName("HeaderTemplate");
                    type.AddMemberName("ItemTemplate");
                    type.AddMemberName("ItemsSource");
                    type.AddMemberName("MaxColumns");
                    type.AddMemberName("SelectedIndex");
                    type.AddMemberName("SelectedItem");
                    xamlType = type;
                }
                break;
                case 85: // System.Collections.Generic.IList`1
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, null /* no base type */);
                    type.CollectionAdd = VectorAdd_85_IList;
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
                case 86: // EagleManager.Contracts.Services.PowerSource
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type.AddEnumValue("Supply", (global::EagleManager.Contracts.Services.PowerSource.Supply));
                    type.AddEnumValue("Battery", (global::EagleManager.Contracts.Services.PowerSource.Battery));
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 87: // EagleManager.Pages.Partials.PowerSourceButton
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    type.Activator = Activate_87_PowerSourceButton;
                    type.AddMemberName("ViewModel");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 88:
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("EagleManager.ViewModels.ViewModel"));
                    type.SetIsReturnTypeStub();
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 89: // EagleManager.Pages.Partials.UsbPortButton
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("EagleManager.Controls.PortButton"));
                    type.Activator = Activate_89_UsbPortButton;
                    type.AddMemberName("ViewModel");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 90:
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("EagleManager.ViewModels.PortViewModel"));
                    type.SetIsReturnTypeStub();
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 91: // EagleManager.Pages.Partials.VoltagePortButton
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("EagleManager.Controls.PortButton"));
                    type.Activator = Activate_91_VoltagePortButton;
                    type.AddMemberName("ViewModel");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 92:
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("EagleManager.ViewModels.PortViewModel"));
                    type.SetIsReturnTypeStub();
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 93: // EagleManager.Pages.Partials.WindowsUpdateCheckDialog
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    type.Activator = Activate_93_WindowsUpdateCheckDialog;
                    type.AddMemberName("Status");
                    type.AddMemberName("IsDarkModeEnabled");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 94: // EagleManager.Controls.WindowsUpdateCheckStatus
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type.AddEnumValue("Idle", (global::EagleManager.Controls.WindowsUpdateCheckStatus.Idle));
                    type.AddEnumValue("Checking", (global::EagleManager.Controls.WindowsUpdateCheckStatus.Checking));
                    type.AddEnumValue("Needed", (global::EagleManager.Controls.WindowsUpdateCheckStatus.Needed));
                    type.AddEnumValue("NotNeeded", (global::EagleManager.Controls.WindowsUpdateCheckStatus.NotNeeded));
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 95: // EagleManager.Pages.MainWindow
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Window"));
                    type.Activator = Activate_95_MainWindow;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 96: // Microsoft.UI.Xaml.Media.ImageSource
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
                case 97: // Windows.UI.Color
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    type.AddMemberName("A");
                    type.AddMemberName("R");
                    type.AddMemberName("G");
                    type.AddMemberName("B");
                    xamlType = type;
                }
                break;
                case 98: // Windows.Foundation.Rect
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
                case 99: // Microsoft.UI.Xaml.Thickness
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    type.AddMemberName("Left");
                    type.AddMemberName("Top");
                    type.AddMemberName("Right");
                    type.AddMemberName("Bottom");
                    xamlType = type;
                }
                break;
                case 100: // Microsoft.UI.Xaml.CornerRadius
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    type.AddMemberName("TopLeft");
                    type.AddMemberName("TopRight");
                    type.AddMemberName("BottomRight");
                    type.AddMemberName("BottomLeft");
                    xamlType = type;
                }
                break;
                case 101: // Microsoft.UI.Xaml.Media.Brush
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
                case 102: // Microsoft.UI.Xaml.Media.SolidColorBrush
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
                case 103: // Microsoft.UI.Xaml.Controls.Expander
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
                    type.Activator = Activate_103_Expander;
                    type.AddMemberName("Header");
                    type.AddMemberName("IsExpanded");
                    type.AddMemberName("ExpandDirection");
                    type.AddMemberName("HeaderTemplate");
                    type.AddMemberName("HeaderTemplateSelector");
                    type.AddMemberName("TemplateSettings");
                    xamlType = type;
                }
                break;
                case 104:
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
                case 105: // Microsoft.UI.Xaml.Controls.ExpandDirection
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type.AddEnumValue("Down", (Microsoft.UI.Xaml.Controls.ExpandDirection.Down));
                    type.AddEnumValue("Up", (Microsoft.UI.Xaml.Controls.ExpandDirection.Up));
                    xamlType = type;
                }
                break;
                case 106:
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
                case 107: // Microsoft.UI.Xaml.Controls.ExpanderTemplateSettings
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
                case 108: // EagleManager.Pages.CalibrationPage
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_108_CalibrationPage;
                    type.AddMemberName("ViewModel");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 109: // Microsoft.UI.Xaml.Controls.Page
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
                case 110:
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    type.SetIsReturnTypeStub();
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 111:
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                }
                break;
                case 112: // CommunityToolkit.WinUI.TextBoxExtensions
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.AddMemberName("ValidationMode");
                    type.AddMemberName("ValidationType");
                    type.AddMemberName("Mask");
                    type.AddMemberName("MaskPlaceholder");
                    type.AddMemberName("CustomMask");
                    type.AddMemberName("Regex");
                    type.AddMemberName("IsValid");
                    type.AddMemberName("SurfaceDialOptions");
                    xamlType = type;
                }
                break;
                case 113: // CommunityToolkit.WinUI.TextBoxExtensions.ValidationMode
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type.AddEnumValue("Normal", (CommunityToolkit.WinUI.TextBoxExtensions.ValidationMode.Normal));
                    type.AddEnumValue("Forced", (CommunityToolkit.WinUI.TextBoxExtensions.ValidationMode.Forced));
                    type.AddEnumValue("Dynamic", (CommunityToolkit.WinUI.TextBoxExtensions.ValidationMode.Dynamic));
                    xamlType = type;
                }
                break;
                case 114: // System.Text.RegularExpressions.Regex
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
                case 115: // CommunityToolkit.WinUI.TextBoxExtensions.ValidationType
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type.AddEnumValue("Custom", (CommunityToolkit.WinUI.TextBoxExtensions.ValidationType.Custom));
                    type.AddEnumValue("Email", (CommunityToolkit.WinUI.TextBoxExtensions.ValidationType.Email));
                    type.AddEnumValue("Number", (CommunityToolkit.WinUI.TextBoxExtensions.ValidationType.Number));
                    type.AddEnumValue("Decimal", (CommunityToolkit.WinUI.TextBoxExtensions.ValidationType.Decimal));
                    type.AddEnumValue("Characters", (CommunityToolkit.WinUI.TextBoxExtensions.ValidationType.Characters));
                    type.AddEnumValue("PhoneNumber", (CommunityToolkit.WinUI.TextBoxExtensions.ValidationType.PhoneNumber));
                    xamlType = type;
                }
                break;
                case 116: // Microsoft.UI.Xaml.Controls.CornerRadiusFilterConverter
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
                case 117: // Microsoft.UI.Xaml.Controls.ProgressBar
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.RangeBase"));
                    type.Activator = Activate_117_ProgressBar;
                    type.AddMemberName("IsIndeterminate");
                    type.AddMemberName("ShowError");
                    type.AddMemberName("ShowPaused");
                    type.AddMemberName("TemplateSettings");
                    xamlType = type;
                }
                break;
                case 118: // Microsoft.UI.Xaml.Controls.Primitives.RangeBase
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
                case 119: // Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
                case 120: // EagleManager.Pages.CompassCalibrationPage
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_120_CompassCalibrationPage;
                    type.AddMemberName("ViewModel");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 121:
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    type.SetIsReturnTypeStub();
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 122: // EagleManager.Pages.MotionCalibrationPage
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_122_MotionCalibrationPage;
                    type.AddMemberName("ViewModel");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 123:
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    type.SetIsReturnTypeStub();
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 124: // LiveChartsCore.SkiaSharpView.WinUI.CartesianChart
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    type.Activator = Activate_124_CartesianChart;
                    type.AddMemberName("Series");
                    type.AddMemberName("XAxes");
                    type.AddMemberName("YAxes");
                    type.AddMemberName("CoreChart");
                    type.AddMemberName("DrawMargin");
                    type.AddMemberName("CoreCanvas");
                    type.AddMemberName("SyncContext");
                    type.AddMemberName("Title");
                    type.AddMemberName("Sections");
                    type.AddMemberName("VisualElements");
                    type.AddMemberName("DrawMarginFrame");
                    type.AddMemberName("ZoomMode");
                    type.AddMemberName("ZoomingSpeed");
                    type.AddMemberName("TooltipFindingStrategy");
                    type.AddMemberName("AnimationsSpeed");
                    type.AddMemberName("EasingFunction");
                    type.AddMemberName("LegendPosition");
                    type.AddMemberName("LegendBackgroundPaint");
                    type.AddMemberName("LegendTextPaint");
                    type.AddMemberName("LegendTextSize");
                    type.AddMemberName("Legend");
                    type.AddMemberName("TooltipPosition");
                    type.AddMemberName("TooltipBackgroundPaint");
                    type.AddMemberName("TooltipTextPaint");
                    type.AddMemberName("TooltipTextSize");
                    type.AddMemberName("Tooltip");
                    type.AddMemberName("AutoUpdateEnabled");
                    type.AddMemberName("UpdaterThrottler");
                    type.AddMemberName("DataPointerDownCommand");
                    type.AddMemberName("ChartPointPointerDownCommand");
                    type.AddMemberName("VisualElementsPointerDownCommand");
                    xamlType = type;
                }
                break;
                case 125: // System.Collections.Generic.IList`1
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, null /* no base type */);
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
                case 126: // System.Collections.Generic.IList`1
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, null /* no base type */);
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
                case 127: // LiveChartsCore.Kernel.IChartView`1
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, null /* no base type */);
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
                case 128: // System.Collections.Generic.IEnumerable`1
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
                case 129: // LiveChartsCore.Geo.Tooltip`1
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
                case 130:
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("LiveChartsCore.Kernel.ChartElement`1<LiveChartsCore.SkiaSharpView.Drawing.SkiaSharpDrawingContext>"));
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
                case 131: // System.Func`2
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                }
                break;
                case 132: // LiveChartsCore.Kernel.ICoreChart`1
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, null /* no base type */);
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
                case 133: // System.Collections.Generic.IEnumerable`1
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, null /* no base type */);
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
                case 134: // LiveChartsCore.Kernel.ChartElementTask`1<LiveChartsCore.SkiaSharpView.Drawing.SkiaSharpDrawingContext>
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("LiveChartsCore.Kernel.ChartElement`1<LiveChartsCore.SkiaSharpView.Drawing.SkiaSharpDrawingContext>"));
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
                case 135: // LiveChartsCore.Measure.ZoomAndPanMode
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type.AddEnumValue("None", (LiveChartsCore.Measure.ZoomAndPanMode.None));
                    type.AddEnumValue("X", (LiveChartsCore.Measure.ZoomAndPanMode.X));
                    type.AddEnumValue("Y", (LiveChartsCore.Measure.ZoomAndPanMode.Y));
                    type.AddEnumValue("Both", (LiveChartsCore.Measure.ZoomAndPanMode.Both));
                    xamlType = type;
                }
                break;
                case 136: // LiveChartsCore.Measure.TooltipFindingStrategy
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type.AddEnumValue("Automatic", (LiveChartsCore.Measure.TooltipFindingStrategy.Automatic));
                    type.AddEnumValue("CompareAll", (LiveChartsCore.Measure.TooltipFindingStrategy.CompareAll));
                    type.AddEnumValue("CompareOnlyX", (LiveChartsCore.Measure.TooltipFindingStrategy.CompareOnlyX));
                    type.AddEnumValue("CompareOnlyY", (LiveChartsCore.Measure.TooltipFindingStrategy.CompareOnlyY));
                    type.AddEnumValue("CompareAllTakeClosest", (LiveChartsCore.Measure.TooltipFindingStrategy.CompareAllTakeClosest));
                    type.AddEnumValue("CompareOnlyXTakeClosest", (LiveChartsCore.Measure.TooltipFindingStrategy.CompareOnlyXTakeClosest));
                    type.AddEnumValue("CompareOnlyYTakeClosest", (LiveChartsCore.Measure.TooltipFindingStrategy.CompareOnlyYTakeClosest));
                    xamlType = type;
                }
                break;
                case 137: // LiveChartsCore.Vector`1
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
                case 138:
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.MulticastDelegate"));
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
                case 139:
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Delegate"));
                }
                break;
                case 140: // LiveChartsCore.Measure.Margin
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                }
                break;
                case 141: // LiveChartsCore.Measure.LegendPosition
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type.AddEnumValue("Hidden", (LiveChartsCore.Measure.LegendPosition.Hidden));
                    type.AddEnumValue("Top", (LiveChartsCore.Measure.LegendPosition.Top));
                    type.AddEnumValue("Left", (LiveChartsCore.Measure.LegendPosition.Left));
                    type.AddEnumValue("Right", (LiveChartsCore.Measure.LegendPosition.Right));
                    type.AddEnumValue("Bottom", (LiveChartsCore.Measure.LegendPosition.Bottom));
                    xamlType = type;
                }
                break;
                case 142: // System.Collections.Generic.IEnumerable`1
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, null /* no base type */);
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
                case 143: // System.Nullable`1<Double>
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    type.SetBoxedType(GetXamlTypeByName("Double"));
                    type.BoxInstance = type.BoxType<double>;
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
                case 144: // System.Collections.Generic.IEnumerable`1
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, null /* no base type */);
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
                case 145: // LiveChartsCore.Measure.TooltipPosition
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type.AddEnumValue("Hidden", (LiveChartsCore.Measure.TooltipPosition.Hidden));
                    type.AddEnumValue("Top", (LiveChartsCore.Measure.TooltipPosition.Top));
                    type.AddEnumValue("Bottom", (LiveChartsCore.Measure.TooltipPosition.Bottom));
                    type.AddEnumValue("Left", (LiveChartsCore.Measure.TooltipPosition.Left));
                    type.AddEnumValue("Right", (LiveChartsCore.Measure.TooltipPosition.Right));
                    type.AddEnumValue("Center", (LiveChartsCore.Measure.TooltipPosition.Center));
                    xamlType = type;
                }
                break;
                case 146:
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, null /* no base type */);
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
                case 147: // EagleManager.Pages.CurrentPortChartPage
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_147_CurrentPortChartPage;
                    type.AddMemberName("ViewModel");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 148: // EagleManager.ViewModels.Charts.PortsChartViewModel
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("EagleManager.ViewModels.Charts.PortChartViewModel"));
                    type.SetIsReturnTypeStub();
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 149:
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("EagleManager.ViewModels.Charts.ChartViewModel"));
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 150: // EagleManager.Pages.EyeChartPage
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_150_EyeChartPage;
                    type.AddMemberName("ViewModel");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 151: // EagleManager.Pages.PowerSourceChartPage
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_151_PowerSourceChartPage;
                    type.AddMemberName("ViewModel");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 152:
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("EagleManager.ViewModels.Charts.ChartViewModel"));
                    type.SetIsReturnTypeStub();
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 153: // EagleManager.Pages.VoltagePortChartPage
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_153_VoltagePortChartPage;
                    type.AddMemberName("ViewModel");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 154: // EagleManager.ViewModels.Charts.PortsChartViewModel
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("EagleManager.ViewModels.Charts.PortChartViewModel"));
                    type.SetIsReturnTypeStub();
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 155: // EagleManager.Pages.ConnectionErrorPage
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_155_ConnectionErrorPage;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 156: // EagleManager.Pages.DebugPage
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_156_DebugPage;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 157: // Microsoft.UI.Xaml.Controls.InfoBar
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                    type.Activator = Activate_157_InfoBar;
                    type.SetContentPropertyName("Microsoft.UI.Xaml.Controls.InfoBar.Content");
                    type.AddMemberName("Content");
                    type.AddMemberName("Title");
                    type.AddMemberName("IsOpen");
                    type.AddMemberName("Message");
                    type.AddMemberName("Severity");
                    type.AddMemberName("ActionButton");
                    type.AddMemberName("CloseButtonCommand");
                    type.AddMemberName("CloseButtonCommandParameter");
                    type.AddMemberName("CloseButtonStyle");
                    type.AddMemberName("ContentTemplate");
                    type.AddMemberName("IconSource");
                    type.AddMemberName("IsClosable");
                    type.AddMemberName("IsIconVisible");
                    type.AddMemberName("TemplateSettings");
                    xamlType = type;
                }
                break;
                case 158: // Microsoft.UI.Xaml.Controls.InfoBarSeverity
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type.AddEnumValue("Informational", (Microsoft.UI.Xaml.Controls.InfoBarSeverity.Informational));
                    type.AddEnumValue("Success", (Microsoft.UI.Xaml.Controls.InfoBarSeverity.Success));
                    type.AddEnumValue("Warning", (Microsoft.UI.Xaml.Controls.InfoBarSeverity.Warning));
                    type.AddEnumValue("Error", (Microsoft.UI.Xaml.Controls.InfoBarSeverity.Error));
                    xamlType = type;
                }
                break;
                case 159: // Microsoft.UI.Xaml.Controls.Primitives.ButtonBase
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
                case 160:
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
                case 161: // Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
                case 162:
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
                case 163: // EagleManager.Pages.Eagle3Page
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_163_Eagle3Page;
                    type.AddMemberName("ViewModel");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 164: // EagleManager.ViewModels.AppViewModel
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("EagleManager.ViewModels.ViewModel"));
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 165: // EagleManager.Converters.EnumDisplayNameConverter
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.Activator = Activate_165_EnumDisplayNameConverter;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 166: // Microsoft.UI.Xaml.Controls.NavigationView
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
                    type.Activator = Activate_166_NavigationView;
                    type.AddMemberName("IsBackButtonVisible");
                    type.AddMemberName("IsSettingsVisible");
                    type.AddMemberName("PaneDisplayMode");
                    type.AddMemberName("MenuItems");
                    type.AddMemberName("AlwaysShowHeader");
                    type.AddMemberName("AutoSuggestBox");
                    type.AddMemberName("CompactModeThresholdWidth");
                    type.AddMemberName("CompactPaneLength");
                    type.AddMemberName("ContentOverlay");
                    type.AddMemberName("DisplayMode");
                    type.AddMemberName("ExpandedModeThresholdWidth");
                    type.AddMemberName("FooterMenuItems");
                    type.AddMemberName("FooterMenuItemsSource");
                    type.AddMemberName("Header");
                    type.AddMemberName("HeaderTemplate");
                    type.AddMemberName("IsBackEnabled");
                    type.AddMemberName("IsPaneOpen");
                    type.AddMemberName("IsPaneToggleButtonVisible");
                    type.AddMemberName("IsPaneVisible");
                    type.AddMemberName("IsTitleBarAutoPaddingEnabled");
                    type.AddMemberName("MenuItemContainerStyle");
                    type.AddMemberName("MenuItemContainerStyleSelector");
                    type.AddMemberName("MenuItemTemplate");
                    type.AddMemberName("MenuItemTemplateSelector");
                    type.AddMemberName("MenuItemsSource");
                    type.AddMemberName("OpenPaneLength");
                    type.AddMemberName("OverflowLabelMode");
                    type.AddMemberName("PaneCustomContent");
                    type.AddMemberName("PaneFooter");
                    type.AddMemberName("PaneHeader");
                    type.AddMemberName("PaneTitle");
                    type.AddMemberName("PaneToggleButtonStyle");
                    type.AddMemberName("SelectedItem");
                    type.AddMemberName("SelectionFollowsFocus");
                    type.AddMemberName("SettingsItem");
                    type.AddMemberName("ShoulderNavigationEnabled");
                    type.AddMemberName("TemplateSettings");
                    xamlType = type;
                }
                break;
                case 167: // Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type.AddEnumValue("Collapsed", (Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible.Collapsed));
                    type.AddEnumValue("Visible", (Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible.Visible));
                    type.AddEnumValue("Auto", (Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible.Auto));
                    xamlType = type;
                }
                break;
                case 168: // Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type.AddEnumValue("Auto", (Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.Auto));
                    type.AddEnumValue("Left", (Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.Left));
                    type.AddEnumValue("Top", (Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.Top));
                    type.AddEnumValue("LeftCompact", (Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.LeftCompact));
                    type.AddEnumValue("LeftMinimal", (Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.LeftMinimal));
                    xamlType = type;
                }
                break;
                case 169:
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
                case 170:
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
                case 171: // Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type.AddEnumValue("Minimal", (Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode.Minimal));
                    type.AddEnumValue("Compact", (Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode.Compact));
                    type.AddEnumValue("Expanded", (Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode.Expanded));
                    xamlType = type;
                }
                break;
                case 172: // Microsoft.UI.Xaml.Controls.NavigationViewList
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
                case 173: // Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type.AddEnumValue("MoreLabel", (Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode.MoreLabel));
                    type.AddEnumValue("NoLabel", (Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode.NoLabel));
                    xamlType = type;
                }
                break;
                case 174: // Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type.AddEnumValue("Disabled", (Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus.Disabled));
                    type.AddEnumValue("Enabled", (Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus.Enabled));
                    xamlType = type;
                }
                break;
                case 175: // Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type.AddEnumValue("WhenSelectionFollowsFocus", (Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled.WhenSelectionFollowsFocus));
                    type.AddEnumValue("Always", (Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled.Always));
                    type.AddEnumValue("Never", (Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled.Never));
                    xamlType = type;
                }
                break;
                case 176:
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
                case 177: // Microsoft.UI.Xaml.Controls.NavigationViewItem
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItemBase"));
                    type.Activator = Activate_177_NavigationViewItem;
                    type.AddMemberName("CompactPaneLength");
                    type.AddMemberName("HasUnrealizedChildren");
                    type.AddMemberName("Icon");
                    type.AddMemberName("InfoBadge");
                    type.AddMemberName("IsChildSelected");
                    type.AddMemberName("IsExpanded");
                    type.AddMemberName("MenuItems");
                    type.AddMemberName("MenuItemsSource");
                    type.AddMemberName("SelectsOnInvoked");
                    xamlType = type;
                }
                break;
                case 178: // Microsoft.UI.Xaml.Controls.NavigationViewItemBase
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
                    type.AddMemberName("IsSelected");
                    xamlType = type;
                }
                break;
                case 179: // Microsoft.UI.Xaml.Controls.NavigationViewItemBaseTemplateSettings
                {
                    xamlType = new global::EagleManager.EagleManager_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
                case 180: // Microsoft.UI.Xaml.Controls.NavigationViewItemHeader
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
                case 181: // EagleManager.Contracts.Services.ButtonsConfiguration
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type.AddEnumValue("Startup", (global::EagleManager.Contracts.Services.ButtonsConfiguration.Startup));
                    type.AddEnumValue("Shutdown", (global::EagleManager.Contracts.Services.ButtonsConfiguration.Shutdown));
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 182: // EagleManager.Contracts.Services.PowerButtonFunction
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type.AddEnumValue("Shutdown", (global::EagleManager.Contracts.Services.PowerButtonFunction.Shutdown));
                    type.AddEnumValue("Reboot", (global::EagleManager.Contracts.Services.PowerButtonFunction.Reboot));
                    type.AddEnumValue("Standby", (global::EagleManager.Contracts.Services.PowerButtonFunction.Standby));
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 183: // EagleManager.Pages.Eagle3SettingsPage
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_183_Eagle3SettingsPage;
                    type.AddMemberName("ViewModel");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 184: // EagleManager.ViewModels.Eagle3SettingsViewModel
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("EagleManager.ViewModels.ViewModel"));
                    type.SetIsReturnTypeStub();
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 185: // EagleManager.Pages.Eagle4Page
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_185_Eagle4Page;
                    type.AddMemberName("ViewModel");
                    type.AddMemberName("IsEyeCalibrationEnabled");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 186:
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("EagleManager.ViewModels.EagleLeViewModel"));
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 187:
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("EagleManager.ViewModels.Eagle3ViewModel"));
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 188: // Microsoft.UI.Xaml.Controls.DropDownButton
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Button"));
                    type.Activator = Activate_188_DropDownButton;
                    xamlType = type;
                }
                break;
                case 189: // EagleManager.Pages.Eagle4SettingsPage
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_189_Eagle4SettingsPage;
                    type.AddMemberName("ViewModel");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 190: // EagleManager.Pages.Eagle5Page
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_190_Eagle5Page;
                    type.AddMemberName("ViewModel");
                    type.AddMemberName("IsEyeCalibrationEnabled");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 191:
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("EagleManager.ViewModels.Eagle4ViewModel"));
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 192: // EagleManager.Pages.Eagle5SettingsPage
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_192_Eagle5SettingsPage;
                    type.AddMemberName("ViewModel");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 193: // EagleManager.Pages.Eagle6Page
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_193_Eagle6Page;
                    type.AddMemberName("ViewModel");
                    type.AddMemberName("IsEyeCalibrationEnabled");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 194:
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("EagleManager.ViewModels.Eagle5ViewModel"));
                    type.SetIsReturnTypeStub();
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 195: // EagleManager.Pages.Eagle6SettingsPage
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_195_Eagle6SettingsPage;
                    type.AddMemberName("ViewModel");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 196: // EagleManager.ViewModels.Eagle6ViewModel
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("EagleManager.ViewModels.ViewModel"));
                    type.SetIsReturnTypeStub();
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 197: // EagleManager.Pages.EagleLePage
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_197_EagleLePage;
                    type.AddMemberName("ViewModel");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 198: // EagleManager.Pages.EagleLeSettingsPage
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_198_EagleLeSettingsPage;
                    type.AddMemberName("ViewModel");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 199: // EagleManager.Pages.FirmwareUpdatePage
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_199_FirmwareUpdatePage;
                    type.AddMemberName("ViewModel");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 200: // EagleManager.ViewModels.FirmwareUpdateViewModel
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("EagleManager.ViewModels.ViewModel"));
                    type.SetIsReturnTypeStub();
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 201: // EagleManager.Pages.InvalidEaglePage
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_201_InvalidEaglePage;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 202: // EagleManager.Pages.LicenseWindow
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Window"));
                    type.Activator = Activate_202_LicenseWindow;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 203: // EagleManager.Pages.SqmMapNotAvailablePage
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_203_SqmMapNotAvailablePage;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 204: // Microsoft.UI.Xaml.Controls.WebView2
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.FrameworkElement"));
                    type.Activator = Activate_204_WebView2;
                    type.AddMemberName("CanGoBack");
                    type.AddMemberName("CanGoForward");
                    type.AddMemberName("CoreWebView2");
                    type.AddMemberName("DefaultBackgroundColor");
                    type.AddMemberName("Source");
                    xamlType = type;
                }
                break;
                case 205: // System.EventHandler`1
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
                case 206: // System.EventHandler`1
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
                case 207: // EagleManager.Pages.SqmMapPage
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_207_SqmMapPage;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 208: // EagleManager.Pages.SqmMapWindow
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Window"));
                    type.Activator = Activate_208_SqmMapWindow;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
                case 209: // Microsoft.UI.Xaml.Controls.TreeViewNode
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    type.Activator = Activate_209_TreeViewNode;
                    type.AddMemberName("Children");
                    type.AddMemberName("Content");
                    type.AddMemberName("Depth");
                    type.AddMemberName("HasChildren");
                    type.AddMemberName("HasUnrealizedChildren");
                    type.AddMemberName("IsExpanded");
                    type.AddMemberName("Parent");
                    type.SetIsBindable();
                    xamlType = type;
                }
                break;
                case 210: // System.Collections.Generic.IList`1
                {
                    var type = new global::EagleManager.EagleManager_XamlTypeInfo.XamlUserType(this, typeName, userType, null /* no base type */);
                    type.CollectionAdd = VectorAdd_210_IList;
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
            }
            return xamlType;
        }
    }
}
