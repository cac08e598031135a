using EagleManager.MVVM;
using EagleManager.MVVM.Models;
using EagleManager.Views.Controls;
using System.Buffers.Binary;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using System.Reflection.Emit;
using Windows.Media.Devices;
using EagleManager.Services.Settings;
using System.Security.AccessControl;
#if WINDOWS
using System.IO.Ports;
using Windows.Media.Core;
#endif

namespace EagleManager.Services.Boards
{
    public enum EagleBoardCommand
    {
        GetFirmwareVersion, GetGpsData, RequestLastLightSensorLight, GetLastLightSensorLight, GetSupplyVoltage, GetLightSensorsLight, GetLightSensorsTemperature, GetOutputCurrentLimits, GetOutputCurrents, GetOutputOverCurrents, SetOutputCurrentLimit, SetPortActive, GetPortActive, ResetPsuCpu, SetOutputVoltage, GetOutputVoltage, SetSilentModeActive, GetSilentModeActive, SetDarkModeActive, GetDarkModeActive, SetStatusLedColor, GetStatusLedColor, SetUsbActive, GetUsbActive, ResetPsuUsb, PlayBeep, SetSerialNumber, GetSerialNumber, SetWindowsLicense, GetWindowsLicense, SetLightParameters, GetLightParameters, ResetButton, ResetCPU
    }

}
