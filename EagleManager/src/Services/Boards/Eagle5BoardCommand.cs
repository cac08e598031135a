/*
 * Enumerates board commands, mostly as Get and Set pairs for one setting, plus one-shot actions
 * such as resets and a beep.
 */
namespace EagleManager.Services.Boards;

public enum Eagle5BoardCommand
{
    GetFirmwareVersion,
    GetGpsData,
    /// <summary>
    /// The last light sensor reading has separate Request and Get commands, unlike most other
    /// readings, which have a single Get.
    /// </summary>
    RequestLastLightSensorLight,
    GetLastLightSensorLight,
    GetSupplyVoltage,
    GetLightSensorsLight,
    GetLightSensorsTemperature,
    GetOutputCurrentLimits,
    GetOutputCurrents,
    GetOutputOverCurrents,
    SetOutputCurrentLimit,
    SetPortActive,
    GetPortActive,
    ResetPsuCpu,
    SetOutputVoltage,
    GetOutputVoltage,
    SetSilentModeActive,
    GetSilentModeActive,
    SetDarkModeActive,
    GetDarkModeActive,
    SetStatusLedColor,
    GetStatusLedColor,
    SetUsbActive,
    GetUsbActive,
    ResetPsuUsb,
    PlayBeep,
    SetSerialNumber,
    GetSerialNumber,
    SetWindowsLicense,
    GetWindowsLicense,
    SetLightParameters,
    GetLightParameters,
    ResetButton,
    GetInclination,
    GetMotion,
    SetMotionSensitivity,
    GetMotionSensitivity,
    SetMotionSensitivityOffset,
    GetAcceleration,
    /// <summary>
    /// ResetCPU is separate from ResetPsuCpu; numeric values follow declaration order, so inserting
    /// a member shifts every later value.
    /// </summary>
    ResetCPU
}
