using EagleManager.Extensions;

namespace EagleManager.Core;

/// <summary>
/// The texts that Eagle6Page.xaml binds with x:Bind: each is the string resource of its own name in
/// the language chosen at start.
/// </summary>
public static class Localizations
{
    public static string BoardError => nameof(BoardError).GetLocalized();
    public static string CalibrationNotNeeded => nameof(CalibrationNotNeeded).GetLocalized();
    public static string ConnectivityTitle => nameof(ConnectivityTitle).GetLocalized();
    public static string DewPoint => nameof(DewPoint).GetLocalized();
    public static string EagleFirmwareUpdateFoundInfoMessage => nameof(EagleFirmwareUpdateFoundInfoMessage).GetLocalized();
    public static string EagleFirmwareUpdateFoundInfoTitle => nameof(EagleFirmwareUpdateFoundInfoTitle).GetLocalized();
    public static string EagleTemperature => nameof(EagleTemperature).GetLocalized();
    public static string Ecco => nameof(Ecco).GetLocalized();
    public static string EccoConnecting => nameof(EccoConnecting).GetLocalized();
    public static string GhostToggleOffText => nameof(GhostToggleOffText).GetLocalized();
    public static string GhostToggleOnText => nameof(GhostToggleOnText).GetLocalized();
    public static string Humidity => nameof(Humidity).GetLocalized();
    public static string PortOverCurrentInfoMessage => nameof(PortOverCurrentInfoMessage).GetLocalized();
    public static string PortOverCurrentInfoTitle => nameof(PortOverCurrentInfoTitle).GetLocalized();
    public static string PowerInfoCurrentUnit => nameof(PowerInfoCurrentUnit).GetLocalized();
    public static string PowerInfoTitle => nameof(PowerInfoTitle).GetLocalized();
    public static string PowerInfoVoltageUnit => nameof(PowerInfoVoltageUnit).GetLocalized();
    public static string Pressure => nameof(Pressure).GetLocalized();
    public static string SerialInfoTitle => nameof(SerialInfoTitle).GetLocalized();
    public static string SupplyOverCurrentInfoMessage => nameof(SupplyOverCurrentInfoMessage).GetLocalized();
    public static string SupplyOverCurrentInfoTitle => nameof(SupplyOverCurrentInfoTitle).GetLocalized();
    public static string SupplyUnderVoltageInfoTitle => nameof(SupplyUnderVoltageInfoTitle).GetLocalized();
    public static string SystemInfoTitle => nameof(SystemInfoTitle).GetLocalized();
    public static string VersionInfoTitle => nameof(VersionInfoTitle).GetLocalized();
}
