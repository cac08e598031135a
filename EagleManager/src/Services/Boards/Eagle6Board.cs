using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.ComponentModel.Design;
using Windows.Media.Core;
using Windows.UI.ApplicationSettings;

using EagleManager.Contracts.Services;
using EagleManager.Helpers;
using EagleManager.Data;
using System.Net.NetworkInformation;

namespace EagleManager.Services.Boards
{
    public class Eagle6Board : SerialBoard<Eagle6BoardCommand>, IEagleBoardService
    {
        /// <summary>
        /// Offset in volts, added to supply and port 1-4 voltage readings before they are shown.
        /// Set commands are sent without it.
        /// </summary>
        private const double SupplyDelta = -0.2;

        /// <summary>
        /// Rolling window of total current samples in amperes. ParseGetOutputCurrentsAnswer alone
        /// fills and trims it.
        /// </summary>
        private readonly Queue<double> _totalCurrents = new();

        public event EventHandler<GetFirmwareVersionAnswerReceivedEventArgs> GetFirmwareVersionAnswerReceived;
        public event EventHandler<GetGpsDataAnswerReceivedEventArgs> GetGpsDataAnswerReceived;
        public event EventHandler<bool> MotionCalibrationDoneAnswerReceived;
        public event EventHandler<int> CompassCalibrationQualityAnswerReceived;
        public event EventHandler<GetInclinometerCalibrationDataAnswerReceivedEventArgs> InclinometerCalibrationAnswerReceived;
        public event EventHandler<bool> InclinometerCalibrationEnabledAnswerReceived;
        public event EventHandler<GetLastLightSensorLightAnswerReceivedEventArgs> GetLastLightSensorLightAnswerReceived;
        public event EventHandler<GetLightDataAnswerReceivedEventArgs> GetLightSensorLightAnswerReceived;
        public event EventHandler<GetSupplyVoltageAnswerReceivedEventArgs> GetSupplyVoltageAnswerReceived;
        public event EventHandler<GetLightSensorsTemperatureAnswerReceivedEventArgs> GetLightSensorsTemperatureAnswerReceived;
        public event EventHandler<GetOutputCurrentsAnswerReceivedEventArgs> GetOutputCurrentsAnswerReceived;
        public event EventHandler<GetOutputOverCurrentsAnswerReceivedEventArgs> GetOutputOverCurrentsAnswerReceived;
        public event EventHandler<GetPortActiveAnswerReceivedEventArgs> GetPortActiveAnswerReceived;
        public event EventHandler<GetOutputVoltageAnswerReceivedEventArgs> GetOutputVoltageAnswerReceived;
        public event EventHandler<GetSilentModeActiveAnswerReceivedEventArgs> GetSilentModeActiveAnswerReceived;
        public event EventHandler<GetDarkModeActiveAnswerReceivedEventArgs> GetDarkModeActiveAnswerReceived;
        public event EventHandler<GetStatusLedColorAnswerReceivedEventArgs> GetStatusLedColorAnswerReceived;
        public event EventHandler<GetUsbActiveAnswerReceivedEventArgs> GetUsbActiveAnswerReceived;
        public event EventHandler<GetSerialNumberAnswerReceivedEventArgs> GetSerialNumberAnswerReceived;
        public event EventHandler<GetWindowsLicenseAnswerReceivedEventArgs> GetWindowsLicenseAnswerReceived;
        public event EventHandler<GetLightParametersAnswerReceivedEventArgs> GetLightParametersAnswerReceived;
        public event EventHandler ResetButtonClicked;
        public event EventHandler<GetInclinationAnswerReceivedEventArgs> GetInclinationAnswerReceived;
        public event EventHandler<GetCompassAnswerReceivedEventArgs> GetCompassAnswerReceived;
        public event EventHandler<GetMotionAnswerReceivedEventArgs> GetMotionAnswerReceived;
        public event EventHandler<GetMotionSensitivityAnswerReceivedEventArgs> GetMotionSensitivityAnswerReceived;
        public event EventHandler<GetAccelerationAnswerReceivedEventArgs> GetAccelerationAnswerReceived;
        public event EventHandler<GetDHCPAnswerReceivedEventArgs> GetDHCPAnswerReceived;
        public event EventHandler<GetNetworkAnswerReceivedEventArgs> GetNetworkAddressAnswerReceived;
        public event EventHandler<GetNucStatusAnswerReceivedEventArgs> GetNucStatusAnswerReceived;
        public event EventHandler<GetIOPortAnswerReceivedEventArgs> GetIOPortAnswerReceived;
        public event EventHandler<GetIOAllPortsAnswerReceivedEventArgs> GetIOAllPortsAnswerReceived;
        public event EventHandler<GetInputPortConfigurationAnswerReceivedEventArgs> GetInputPortConfigurationAnswerReceived;
        public event EventHandler<GetOutputPortConfigurationAnswerReceivedEventArgs> GetOutputPortConfigurationAnswerReceived;

        public bool isCalibrationEnabled { get; set; }
        public bool isMotionCalibrationEnabled { get; set; }

        /// <summary>
        /// Answers are framed by carriage returns on both sides.
        /// </summary>
        protected override char AnswerBegin => '\r';

        protected override char AnswerEnd => '\r';

        /// <summary>
        /// Reading the firmware version is what probes a port during scanning.
        /// </summary>
        protected override Func<Task> ScanMethod => async () => await GetFirmwareVersionAsync();

        /// <summary>
        /// 500 is passed to the base class together with the log service.
        /// </summary>
        public Eagle6Board(ILogService logService) : base(500, logService)
        {
            // Each entry ties a command enum to the prefix it sends and the answer prefix it
            // expects. SetOutputVoltage appears twice: "SVOK" parses a result, and "SVKO" throws
            // an EagleBoardException. Entries with an empty command have no request prefix and
            // match answers that arrive with their answer prefix, such as "FC" and "BT".
            CommandInfos = new CommandInfo[]
            {
                new CommandInfo(
                    Eagle6BoardCommand.GetFirmwareVersion,
                    Code: "GR",
                    AnswerCode: "GR",
                    ParseGetFirmwareVersionAnswer),
                new CommandInfo(
                    Eagle6BoardCommand.GetGpsData,
                    Code: "GPS",
                    AnswerCode: "GPS",
                    ParseGetGpsDataAnswer),
                new CommandInfo(
                    Eagle6BoardCommand.RequestLastLightSensorLight,
                    Code: "SA",
                    AnswerCode: "SAOK",
                    _ => true),
                new CommandInfo(
                    Eagle6BoardCommand.GetLastLightSensorLight,
                    Code: "SA",
                    AnswerCode: "SA",
                    ParseGetLastLightSensorLightAnswer),
                new CommandInfo(
                    Eagle6BoardCommand.GetSupplyVoltage,
                    Code: "GS",
                    AnswerCode: "GS",
                    ParseGetSupplyVoltageAnswer),
                new CommandInfo(
                    Eagle6BoardCommand.GetLightSensorsLight,
                    Code: "GL",
                    AnswerCode: "GL",
                    ParseGetLightSensorsLightAnswer),
                new CommandInfo(
                    Eagle6BoardCommand.GetOutputCurrentLimits,
                    Code: "GCL",
                    AnswerCode: "GCL"),
                new CommandInfo(
                    Eagle6BoardCommand.GetOutputCurrents,
                    Code: "GC",
                    AnswerCode: "GC",
                    ParseGetOutputCurrentsAnswer),
                new CommandInfo(
                    Eagle6BoardCommand.GetOutputOverCurrents,
                    Code: string.Empty,
                    AnswerCode: "FC",
                    ParseGetOutputOverCurrentsAnswer),
                new CommandInfo(
                    Eagle6BoardCommand.SetOutputCurrentLimit,
                    Code: "SCL",
                    AnswerCode: "SCLOK",
                    _ => true),
                new CommandInfo(
                    Eagle6BoardCommand.SetPortActive,
                    Code: "SP",
                    AnswerCode: "SPOK",
                    ParseGetPortActiveAnswer),
                new CommandInfo(
                    Eagle6BoardCommand.GetPortActive,
                    Code: "GP",
                    AnswerCode: "GPOK",
                    ParseGetPortActiveAnswer),
                new CommandInfo(
                    Eagle6BoardCommand.ResetCPU,
                    Code: "CR",
                    AnswerCode: "CROK",
                    _ => true),
                new CommandInfo(
                    Eagle6BoardCommand.SetOutputVoltage,
                    Code: "SV",
                    AnswerCode: "SVOK",
                    ParseGetOutputVoltageAnswer),
                new CommandInfo(
                    Eagle6BoardCommand.SetOutputVoltage,
                    Code: "SV",
                    AnswerCode: "SVKO",
                    ParseSetOutputVoltageErrorAnswer),
                new CommandInfo(
                    Eagle6BoardCommand.GetOutputVoltage,
                    Code: "GV",
                    AnswerCode: "GVOK",
                    ParseGetOutputVoltageAnswer),
                new CommandInfo(
                    Eagle6BoardCommand.SetSilentModeActive,
                    Code: "SM",
                    AnswerCode: "SMOK",
                    ParseGetSilentModeActiveAnswer),
                new CommandInfo(
                    Eagle6BoardCommand.GetSilentModeActive,
                    Code: "GM",
                    AnswerCode: "GM",
                    ParseGetSilentModeActiveAnswer),
                new CommandInfo(
                    Eagle6BoardCommand.SetDarkModeActive,
                    Code: "SD",
                    AnswerCode: "SDOK",
                    ParseGetDarkModeActiveAnswer),
                new CommandInfo(
                    Eagle6BoardCommand.GetDarkModeActive,
                    Code: "GD",
                    AnswerCode: "GD",
                    ParseGetDarkModeActiveAnswer),
                new CommandInfo(
                    Eagle6BoardCommand.SetStatusLedColor,
                    Code: "SU",
                    AnswerCode: "SUOK",
                    ParseGetStatusLedColorAnswer),
                new CommandInfo(
                    Eagle6BoardCommand.GetStatusLedColor,
                    Code: "GU",
                    AnswerCode: "GUOK",
                    ParseGetStatusLedColorAnswer),
                new CommandInfo(
                    Eagle6BoardCommand.SetUsbActive,
                    Code: "SH",
                    AnswerCode: "SHOK",
                    ParseGetUsbActiveAnswer),
                new CommandInfo(
                    Eagle6BoardCommand.GetUsbActive,
                    Code: "GH",
                    AnswerCode: "GHOK",
                    ParseGetUsbActiveAnswer),
                new CommandInfo(
                    Eagle6BoardCommand.ResetPsuUsb,
                    Code: "RH",
                    AnswerCode: "RHOK",
                    _ => true),
                new CommandInfo(
                    Eagle6BoardCommand.PlayBeep,
                    Code: "PB",
                    AnswerCode: "PBOK",
                    _ => true),
                new CommandInfo(
                    Eagle6BoardCommand.SetSerialNumber,
                    Code: "SS74",
                    AnswerCode: "SS74OK",
                    _ => true),
                new CommandInfo(
                    Eagle6BoardCommand.GetSerialNumber,
                    Code: "GS74",
                    AnswerCode: "GS74",
                    ParseGetSerialNumberAnswer),
                new CommandInfo(
                    Eagle6BoardCommand.SetWindowsLicense,
                    Code: "SL74",
                    AnswerCode: "SL74OK",
                    _ => true),
                new CommandInfo(
                    Eagle6BoardCommand.GetWindowsLicense,
                    Code: "GL74",
                    AnswerCode: "GL74",
                    ParseGetWindowsLicenseAnswer),
                new CommandInfo(
                    Eagle6BoardCommand.SetLightParameters,
                    Code: "SF",
                    AnswerCode: "SFOK",
                    _ => true),
                new CommandInfo(
                    Eagle6BoardCommand.GetLightParameters,
                    Code: "GF",
                    AnswerCode: "GF",
                    ParseGetLightParametersAnswer),
                new CommandInfo(
                    Eagle6BoardCommand.ResetButton,
                    Code: string.Empty,
                    AnswerCode: "BT",
                    ParseResetButtonClicked),
                new CommandInfo(
                    Eagle6BoardCommand.GetInclination,
                    Code: "LSMh",
                    AnswerCode: "LSMh",
                    ParseGetInclination),
                new CommandInfo(
                    Eagle6BoardCommand.GetCompass,
                    Code: "LSMc",
                    AnswerCode: "LSMc",
                    ParseGetCompass),
                new CommandInfo(
                    Eagle6BoardCommand.GetMotion,
                    Code: "LSS",
                    AnswerCode: "LSS",
                    ParseGetMotion),
                new CommandInfo(
                    Eagle6BoardCommand.GetAcceleration,
                    Code: "LSMacc",
                    AnswerCode: "LSMacc",
                    ParseGetAcceleration),
                new CommandInfo(
                    Eagle6BoardCommand.GetNetworkEnabled, 
                    Code: "GETH",
                    AnswerCode: "GETH", 
                    ParseGetEthEnabledMode),
                new CommandInfo(
                    Eagle6BoardCommand.SetNetworkEnabled,
                    Code: "SETH",
                    AnswerCode: "SETHOK",
                    _ => true),
                new CommandInfo(
                    Eagle6BoardCommand.GetNetworkMode, 
                    Code: "NETMODEGET", 
                    AnswerCode: "NETMODEGET", 
                    ParseGetNetMode),
                new CommandInfo(
                    Eagle6BoardCommand.SetNetworkMode,
                    Code: "NETMODESET",
                    AnswerCode: "NETMODESETOK"),
                new CommandInfo(
                    Eagle6BoardCommand.GetNetworkAddressIP,
                    Code: "NETIPGET",
                    AnswerCode: "NETIPGET",
                    ParseGetNetIP),
                new CommandInfo(
                    Eagle6BoardCommand.GetNetworkAddressMask,
                    Code: "NETMASKGET",
                    AnswerCode: "NETMASKGET",
                    ParseGetNetMask),
                new CommandInfo(
                    Eagle6BoardCommand.GetNetworkAddressGateway,
                    Code: "NETGTWGET",
                    AnswerCode: "NETGTWGET",
                    ParseGetNetGateway),
                new CommandInfo(
                    Eagle6BoardCommand.SetNetworkAddress,
                    Code: "NETIPSET",
                    AnswerCode: "NETSETOK"),
                new CommandInfo(
                    Eagle6BoardCommand.ApplyStorage,
                    Code: "STORAGEsave",
                    AnswerCode: "STORAGEsaveOK",
                    _ => true),
                new CommandInfo(
                    Eagle6BoardCommand.ApplyFactoryStorage,
                    Code: "STORAGEFACTORYsave",
                    AnswerCode: "STORAGEFACTORYsaveOK",
                    _ => true),

                new CommandInfo(
                    Eagle6BoardCommand.GetNucStatus,
                    Code: "GNS",
                    AnswerCode: "GNS",
                    ParseGetNucStatusAnswer),
                new CommandInfo(
                    Eagle6BoardCommand.SetNucButton,
                    Code: "SNB",
                    AnswerCode: "SNBOK",
                    _ => true),

                /* Motion calibration */
                new CommandInfo(
                    Eagle6BoardCommand.StartGBiasCalc,
                    Code: "LSMgbiasCalc",
                    AnswerCode: "LSMgbiasCalcSTARTED",
                    _ => true),

                new CommandInfo(
                    Eagle6BoardCommand.StartGBiasCalcDone,
                    Code: "LSMgbiasCalc",
                    AnswerCode: "LSMgbiasCalcDONE",
                    parseGBiasDone),

                new CommandInfo(
                    Eagle6BoardCommand.StartGBiasSave,
                    Code: "LSMgbiasW",
                    AnswerCode: "LSMgbiasWOK",
                    _ => true),

                /* Compass calibration */
                new CommandInfo(
                    Eagle6BoardCommand.StartCompassCalibration,
                    Code: "LSMmcS",
                    AnswerCode: "LSMmcSOK",
                    _ => true),

                new CommandInfo(
                    Eagle6BoardCommand.StopCompassCalibration,
                    Code: "LSMmcE",
                    AnswerCode: "LSMmcEOK",
                    _ => true),

                new CommandInfo(
                    Eagle6BoardCommand.SaveCompassCalibration,
                    Code: "LSMmcW",
                    AnswerCode: "LSMmcWOK",
                    _ => true),

                new CommandInfo(
                    Eagle6BoardCommand.GetCompassCalibrationQuality,
                    Code: "LSMmcG",
                    AnswerCode: "LSMmcG",
                    parseCompassQualityGet),

                /* INCLINOMETER CALIBRATION */
                new CommandInfo(
                    Eagle6BoardCommand.GetInclinometerCalibration,
                    Code: "Gcal",
                    AnswerCode: "Gcal",
                    parseInclinometerCalibrationGet),

                new CommandInfo(
                    Eagle6BoardCommand.SetInclinometerCalibration,
                    Code: "Scal",
                    AnswerCode: "ScalOK",
                    _ => true),

                new CommandInfo(
                    Eagle6BoardCommand.GetInclinometerCalibrationEnabled,
                    Code: "LSMaccCompGet",
                    AnswerCode: "LSMaccCompGet",
                    parseInclinometerCalibrationEnableGet),

                new CommandInfo(
                    Eagle6BoardCommand.SetInclinometerCalibrationEnabled,
                    Code: "LSMaccCompSet",
                    AnswerCode: "LSMaccCompSetOK",
                    _ => true),

                new CommandInfo(
                    Eagle6BoardCommand.SetIOPort,
                    Code: "SIO",
                    AnswerCode: "SIOOK",
                    _ => true),

                new CommandInfo(
                    Eagle6BoardCommand.GetIOPort,
                    Code: "GIO",
                    AnswerCode: "GIOOK",
                    parseIOPortGet),

                new CommandInfo(
                    Eagle6BoardCommand.GetAllIOPorts,
                    Code: "GAIO",
                    AnswerCode: "GAIOOK",
                    parseAllIOPortsGet),

                new CommandInfo(
                    Eagle6BoardCommand.SetInputPortConfiguration,
                    Code: "SINC",
                    AnswerCode: "SINCOK",
                    _ => true),

                new CommandInfo(
                    Eagle6BoardCommand.GetInputPortConfiguration,
                    Code: "GINC",
                    AnswerCode: "GINC",
                    parseInputPortConfigurationGet),

                new CommandInfo(
                    Eagle6BoardCommand.SetOutputPortConfiguration,
                    Code: "SOUTC",
                    AnswerCode: "SOUTCOK",
                    _ => true),

                new CommandInfo(
                    Eagle6BoardCommand.GetOutputPortConfiguration,
                    Code: "GOUTC",
                    AnswerCode: "GOUTC",
                    parseOutputPortConfigurationGet),

                new CommandInfo(
                    Eagle6BoardCommand.ApplyStorage,
                    Code: "STORAGEsave",
                    AnswerCode: "STORAGEsaveKO",
                    _ => false),
            };
        }

        protected override SerialPort CreateSerialPort(string portName, int baudrate)
        {
            // The port is fixed at 8 data bits, no parity and one stop bit. Only the port name and
            // baud rate vary.
            return new SerialPort(portName, baudrate, Parity.None, 8, StopBits.One);
        }

        /// <summary>Reads the firmware version of EagleBoard</summary>
        /// <returns>EagleBoard firmware version</returns>
        public Task<GetFirmwareVersionAnswerReceivedEventArgs> GetFirmwareVersionAsync()
        {
            string command = "#GR!";
            return SendCommandAsync<GetFirmwareVersionAnswerReceivedEventArgs>(Eagle6BoardCommand.GetFirmwareVersion, command);
        }

        /// <summary>Gets Gps data (Satellites, DateTime, latitude, longitude)</summary>
        /// <returns> last Gps data</returns>
        public Task<GetGpsDataAnswerReceivedEventArgs> GetGpsDataAsync()
        {
            string command = "#GPS!";
            return SendCommandAsync<GetGpsDataAnswerReceivedEventArgs>(Eagle6BoardCommand.GetGpsData, command);
        }

        /// <summary>
        /// Requests last light sensor light value 
        /// </summary>
        /// <returns>Always true</returns>
        public Task<bool> RequestLastLightSensorLightAsync()
        {
            string command = "#SA;1!";
            return SendCommandAsync<bool>(Eagle6BoardCommand.RequestLastLightSensorLight, command);
        }

        /// <summary>Gets last light sensor light value</summary>
        /// <returns>Last Light sensor value</returns>
        public Task<GetLightDataAnswerReceivedEventArgs> GetLastLightSensorLightAsync()
        {
            // No command is sent. The result is always null.
            return Task.FromResult<GetLightDataAnswerReceivedEventArgs>(null);
        }

        /// <summary>Gets current light sensors light values</summary>
        /// <returns>Light sensors values</returns>
        public Task<GetLightDataAnswerReceivedEventArgs> GetLightSensorLightAsync()
        {
            string command = "#GL!";
            return SendCommandAsync<GetLightDataAnswerReceivedEventArgs>(Eagle6BoardCommand.GetLightSensorsLight, command);
        }

        /// <summary>
        /// Gets current supply voltage
        /// </summary>
        /// <returns>Supply voltage in volts</returns>
        public Task<GetSupplyVoltageAnswerReceivedEventArgs> GetSupplyVoltageAsync()
        {
            string command = "#GS!";
            return SendCommandAsync<GetSupplyVoltageAnswerReceivedEventArgs>(Eagle6BoardCommand.GetSupplyVoltage, command);
        }

        /// <summary>
        /// Gets temperature reported by light sensors
        /// </summary>
        /// <returns>Light sensors temperature in Celsius degrees</returns>
        public Task<GetLightSensorsTemperatureAnswerReceivedEventArgs> GetLightSensorsTemperatureAsync()
        {
            return Task.FromResult<GetLightSensorsTemperatureAnswerReceivedEventArgs>(null);
        }

        /// <summary>
        /// Gets currents reported by PSU controller
        /// </summary>
        /// <returns>PSU controller outputs estimated currents in milliampers, total output current in milliampers</returns>
        public Task<GetOutputCurrentsAnswerReceivedEventArgs> GetOutputCurrentsAsync()
        {
            string command = "#GC!";
            return SendCommandAsync<GetOutputCurrentsAnswerReceivedEventArgs>(Eagle6BoardCommand.GetOutputCurrents, command);
        }

        /// <summary>
        /// Sets current limit of specified PSU controller output
        /// </summary>
        /// <param name="index">Index of PSU controller output starting from 0</param>
        /// <param name="currentLimit">Current limit in amperes, must be in range 0-16</param>
        /// <returns>Always true</returns>
        public Task<bool> SetOutputCurrentLimitAsync(int index, double currentLimit)
        {
            // The allowed range depends on the output. Output 0 takes 0-16 A, outputs 1-2 take 0-4
            // A, outputs 3-4 take 0-9 A, and outputs 5-7 take 0-3 A.
            if ((index < 0) || (index > 7)) throw new ArgumentOutOfRangeException(nameof(index), "Value must be in range 0-7");
            if ((index == 0) && ((currentLimit < 0) || (currentLimit > 16))) throw new ArgumentOutOfRangeException(nameof(currentLimit), "Value must be in range 0-16");
            if ((index >= 1) && (index <= 2) && ((currentLimit < 0) || (currentLimit > 4))) throw new ArgumentOutOfRangeException(nameof(currentLimit), "Value must be in range 0-4");
            if ((index >= 3) && (index <= 4) && ((currentLimit < 0) || (currentLimit > 9))) throw new ArgumentOutOfRangeException(nameof(currentLimit), "Value must be in range 0-9");
            if ((index >= 5) && ((currentLimit < 0) || (currentLimit > 3))) throw new ArgumentOutOfRangeException(nameof(currentLimit), "Value must be in range 0-3");

            // The limit is sent in whole milliamperes and truncated, not rounded. For example, 2.5
            // A is sent as 2500, and 0.0005 A is sent as 0.
            string command = $"#SCL;{index};{(int)(currentLimit * 1000)}!";
            return SendCommandAsync<bool>(Eagle6BoardCommand.SetOutputCurrentLimit, command, true);
        }

        /// <summary>
        /// Sets specified port to be either active or inactive
        /// </summary>
        /// <param name="index">Index of output port starting from 1</param>
        /// <param name="value">enabled value</param>
        /// <returns>Port index, port activity status</returns>
        public Task<GetPortActiveAnswerReceivedEventArgs> SetPortActiveAsync(int index, bool value)
        {
            if ((index < 1) || (index > 7)) throw new ArgumentOutOfRangeException(nameof(index), "Value must be in range 1-7");
            string command = $"#SP;{index};{Convert.ToInt32(value)}!";
            return SendCommandAsync<GetPortActiveAnswerReceivedEventArgs>(Eagle6BoardCommand.SetPortActive, command, true);
        }

        /// <summary>
        /// Gets activity status of specified port
        /// </summary>
        /// <param name="index">Index of output port starting from 1</param>
        /// <returns>Port index, port activity status</returns>
        public Task<GetPortActiveAnswerReceivedEventArgs> GetPortActiveAsync(int index)
        {
            if ((index < 1) || (index > 7)) throw new ArgumentOutOfRangeException(nameof(index), "Value must be in range 1-7");
            string command = $"#GP;{index}!";
            return SendCommandAsync<GetPortActiveAnswerReceivedEventArgs>(Eagle6BoardCommand.GetPortActive, command);
        }

        /// <summary>
        /// Sets output voltage of specified port
        /// </summary>
        /// <param name="index">Index of output port starting from 1</param>
        /// <param name="voltage">Output voltage value in volts, must be in range 0-12</param>
        /// <returns>Port index, port output voltage value</returns>
        public Task<GetOutputVoltageAnswerReceivedEventArgs> SetOutputVoltageAsync(int index, double voltage)
        {
            // Only ports 5-7 accept a voltage setpoint, although the getter accepts ports 1-7.
            if ((index < 5) || (index > 7)) throw new ArgumentOutOfRangeException(nameof(index), "Value must be in range 5-7");
            if ((voltage < 0) || (voltage > 12)) throw new ArgumentOutOfRangeException(nameof(index), "Value must be in range 0-12");
            // The setpoint is sent in truncated millivolts. For example, 5.0 V is sent as 5000.
            string command = $"#SV;{index};{(int)(voltage * 1000)}!";
            return SendCommandAsync<GetOutputVoltageAnswerReceivedEventArgs>(Eagle6BoardCommand.SetOutputVoltage, command, true);
        }

        /// <summary>
        /// Gets output voltage value of specified port
        /// </summary>
        /// <param name="index">Index of output port starting from 1</param>
        /// <returns>Port index, port output voltage value</returns>
        public Task<GetOutputVoltageAnswerReceivedEventArgs> GetOutputVoltageAsync(int index)
        {
            if ((index < 1) || (index > 7)) throw new ArgumentOutOfRangeException(nameof(index), "Value must be in range 1-7");
            string command = $"#GV;{index}!";
            return SendCommandAsync<GetOutputVoltageAnswerReceivedEventArgs>(Eagle6BoardCommand.GetOutputVoltage, command);
        }

        /// <summary>
        /// Sets silent mode state
        /// </summary>
        /// <param name="value">Silent mode state to set</param>
        /// <returns>Silent mode state</returns>
        public Task<GetSilentModeActiveAnswerReceivedEventArgs> SetSilentModeActiveAsync(bool value)
        {
            string command = $"#SM;{Convert.ToInt32(value)}!";
            return SendCommandAsync<GetSilentModeActiveAnswerReceivedEventArgs>(Eagle6BoardCommand.SetSilentModeActive, command, true);
        }

        /// <summary>
        /// Gets current silent mode state
        /// </summary>
        /// <returns>Current silent mode state</returns>
        public Task<GetSilentModeActiveAnswerReceivedEventArgs> GetSilentModeActiveAsync()
        {
            string command = "#GM!";
            return SendCommandAsync<GetSilentModeActiveAnswerReceivedEventArgs>(Eagle6BoardCommand.GetSilentModeActive, command);
        }

        /// <summary>
        /// Sets dark mode state
        /// </summary>
        /// <param name="value">enabled or disabled</param>
        /// <returns>Dark mode state</returns>
        public Task<GetDarkModeActiveAnswerReceivedEventArgs> SetDarkModeActiveAsync(bool value)
        {
            string command = $"#SD;{Convert.ToInt32(value)}!";
            return SendCommandAsync<GetDarkModeActiveAnswerReceivedEventArgs>(Eagle6BoardCommand.SetDarkModeActive, command, true);
        }

        public Task<GetNucStatusAnswerReceivedEventArgs> GetNucStatusAsync()
        {
            string command = $"#GNS!";
            return SendCommandAsync<GetNucStatusAnswerReceivedEventArgs>(Eagle6BoardCommand.GetNucStatus, command,true);
        }


        public Task<bool> SetNucPowerButtonAsync(int time_ms)
        {
            string command = $"#SNB;{time_ms}!";
            return SendCommandAsync<bool>(Eagle6BoardCommand.SetNucButton, command, true);
        }

        /// <summary>
        /// Gets current dark mode state
        /// </summary>
        /// <returns>Current dark mode state</returns>
        public Task<GetDarkModeActiveAnswerReceivedEventArgs> GetDarkModeActiveAsync()
        {
            string command = "#GD!";
            return SendCommandAsync<GetDarkModeActiveAnswerReceivedEventArgs>(Eagle6BoardCommand.GetDarkModeActive, command);
        }

        /// <summary>
        /// Sets color of status LED
        /// </summary>
        /// <param name="statusLedColor">Color to set</param>
        /// <returns>Status LED color</returns>
        public Task<GetStatusLedColorAnswerReceivedEventArgs> SetStatusLedColorAsync(EagleBoardStatusLedColor statusLedColor)
        {
            string command = $"#SU;{(int)statusLedColor}!";
            return SendCommandAsync<GetStatusLedColorAnswerReceivedEventArgs>(Eagle6BoardCommand.SetStatusLedColor, command, true);
        }

        /// <summary>
        /// Gets current color of status LED
        /// </summary>
        /// <returns>Current status LED color</returns>
        public Task<GetStatusLedColorAnswerReceivedEventArgs> GetStatusLedColorAsync()
        {
            string command = "#GU!";
            return SendCommandAsync<GetStatusLedColorAnswerReceivedEventArgs>(Eagle6BoardCommand.GetStatusLedColor, command);
        }

        /// <summary>
        /// Sets specified USB port to be either active or inactive
        /// </summary>
        /// <param name="index">Index of USB port starting from 1</param>
        /// <param name="value">enabled value </param>
        /// <returns>Usb port index, Usb port activity status</returns>
        public Task<GetUsbActiveAnswerReceivedEventArgs> SetUsbActiveAsync(int index, bool value)
        {
            if ((index < 1) || (index > 4)) throw new ArgumentOutOfRangeException(nameof(index), "Value must be in range 1-4");
            string command = $"#SH;{index};{Convert.ToInt32(value)}!";
            return SendCommandAsync<GetUsbActiveAnswerReceivedEventArgs>(Eagle6BoardCommand.SetUsbActive, command, true);
        }

        /// <summary>
        /// Gets activity status of specified USB port
        /// </summary>
        /// <param name="index">Index of USB port starting from 1</param>

        /// <returns>Usb port index, Usb port activity status</returns>
        public Task<GetUsbActiveAnswerReceivedEventArgs> GetUsbActiveAsync(int index)
        {
            if ((index < 1) || (index > 4)) throw new ArgumentOutOfRangeException(nameof(index), "Value must be in range 1-4");
            string command = $"#GH;{index}!";
            return SendCommandAsync<GetUsbActiveAnswerReceivedEventArgs>(Eagle6BoardCommand.GetUsbActive, command);
        }

        /// <summary>
        /// Cycles power of USB PSU present at NUC
        /// </summary>
        /// <returns>Always true</returns>
        public Task<bool> ResetPsuUsbAsync()
        {
            string command = "#RH!";
            return SendCommandAsync<bool>(Eagle6BoardCommand.ResetPsuUsb, command);
        }

        /// <summary>
        /// Does a system reset of the PSU
        /// </summary>
        /// <returns>Always true</returns>
        public Task<bool> ResetCPUAsync()
        {
            string command = "#CR!";
            return SendCommandAsync<bool>(Eagle6BoardCommand.ResetCPU, command);
        }

        /// <summary>
        /// Cycles power of USB HUB connected to USB hub
        /// </summary>
        /// <returns>Always true</returns>
        public async Task<bool> ResetUSBHUBAsync()
        {
            // The two-second delay after the reset gives the hub time to come back before callers
            // use it. The result is always true.
            bool retval = true;
            await ResetPsuUsbAsync();
            await Task.Delay(2000);
            return retval;
        }

        //	Fare un beep di durata specificata in ms
        public Task<bool> PlayBeepAsync(int duration)
        {
            // Zero is accepted.
            if (duration < 0) throw new ArgumentOutOfRangeException(nameof(duration), "Value must be at least 0");
            string command = $"#PB;{duration}!";
            return SendCommandAsync<bool>(Eagle6BoardCommand.PlayBeep, command);
        }

        public Task<bool> SetSerialNumberAsync(string serialNumber)
        {
            // Only the length is checked. Null throws NullReferenceException.
            if (serialNumber.Length > 32) throw new ArgumentOutOfRangeException(nameof(serialNumber), "Max 32 characters length");
            string command = $"#SS74;{serialNumber}!";
            return SendCommandAsync<bool>(Eagle6BoardCommand.SetSerialNumber, command,true);
        }
        public Task<GetSerialNumberAnswerReceivedEventArgs> GetSerialNumberAsync()
        {
            string command = "#GS74!";
            return SendCommandAsync<GetSerialNumberAnswerReceivedEventArgs>(Eagle6BoardCommand.GetSerialNumber, command);
        }

        /// <summary>
        /// Imposta una chiave di registrazione WIndows
        /// </summary>
        /// <param name="windowsLicense">La chiave di registrazione da apporre</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public Task<bool> SetWindowsLicenseAsync(string windowsLicense)
        {
            if (windowsLicense.Length > 32) throw new ArgumentOutOfRangeException(nameof(windowsLicense), "Max 32 characters length");
            string command = $"#SL74;{windowsLicense}!";
            return SendCommandAsync<bool>(Eagle6BoardCommand.SetWindowsLicense, command,true);
        }

        /// <summary>
        /// chiede la chiave di licenza serializzata
        /// </summary>
        /// <returns>GetWindowsLicenseAnswerReceivedEventArgs()</returns>
        public Task<GetWindowsLicenseAnswerReceivedEventArgs> GetWindowsLicenseAsync()
        {
            string command = "#GL74!";
            return SendCommandAsync<GetWindowsLicenseAnswerReceivedEventArgs>(Eagle6BoardCommand.GetWindowsLicense, command);
        }

        /// <summary>
        /// Imposta i parametri della scheda di luce
        /// </summary>
        /// <param name="UnixTS">Numero che rappresenta il tempo unix</param>
        /// <param name="Ndark1">N per calcolo dark pyro 1</param>
        /// <param name="Ndark2">N per calcolo dark pyro 2</param>
        /// <param name="Tdark1">temp a cui viene fatto il dark pyro 1</param>
        /// <param name="Tdark2">temp a cui viene fatto il dark pyro 2</param>
        /// <param name="Eoffs1">errore offset dovuto a zero plate pyro 1</param>
        /// <param name="Eoffs2">errore offset dovuto a zero plate pyro 1</param>
        /// <param name="Nr">Numero di conversione letture dac-adc</param>
        /// <param name="M">Segnale di riferimento pyro</param>
        /// <param name="Nmean">Numero letture pyro da fare per diminuzione noise</param>
        /// <returns>bool</returns>
        public Task<bool> SetLightParametersAsync(int UnixTS, int Ndark1, int Ndark2, int Tdark1, int Tdark2, int Eoffs1, int Eoffs2, int Nr = 1, int M = 1522, int Nmean = 10)
        {
            string command = $"#SF;{UnixTS};{Ndark1};{Ndark2};{Tdark1};{Tdark2};{Eoffs1};{Eoffs2};{Nr};{M};{Nmean}!";
            return SendCommandAsync<bool>(Eagle6BoardCommand.SetLightParameters, command,true);
        }

        /// <summary>
        /// Chiede i parametri della scheda di luce.
        /// </summary>
        /// <returns>parametri della scheda in GetLightParametersAnswerReceivedEventArgs() </returns>
        public Task<GetLightParametersAnswerReceivedEventArgs> GetLightParametersAsync()
        {
            string command = "#GF!";
            return SendCommandAsync<GetLightParametersAnswerReceivedEventArgs>(Eagle6BoardCommand.GetLightParameters, command);
        }

        /// <summary>
        /// Starts EagleBoard firmware update
        /// </summary>
        public void StartFirmwareUpdate()
        {
            string command = "#FWUPGRADE!";
            // The command is sent without waiting for an answer.
            SendCommand(command);
        }

        #region Motion Sensors
        /// <summary>
        /// Gets current inclination
        /// </summary>
        /// <returns>Inclination angle</returns>
        public Task<GetInclinationAnswerReceivedEventArgs> GetInclinationAsync()
        {
            //Eagle#LSMh!Eagle#LSMh0.000!
            // AngleInclino=-atan2(fy, sqrt(fy*fy + fz*fz)!
            string command = "#LSMh!";
            return SendCommandAsync<GetInclinationAnswerReceivedEventArgs>(Eagle6BoardCommand.GetInclination, command);
        }

        /// <summary>
        /// Gets current acceleration values
        /// </summary>
        /// <returns>Acceleration values</returns>
        public Task<GetAccelerationAnswerReceivedEventArgs> GetAccelerationAsync()
        {
            //eagle#lsmacc!eagle#lsmacc31276,283,1127!
            string command = "#LSMacc!";
            return SendCommandAsync<GetAccelerationAnswerReceivedEventArgs>(Eagle6BoardCommand.GetAcceleration, command);
        }

        /// <summary>
        /// Gets current compass angle and error values
        /// </summary>
        /// <returns>Compass angle and error values</returns>
        public Task<GetCompassAnswerReceivedEventArgs> GetCompassAsync()
        {
            //Eagle# GET Compass:Eagle# LSMc184.255,3.051!
            string command = "#LSMc!";
            return SendCommandAsync<GetCompassAnswerReceivedEventArgs>(Eagle6BoardCommand.GetCompass, command);
        }


        /// <summary>
        /// Gets current motion value
        /// </summary>
        /// <returns>Motion value</returns>
        public Task<GetMotionAnswerReceivedEventArgs> GetMotionAsync()
        {
            //Eagle#LSS!Eagle#LSS1970!
            string command = "#LSS!";
            return SendCommandAsync<GetMotionAnswerReceivedEventArgs>(Eagle6BoardCommand.GetMotion, command);
        }

        /// <summary>
        /// Sets motion sensitivity parameters
        /// </summary>
        /// <param name="accelerationThreshold">Minimum motion acceleration to report motion start</param>
        /// <param name="maxDuration">Maximum delay without any motion to consider an interrupted motion</param>
        /// <returns>Accleration threshold and max motion duration</returns>
        public Task<GetMotionSensitivityAnswerReceivedEventArgs> SetMotionSensitivityAsync(int accelerationThreshold, int maxDuration)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Reads motion sensitivity parameters
        /// </summary>
        /// <returns>Accleration threshold and max motion duration</returns>
        public Task<GetMotionSensitivityAnswerReceivedEventArgs> GetMotionSensitivityAsync()
        {
            throw new NotSupportedException();
        }

        public Task<bool> SetMotionSensitivityOffsetAsync(int accelerationThresholdOffset)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This method abilita/disabilita l'interfaccia ethernet. 
        /// Al momento non è possibile ottenere il risultato dalla scheda, 
        /// che impiega 21 secondi DALL'INIZIO COMANDO ETH-ENABLE per concludere 
        /// la disconnessione e lo spegnimento controllato dell'interfaccia).
        /// </summary>
        public Task<bool> SetEthernetEnableAsync(bool bEnabled, bool bSave)
        {
            int bact = bEnabled ? 1 : 0;
            int bsave = bSave ? 1 : 0;
            string command = $"#SETH;{bact};{bsave}!";
            return SendCommandAsync<bool>(Eagle6BoardCommand.SetNetworkEnabled, command);
        }

        public Task<GetEthernetEnabledAnswerReceivedEventArgs> GetEthernetEnableAsync()
        {
            string command = $"#GETH!";
            return SendCommandAsync<GetEthernetEnabledAnswerReceivedEventArgs>(Eagle6BoardCommand.GetNetworkEnabled, command);
        }

        /// <summary>
        /// se bDHCP=true allora la board va in dhcp
        /// su richiesta dalla board viene inviato un messaggio contenente true o false
        /// a seconda della situazione la board è dhcp o ip static
        /// </summary>
        public Task<GetDHCPAnswerReceivedEventArgs> SetNetworkModeAsync(bool bDHCP, bool bSave)
        {
            int bact = bDHCP ? 1 : 0;
            string sbsave = bSave ? "1" : "0";
            string command = $"#NETMODESET;{bact};{sbsave}!";
            return SendCommandAsync<GetDHCPAnswerReceivedEventArgs>(Eagle6BoardCommand.SetNetworkMode, command);
        }

        public Task<GetDHCPAnswerReceivedEventArgs> GetNetworkModeAsync()
        {
            string command = $"#NETMODEGET!";
            return SendCommandAsync<GetDHCPAnswerReceivedEventArgs>(Eagle6BoardCommand.GetNetworkMode, command);
        }

        /// <summary>
        /// definisce o valuta l'indirizzo della scheda
        /// </summary>
        /// <param name="addrtype">definisce cio' di cui ci interessa conoscere il valore ip=indirizzo ip, gateway=indirizzo gateway, mask=indirizzo mask</param>
        /// <param name="address">nel caso di richiesta valori, obbligatorio inserire l'indirizzo ip scelto, mentre in caso di richeista deve essere stringa vuota</param>
        /// <param name="bSave">salvataggio dei dati effettuati e scrittura nei registri della scheda </param>
        public Task<GetNetworkAnswerReceivedEventArgs> SetStaticNetworkSettingsAsync(NetworkAddresses addrtype, string address, bool bSave)
        {
            string sbsave = bSave ? "1" : "0";
            // Each address type has its own set prefix. All of them are matched through the
            // SetNetworkAddress entry, whose expected answer is "NETSETOK".
            switch (addrtype)
            {
                case NetworkAddresses.ip:
                    string commandIP = $"#NETIPSET;{address};{sbsave}!";
                    return SendCommandAsync<GetNetworkAnswerReceivedEventArgs>(Eagle6BoardCommand.SetNetworkAddress, commandIP);
                case NetworkAddresses.mask:
                    string commandMASK = $"#NETMASKSET;{address};{sbsave}!";
                    return SendCommandAsync<GetNetworkAnswerReceivedEventArgs>(Eagle6BoardCommand.SetNetworkAddress, commandMASK);
                case NetworkAddresses.gateway:
                    string commandGTW = $"#NETGTWSET;{address};{sbsave}!";
                    return SendCommandAsync<GetNetworkAnswerReceivedEventArgs>(Eagle6BoardCommand.SetNetworkAddress, commandGTW);
                default:
                    throw new NotSupportedException();
            }
        }

        public Task<GetNetworkAnswerReceivedEventArgs> GetStaticNetworkSettingsAsync(NetworkAddresses addrtype)
        {
            switch (addrtype)
            {
                case NetworkAddresses.ip:
                    string command1 = "#NETIPGET!";
                    return SendCommandAsync<GetNetworkAnswerReceivedEventArgs>(Eagle6BoardCommand.GetNetworkAddressIP, command1);
                case NetworkAddresses.mask:
                    string command2 = $"#NETMASKGET!";
                    return SendCommandAsync<GetNetworkAnswerReceivedEventArgs>(Eagle6BoardCommand.GetNetworkAddressMask, command2);
                case NetworkAddresses.gateway:
                    string command3 = $"#NETGTWGET!";
                    return SendCommandAsync<GetNetworkAnswerReceivedEventArgs>(Eagle6BoardCommand.GetNetworkAddressGateway, command3);
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Storage Save: salva lo storage per la calibrazione 
        /// storage save -	serve per "flushare" i dati nella eeprom e salvarli a fine boot, 
        /// per il momento aspettati una risposta affermativa "#STORAGEsaveOK!" ma non è detto che resti nel 
        /// formato sempre attuale
        /// </summary>
        /// <param name="factoryCalibrationsave">TRUE" Board Eagle" TRUE="salvo parametri per magnetometro e accellerometro" 
        /// Board Chiave Ethernet: TRUE="Salvo parametri specifici della board Eagle" FALSE= fasullo, se lo invii la scheda ti risponde come se fosse true</param>
        /// <param name="Reboot">TRUE = Reboot, FALSE= non reboota e basta scrittura</param>
        public Task<bool> SetSaveStorageAsync(bool factoryCalibrationsave, bool Reboot)
        {
            string sbreboot = Reboot ? "1" : "0";
            // The flag picks between two different commands. Reboot is sent as 1 or 0.
            if (factoryCalibrationsave == false)
            {
                string command = $"#STORAGEsave;" + sbreboot + "!";
                return SendCommandAsync<bool>(Eagle6BoardCommand.ApplyStorage, command);
            }
            else
            {
                string command = $"#STORAGEFACTORYsave;" + sbreboot + "!";
                return SendCommandAsync<bool>(Eagle6BoardCommand.ApplyFactoryStorage, command);
            }
        }
        #endregion

        #region Motion Sensors Calibrations

        /// <summary>
        /// Metodo per dare il comando di inizio calcolo offset per giroscopio
        /// calcolo offset del gyro. mentre questo giro bisogna non muovere la scheda. Se si usa il gui verificare un timer appena premuto start = far vedere una progress bar, 
        /// attesa fine calcolo = spengo progress bar.
        /// </summary>
        public Task<bool> StartGBiasCalcAsync()
        {
            string command = "#LSMgbiasCalc!";
            return SendCommandAsync<bool>(Eagle6BoardCommand.StartGBiasCalc, command);
        }

        /// <summary>
        /// Imposto i valori come default per il giroscopio.
        /// </summary>
        public Task<bool> SaveGBiasValuesAsync()
        {
            string command = "#LSMgbiasW!";
            return SendCommandAsync<bool>(Eagle6BoardCommand.StartGBiasSave, command);
        }
      
        /// <summary>
        /// Metodo per dare il comando di inizio per la raccolta dati per la calibrazione della bussola, fare inizio di calcolo soft iron e hard iron.
        /// </summary>
        /// <returns>"ok" or "ko" </returns>
        public Task<bool> StartCompassCalibrationAsync()
        {
            string command = "#LSMmcS!";
            return SendCommandAsync<bool>(Eagle6BoardCommand.StartCompassCalibration, command);
        }

        /// <summary>
        /// Metodo per dare il comando di fine per la calcolazione dei parametri per la calibrazione della bussola, fare stop di calcolo soft iron e hard iron.
        /// </summary>
        /// <returns>"ok" or "ko" </returns>
        public Task<bool> StopCompassCalibrationAsync()
        {
            string command = "#LSMmcE!";
            return SendCommandAsync<bool>(Eagle6BoardCommand.StopCompassCalibration, command);
        }


        /// <summary>
        /// Metodo che concorre a salvare i dati per la calibrazione bussola, fare salvataggio dati calibrazione bussola
        /// </summary>
        /// <returns>"OK" o "KO"</returns>
        public Task<bool> SaveCompassCalibrationAsync()
        {
            string command = "#LSMmcW!";
            return SendCommandAsync<bool>(Eagle6BoardCommand.SaveCompassCalibration, command);
        }

        /// <summary>
        /// Metodo per avere la qualità della misura dopo aver fatto salvataggio dei dati
        /// </summary>
        /// <returns>int=quality=[0-100]</returns>
        public Task<int> GetCompassCalibrationQualityAsync()
        {
            string command = "#LSMmcG!";
            return SendCommandAsync<int>(Eagle6BoardCommand.GetCompassCalibrationQuality, command);
        }

        /// <summary>
        /// Chiedo i coefficienti di calibrazione correnti di accelerometro su board eagle 
        /// </summary>
        /// <returns>array di double che corrispondono ai coeff correnti</returns>
        public Task<GetInclinometerCalibrationDataAnswerReceivedEventArgs> GetInclinometerCalibrationCoefficientsAsync()
        {
            string command = "#Gcal!";
            return SendCommandAsync<GetInclinometerCalibrationDataAnswerReceivedEventArgs>(Eagle6BoardCommand.GetInclinometerCalibration, command);
        }

        /// <summary>
        /// Imposta i coefficienti di calibrazione di accelerometro su board eagle 
        /// </summary>
        /// <param name="coeffs">array di double ogni N_ParametriFissiAccelerometro valori otteniamo OffsetX,OffsetY,QualityX, OffsetZ,QXY,QXZ,QYX,QY,BUB, QZX,QZY,QZ</param>
        /// <returns>OK se ha accettato i valori o KO se non li ha accettati</returns>
        public Task<bool> SetInclinometerCalibrationCoefficientsAsync(double[] coeffs)
        {
            // Exactly 12 coefficients are required. Any other count throws before anything is
            // sent.
            if (coeffs.Length != 12)
                throw new ArgumentException("Invalid argument amount");

            // Each of the 12 coefficients is rounded to three decimals before sending.
            // Interpolation uses the current culture, so the decimal separator follows the
            // machine's locale. The parser on the way back accepts either ',' or '.'.
            String argumentsString = $"{Math.Round(coeffs[0], 3)};" +
                $"{Math.Round(coeffs[1], 3)};" +
                $"{Math.Round(coeffs[2], 3)};" +
                $"{Math.Round(coeffs[3], 3)};" +
                $"{Math.Round(coeffs[4], 3)};" +
                $"{Math.Round(coeffs[5], 3)};" +
                $"{Math.Round(coeffs[6], 3)};" +
                $"{Math.Round(coeffs[7], 3)};" +
                $"{Math.Round(coeffs[8], 3)};" +
                $"{Math.Round(coeffs[9], 3)};" +
                $"{Math.Round(coeffs[10], 3)};" +
                $"{Math.Round(coeffs[11], 3)}";
            string command = $"#Scal;" + argumentsString + "!";

            return SendCommandAsync<bool>(Eagle6BoardCommand.SetInclinometerCalibration, command);
        }

        /// <summary>
        /// Permette di fare measures misurazioni grezze della posizione rispetto ai tre assi x,y,z e restituisce la media dei valori
        ///utile per la calibrazione
        /// </summary>
        /// <param name="measures">numero di misure da effettuare</param>
        public async Task<GetAccelerationAnswerReceivedEventArgs> GetInclinometerRawMeasureAsync(int measures)
        {
            GetAccelerationAnswerReceivedEventArgs accel = new GetAccelerationAnswerReceivedEventArgs();
            accel.X = 0.0;
            accel.Y = 0.0;
            accel.Z = 0.0;

            // Samples are taken sequentially, 500 ms apart. N measures therefore take at least
            // N×0.5 s, and the result is the per-axis mean. With measures of 0 the divisions below
            // are 0/0, which gives NaN for each axis.
            for (int i=0;i< measures; ++i)
            {
                GetAccelerationAnswerReceivedEventArgs currAccel = await GetAccelerationAsync();
                accel.X += currAccel.X;
                accel.Y += currAccel.Y;
                accel.Z += currAccel.Z;
                await Task.Delay(500);
            }
            accel.X = accel.X / measures;
            accel.Y = accel.Y / measures;
            accel.Z = accel.Z / measures;

            return accel;
        }

        /// <summary>
        /// richiesta stato calibrazione accelerometro 0- disabilitata 1- abilitata
        /// </summary>
        /// <returns>se true abilitata, se false disabilitate</returns>
        public Task<bool> GetInclinometerCalibrationEnabledAsync()
        {
            string command = "#LSMaccCompGet!";
            return SendCommandAsync<bool>(Eagle6BoardCommand.GetInclinometerCalibrationEnabled, command);

        }

        /// <summary>
        /// Richiesta di attivare o disattivare la calibrazione dall'accelerometro
        /// </summary>
        /// <param name="Enabled">stato da impostare</param>
        /// <returns>TRUE se ha impostato correttamente, FALSE altrimenti</returns>
        public Task<bool> SetInclinometerCalibrationEnabledAsync(bool Enabled)
        {
            string state = Enabled ? "1" : "0";
            string command = "#LSMaccCompSet;" + state + "!";
            return SendCommandAsync<bool>(Eagle6BoardCommand.SetInclinometerCalibrationEnabled, command);
        }

        #endregion

        #region Inputs Outputs
        public Task<bool> SetIOPortAsync(EagleIOPorts port,bool val)
        {
            string command = $"#SIO;{((int)port) + 1};{((val == false)?0:1)}!";
            return SendCommandAsync<bool>(Eagle6BoardCommand.SetIOPort, command);
        }

        public Task<GetIOPortAnswerReceivedEventArgs> GetIOPortAsync(EagleIOPorts port)
        {
            //recupero del valore di Input/Output
            string command = $"#GIO;{((int)port) + 1}!";
            return SendCommandAsync<GetIOPortAnswerReceivedEventArgs>(Eagle6BoardCommand.GetIOPort, command);
        }

        public Task<GetIOAllPortsAnswerReceivedEventArgs> GetIOAllPortsAsync()
        {
            //recupero del valore di Input/Output
            string command = $"#GAIO!";
            return SendCommandAsync<GetIOAllPortsAnswerReceivedEventArgs>(Eagle6BoardCommand.GetAllIOPorts, command);
        }

        public Task<bool> SetInputPortConfigurationAsync(EagleInputPortAction inAction,int setOnEvent,int resetOnEvent,bool isNC)
        {
            string command = $"#SINC;{(int)inAction};{setOnEvent};{resetOnEvent};{((isNC == false) ? 0 : 1)}!";
            return SendCommandAsync<bool>(Eagle6BoardCommand.SetInputPortConfiguration, command);
        }

        public Task<GetInputPortConfigurationAnswerReceivedEventArgs> GetInputPortConfigurationAsync()
        {
            string command = $"#GINC!";
            return SendCommandAsync<GetInputPortConfigurationAnswerReceivedEventArgs>(Eagle6BoardCommand.GetInputPortConfiguration, command);
        }

        public Task<bool> SetOutputPortConfigurationAsync(EagleOutputPortMode mode,int pulseDuration, int pulseRepetitions,bool isNC)
        {
            string command = $"#SOUTC;{(int)mode};{pulseDuration};{pulseRepetitions};{((isNC == false) ? 0 : 1)}!";
            return SendCommandAsync<bool>(Eagle6BoardCommand.SetOutputPortConfiguration, command);
        }

        public Task<GetOutputPortConfigurationAnswerReceivedEventArgs> GetOutputPortConfigurationAsync()
        {
            string command = $"#GOUTC!";
            return SendCommandAsync<GetOutputPortConfigurationAnswerReceivedEventArgs>(Eagle6BoardCommand.GetOutputPortConfiguration, command);
        }
        #endregion





        /// <summary>
        /// Gets GetFirmwareVersionAnswerReceivedEventArgs of provided parameters
        /// </summary>
        /// <param name="parameters">Received answer parameters</param>
        /// <returns>GetFirmwareVersionAnswerReceivedEventArgs</returns>
        /// <exception cref="ArgumentException">Invalid parameters amount</exception>
        private object ParseGetFirmwareVersionAnswer(string[] parameters)
        {
            if (parameters.Length != 1) throw new ArgumentException("Invalid parameters amount");
            string version = parameters[0];
            var args = new GetFirmwareVersionAnswerReceivedEventArgs { FirmwareVersion = version };
            GetFirmwareVersionAnswerReceived?.Invoke(this, args);
            return args;
        }


        private object ParseGetNucStatusAnswer(string[] parameters)
        {
            if (parameters.Length != 1) throw new System.ArgumentException("Invalid parameters amount");
            EagleNucStatus status = (EagleNucStatus)int.Parse(parameters[0]);
            // The integer is cast to EagleNucStatus without a range check, so unknown codes pass
            // through as raw values.
            var args = new GetNucStatusAnswerReceivedEventArgs { NucStatus = status };
            GetNucStatusAnswerReceived?.Invoke(this,args);
            return args;
        }

        private object ParseSetNucButtonAnswer(string[] parameters)
        {
            if (parameters.Length != 1) throw new System.ArgumentException("Invalid parameters amount");
            int isactive = int.Parse(parameters[0]);
            bool res = Convert.ToBoolean(isactive);
            var args = new GetDarkModeActiveAnswerReceivedEventArgs { IsActive = res };
            GetDarkModeActiveAnswerReceived?.Invoke(this, args);
            return args;
        }

        /// <summary>
        /// Gets GetGpsDataAnswerReceivedEventArgs of provided parameters
        /// </summary>
        /// <param name="parameters">Receive answer parameters</param>
        /// <returns>GetGpsDataAnswerReceivedEventArgs</returns>
        /// <exception cref="ArgumentException">Invalid parameters amount</exception>
        private object ParseGetGpsDataAnswer(string[] parameters)
        {
            if (parameters.Length != 12) throw new ArgumentException("Invalid parameters amount");

            var fix = int.Parse(parameters[0]);
            int satellites = int.Parse(parameters[1]);
            var epe = int.Parse(parameters[2]);
            var year = int.Parse(parameters[3]);
            var month = int.Parse(parameters[4]);
            // All twelve fields are integers. The date is built as UTC, so out-of-range parts
            // throw from the DateTime constructor.
            var day = int.Parse(parameters[5]);
            var hour = int.Parse(parameters[6]);
            var minute = int.Parse(parameters[7]);
            var second = int.Parse(parameters[8]);
            var latitude = int.Parse(parameters[9]);
            var longitude = int.Parse(parameters[10]);
            var altitude = int.Parse(parameters[11]);

            var args = new GetGpsDataAnswerReceivedEventArgs
            {
                Satellites = satellites,
                DateTime = new DateTime(year, month, day, hour, minute, second, DateTimeKind.Utc),
                Latitude = Math.Round(latitude * 0.0000001, 7),
                Longitude = Math.Round(longitude * 0.0000001, 7),
                Altitude = altitude
            };
            GetGpsDataAnswerReceived?.Invoke(this, args);
            return args;
        }

        /// <summary>
        /// Gets GetLastLightSensorLightAnswerReceivedEventArgs of provided parameters
        /// </summary>
        /// <param name="parameters">Received answer parameters</param>
        /// <returns>GetLastLightSensorLightAnswerReceivedEventArgs</returns>
        /// <exception cref="ArgumentException">Invalid parameters amount</exception>
        private object ParseGetLastLightSensorLightAnswer(string[] parameters)
        {
            if (parameters.Length != 2) throw new ArgumentException("Invalid parameters amount");

            int sensor = int.Parse(parameters[0]);
            int light = int.Parse(parameters[1]);

            var args = new GetLastLightSensorLightAnswerReceivedEventArgs
            {
                Sensor = sensor,
                Light = light
            };
            GetLastLightSensorLightAnswerReceived?.Invoke(this, args);
            return args;
        }
        /// <summary>
        /// Gets GetSupplyVoltageAnswerReceivedEventArgs of provided parameters
        /// </summary>
        /// <param name="parameters">Received answer parameters</param>
        /// <returns>GetSupplyVoltageAnswerReceivedEventArgs</returns>
        /// <exception cref="ArgumentException">Invalid parameters amount</exception>
        private object ParseGetSupplyVoltageAnswer(string[] parameters)
        {
            if (parameters.Length != 1) throw new ArgumentException("Invalid parameters amount");

            int value = int.Parse(parameters[0]);
            // The raw value is in millivolts and SupplyDelta is added to it, then the result is
            // floored at 0. For example, 12345 mV gives 12.145 V, and 150 mV gives 0 rather than
            // -0.05.
            var args = new GetSupplyVoltageAnswerReceivedEventArgs { SupplyVoltage = Math.Max(0, Math.Round(value * 0.001 + SupplyDelta, 3)) };
            GetSupplyVoltageAnswerReceived?.Invoke(this, args);
            return args;
        }

        /// <summary>
        /// Gets GetLightSensorsLightAnswerReceivedEventArgs of provided parameters
        /// </summary>
        /// <param name="parameters">Received answer parameters</param>
        /// <returns>GetLightSensorsLightAnswerReceivedEventArgs</returns>
        /// <exception cref="ArgumentException">Invalid parameters amount</exception>
        private object ParseGetLightSensorsLightAnswer(string[] parameters)
        {
            if (parameters.Length != 2) throw new ArgumentException("Invalid parameters amount");

            int lightSensor1 = int.Parse(parameters[0]);
            int lightSensor2 = int.Parse(parameters[1]);

            var args = new GetLightDataAnswerReceivedEventArgs
            {
                LightSensor1 = lightSensor1,
                LightSensor2 = lightSensor2
            };
            GetLightSensorLightAnswerReceived?.Invoke(this, args);
            return args;
        }

        /// <summary>
        /// Gets GetLightSensorsTemperatureAnswerReceivedEventArgs of provided parameters
        /// </summary>
        /// <param name="parameters">Received answer parameters</param>
        /// <returns>GetLightSensorsTemperatureAnswerReceivedEventArgs</returns>
        /// <exception cref="ArgumentException">Invalid parameters amount</exception>
        private object ParseGetLightSensorsTemperatureAnswer(string[] parameters)
        {
            if (parameters.Length != 2) throw new ArgumentException("Invalid parameters amount");

            int temp1 = int.Parse(parameters[0]);
            int temp2 = int.Parse(parameters[1]);

            var args = new GetLightSensorsTemperatureAnswerReceivedEventArgs
            {
                Temperature1 = Math.Round(temp1 * 0.01, 2),
                Temperature2 = Math.Round(temp2 * 0.01, 2)
            };
            GetLightSensorsTemperatureAnswerReceived?.Invoke(this, args);
            return args;
        }

        /// <summary>
        /// Gets GetOutputCurrentsAnswerReceivedEventArgs of provided parameters
        /// </summary>
        /// <param name="parameters">Received answer parameters</param>
        /// <returns>GetOutputCurrentsAnswerReceivedEventArgs</returns>
        /// <exception cref="ArgumentException">Invalid parameters amount</exception>
        private object ParseGetOutputCurrentsAnswer(string[] parameters)
        {
            if (parameters.Length != 8) throw new ArgumentException("Invalid parameters amount");

            int totalCurrent = int.Parse(parameters[0]);
            // The total arrives in milliamperes and is queued in amperes. The while loop below
            // trims the queue to the five newest samples, so the average never covers more than
            // five answers.
            _totalCurrents.Enqueue(totalCurrent * 0.001);
            while (_totalCurrents.Count > 5) _totalCurrents.Dequeue();

            // Ports are keyed from 1, in the order they appear after the total. Negative readings
            // are clamped to 0 before scaling, so "-12" becomes 0.000 A and "2500" becomes 2.5 A.
            EntityList<double> portsCurrents =
                new(parameters.Skip(1).Select((p, i) => new KeyValuePair<int, double>(i + 1, Math.Round(Math.Max(0, int.Parse(p)) * 0.001, 3))));

            // TotalCurrent is the mean of the last five total readings, not the latest one. For
            // example, readings of 1000, 1200 and 1400 mA give 1.2 A. Only the port currents
            // reflect the current answer alone.
            var args = new GetOutputCurrentsAnswerReceivedEventArgs { TotalCurrent = Math.Round(_totalCurrents.Average(), 3), PortsCurrents = portsCurrents };
            GetOutputCurrentsAnswerReceived?.Invoke(this, args);
            return args;
        }

        /// <summary>
        /// Gets GetOutputOverCurrentsAnswerReceivedEventArgs of provided parameters
        /// </summary>
        /// <param name="parameters">Received answer parameters</param>
        /// <returns>GetOutputOverCurrentsAnswerReceivedEventArgs</returns>
        /// <exception cref="ArgumentException">Invalid parameters amount</exception>
        private object ParseGetOutputOverCurrentsAnswer(string[] parameters)
        {
            if (parameters.Length != 8) throw new ArgumentException("Invalid parameters amount");

            bool isSupplyFault = Convert.ToBoolean(int.Parse(parameters[0]));
            EntityList<bool> portsFaults = new(parameters.Skip(1).Select((f, i) => new KeyValuePair<int, bool>(i + 1, Convert.ToBoolean(int.Parse(f)))));

            var args = new GetOutputOverCurrentsAnswerReceivedEventArgs { IsSupplyFault = isSupplyFault, PortsFaults = portsFaults };
            GetOutputOverCurrentsAnswerReceived?.Invoke(this, args);
            return args;
        }

        /// <summary>
        /// Gets GetPortActiveAnswerReceivedEventArgs of provided parameters
        /// </summary>
        /// <param name="parameters">Received answer parameters</param>
        /// <returns>GetPortActiveAnswerReceivedEventArgs</returns>
        /// <exception cref="ArgumentException">Invalid parameters amount</exception>
        private object ParseGetPortActiveAnswer(string[] parameters)
        {
            if (parameters.Length != 2) throw new ArgumentException("Invalid parameters amount");

            int index = int.Parse(parameters[0]);
            int isActive = int.Parse(parameters[1]);

            var args = new GetPortActiveAnswerReceivedEventArgs { Port = index, IsActive = Convert.ToBoolean(isActive) };
            GetPortActiveAnswerReceived?.Invoke(this, args);
            return args;
        }

        /// <summary>
        /// Gets GetOutputVoltageAnswerReceivedEventArgs of provided parameters
        /// </summary>
        /// <param name="parameters">Received answer parameters</param>
        /// <returns>GetOutputVoltageAnswerReceivedEventArgs</returns>
        /// <exception cref="ArgumentException">Invalid parameters amount</exception>
        private object ParseGetOutputVoltageAnswer(string[] parameters)
        {
            if (parameters.Length != 2) throw new ArgumentException("Invalid parameters amount");

            int index = int.Parse(parameters[0]);
            double voltage = Math.Round(int.Parse(parameters[1]) * 0.001, 3);
            // The supply offset is applied only to ports 1-4. Ports 5-7 are reported as read. For
            // example, port 2 reading 12000 is shown as 11.8 V.
            if ((index >= 1) && (index <= 4)) voltage = Math.Max(0, voltage + SupplyDelta);

            var args = new GetOutputVoltageAnswerReceivedEventArgs { Port = index, Voltage = voltage };
            GetOutputVoltageAnswerReceived?.Invoke(this, args);
            return args;
        }

        /// <summary>
        /// Reports a failed output voltage setting of provided parameters
        /// </summary>
        /// <param name="parameters">Received answer parameters</param>
        /// <exception cref="ArgumentException">Invalid parameters amount</exception>
        /// <exception cref="EagleBoardException">Output voltage could not be set</exception>
        private object ParseSetOutputVoltageErrorAnswer(string[] parameters)
        {
            if (parameters.Length != 1) throw new ArgumentException("Invalid parameters amount");

            int index = int.Parse(parameters[0]);

            throw new EagleBoardException($"Could not set port {index} output voltage");
        }

        /// <summary>
        /// Gets GetSilentModeActiveAnswerReceivedEventArgs of provided parameters
        /// </summary>
        /// <param name="parameters">Received answer parameters</param>
        /// <returns>GetSilentModeActiveAnswerReceivedEventArgs</returns>
        /// <exception cref="ArgumentException">Invalid parameters amount</exception>
        private object ParseGetSilentModeActiveAnswer(string[] parameters)
        {
            if (parameters.Length != 1) throw new ArgumentException("Invalid parameters amount");

            int isActive = int.Parse(parameters[0]);

            var args = new GetSilentModeActiveAnswerReceivedEventArgs { IsActive = Convert.ToBoolean(isActive) };
            GetSilentModeActiveAnswerReceived?.Invoke(this, args);
            return args;
        }

        /// <summary>
        /// Gets GetDarkModeActiveAnswerReceivedEventArgs of provided parameters
        /// </summary>
        /// <param name="parameters">Received answer parameters</param>
        /// <returns>GetDarkModeActiveAnswerReceivedEventArgs</returns>
        /// <exception cref="ArgumentException">Invalid parameters amount</exception>
        private object ParseGetDarkModeActiveAnswer(string[] parameters)
        {
            if (parameters.Length != 1) throw new ArgumentException("Invalid parameters amount");

            int isActive = int.Parse(parameters[0]);

            var args = new GetDarkModeActiveAnswerReceivedEventArgs { IsActive = Convert.ToBoolean(isActive) };
            GetDarkModeActiveAnswerReceived?.Invoke(this, args);
            return args;
        }

        /// <summary>
        /// Gets GetStatusLedColorAnswerReceivedEventArgs of provided parameters
        /// </summary>
        /// <param name="parameters">Received answer parameters</param>
        /// <returns>GetStatusLedColorAnswerReceivedEventArgs</returns>
        /// <exception cref="ArgumentException">Invalid parameters amount</exception>
        private object ParseGetStatusLedColorAnswer(string[] parameters)
        {
            if (parameters.Length != 1) throw new ArgumentException("Invalid parameters amount");

            // The cast to the enum is unchecked.
            var colorID = (EagleBoardStatusLedColor)int.Parse(parameters[0]);

            var args = new GetStatusLedColorAnswerReceivedEventArgs { StatusLedColor = colorID };
            GetStatusLedColorAnswerReceived?.Invoke(this, args);
            return args;
        }

        /// <summary>
        /// Gets GetUsbActiveAnswerReceivedEventArgs of provided parameters
        /// </summary>
        /// <param name="parameters">Received answer parameters</param>
        /// <returns>GetUsbActiveAnswerReceivedEventArgs</returns>
        /// <exception cref="ArgumentException">Invalid parameters amount</exception>
        private object ParseGetUsbActiveAnswer(string[] parameters)
        {
            if (parameters.Length != 2) throw new ArgumentException("Invalid parameters amount");

            int index = int.Parse(parameters[0]);
            int isActive = int.Parse(parameters[1]);

            var args = new GetUsbActiveAnswerReceivedEventArgs { Usb = index, IsActive = Convert.ToBoolean(isActive) };
            GetUsbActiveAnswerReceived?.Invoke(this, args);
            return args;
        }

        /// <summary>
        /// Gets GetSerialNumberAnswerReceivedEventArgs of provided parameters
        /// </summary>
        /// <param name="parameters">Received answer parameters</param>
        /// <returns>GetSerialNumberAnswerReceivedEventArgs</returns>
        /// <exception cref="ArgumentException">Invalid parameters amount</exception>
        private object ParseGetSerialNumberAnswer(string[] parameters)
        {
            if (parameters.Length != 1) throw new ArgumentException("Invalid parameters amount");

            var imei = parameters[0];
            var args = new GetSerialNumberAnswerReceivedEventArgs { SerialNumber = imei };
            GetSerialNumberAnswerReceived?.Invoke(this, args);
            return args;
        }

        /// <summary>
        /// Gets GetWindowsLicenseAnswerReceivedEventArgs of provided parameters
        /// </summary>
        /// <param name="parameters">Received answer parameters</param>
        /// <returns>GetWindowsLicenseAnswerReceivedEventArgs</returns>
        /// <exception cref="ArgumentException">Invalid parameters amount</exception>
        private object ParseGetWindowsLicenseAnswer(string[] parameters)
        {
            if (parameters.Length != 1) throw new ArgumentException("Invalid parameters amount");

            var windowsLicense = parameters[0];
            var args = new GetWindowsLicenseAnswerReceivedEventArgs { WindowsLicense = windowsLicense };
            GetWindowsLicenseAnswerReceived?.Invoke(this, args);
            return args;
        }

        /// <summary>
        /// Gets GetLightParametersAnswerReceivedEventArgs of provided parameters
        /// </summary>
        /// <param name="parameters">Received answer parameters</param>
        /// <returns>GetLightParametersAnswerReceivedEventArgs</returns>
        /// <exception cref="ArgumentException">Invalid parameters amount</exception>
        private object ParseGetLightParametersAnswer(string[] parameters)
        {
            if (parameters.Length != 10) throw new ArgumentException("Invalid parameters amount");

            var UnixTS = int.Parse(parameters[0]);
            var Ndark1 = int.Parse(parameters[1]);
            var Ndark2 = int.Parse(parameters[2]);
            var Tdark1 = int.Parse(parameters[3]);
            var Tdark2 = int.Parse(parameters[4]);
            var Eoffs1 = int.Parse(parameters[5]);
            var Eoffs2 = int.Parse(parameters[6]);
            var Nr = int.Parse(parameters[7]);
            var M = int.Parse(parameters[8]);
            var Nmean = int.Parse(parameters[9]);

            var args = new GetLightParametersAnswerReceivedEventArgs
            {
                UnixTS = UnixTS,
                Ndark1 = Ndark1,
                Ndark2 = Ndark2,
                Tdark1 = Tdark1,
                Tdark2 = Tdark2,
                Eoffs1 = Eoffs1,
                Eoffs2 = Eoffs2,
                Nr = Nr,
                M = M,
                Nmean = Nmean
            };
            GetLightParametersAnswerReceived?.Invoke(this, args);
            return args;
        }

        /// <summary>
        /// Raises ResetButtonClicked for the received notification
        /// </summary>
        /// <param name="parameters">Received answer parameters</param>
        /// <returns>Always true</returns>
        private object ParseResetButtonClicked(string[] parameters)
        {
            // Any parameters are ignored. The notification is unsolicited, and its table entry has
            // no request prefix.
            ResetButtonClicked?.Invoke(this, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// Gets GetInclinationAnswerReceivedEventArgs of provided parameters
        /// </summary>
        /// <param name="parameters">Received answer parameters</param>
        /// <returns>GetInclinationAnswerReceivedEventArgs</returns>
        /// <exception cref="ArgumentException">Invalid parameters amount</exception>
        private object ParseGetInclination(string[] parameters)
        {
            if (parameters.Length != 1) throw new ArgumentException("Invalid parameters amount");
            CultureInfo culture = CultureInfo.InvariantCulture;

            double angle = double.Parse(parameters[0], culture);

            var args = new GetInclinationAnswerReceivedEventArgs 
            { 
                Angle = angle,
            };
            GetInclinationAnswerReceived?.Invoke(this, args);
            return args;
        }

        /// <summary>
        /// Gets GetCompassAnswerReceivedEventArgs of provided parameters
        /// </summary>
        /// <param name="parameters">Received answer parameters</param>
        /// <returns>GetCompassAnswerReceivedEventArgs</returns>
        /// <exception cref="ArgumentException">Invalid parameters amount</exception>
        private object ParseGetCompass(string[] parameters)
        {
            if (parameters.Length != 2) throw new ArgumentException("Invalid parameters amount");

            CultureInfo culture = CultureInfo.InvariantCulture;

            double angle = double.Parse(parameters[0], culture);
            double error = double.Parse(parameters[1], culture);

            var args = new GetCompassAnswerReceivedEventArgs
            {
                Angle = angle,
                Error = error
            };
            GetCompassAnswerReceived?.Invoke(this, args);
            return args;
        }

        /// <summary>
        /// Gets GetMotionAnswerReceivedEventArgs of provided parameters
        /// </summary>
        /// <param name="parameters">Received answer parameters</param>
        /// <returns>GetMotionAnswerReceivedEventArgs</returns>
        /// <exception cref="ArgumentException">Invalid parameters amount</exception>
        private object ParseGetMotion(string[] parameters)
        {
            if (parameters.Length != 1) throw new ArgumentException("Invalid parameters amount");

            CultureInfo culture = CultureInfo.InvariantCulture;

            // The motion value is scaled by 0.01. For example, 1970 gives 19.70.
            double acceleration = int.Parse(parameters[0], culture) * 0.01;

            var args = new GetMotionAnswerReceivedEventArgs()
            {
                Acceleration = acceleration
            };
            GetMotionAnswerReceived?.Invoke(this, args);
            return args;
        }

        /// <summary>
        /// Gets GetMotionSensitivityAnswerReceivedEventArgs of provided parameters
        /// </summary>
        /// <param name="parameters">Received answer parameters</param>
        /// <returns>GetMotionSensitivityAnswerReceivedEventArgs</returns>
        /// <exception cref="ArgumentException">Invalid parameters amount</exception>
        private object ParseGetMotionSensitivity(string[] parameters)
        {
            if (parameters.Length != 2) throw new ArgumentException("Invalid parameters amount");

            CultureInfo culture = CultureInfo.InvariantCulture;

            int accelerationThreshold = int.Parse(parameters[0], culture);
            int maxDuration = int.Parse(parameters[1], culture);

            var args = new GetMotionSensitivityAnswerReceivedEventArgs()
            {
                AccelerationThreshold = accelerationThreshold,
                MaxDuration = maxDuration
            };
            GetMotionSensitivityAnswerReceived?.Invoke(this, args);
            return args;
        }

        /// <summary>
        /// Checks the motion sensitivity offset answer of provided parameters
        /// </summary>
        /// <param name="parameters">Received answer parameters</param>
        /// <returns>Always true</returns>
        /// <exception cref="ArgumentException">Invalid parameters amount</exception>
        private object ParseGetMotionSensitivityOffset(string[] parameters)
        {
            if (parameters.Length != 1) throw new ArgumentException("Invalid parameters amount");

            return true;
        }

        /// <summary>
        /// Gets GetAccelerationAnswerReceivedEventArgs of provided parameters
        /// </summary>
        /// <param name="parameters">Received answer parameters</param>
        /// <returns>GetAccelerationAnswerReceivedEventArgs</returns>
        /// <exception cref="ArgumentException">Invalid parameters amount</exception>
        private object ParseGetAcceleration(string[] parameters)
        {
            if (parameters.Length != 3) throw new ArgumentException("Invalid parameters amount");

            CultureInfo culture = CultureInfo.InvariantCulture;
            // Acceleration components are divided by 1000. For example, 31276 becomes 31.276.
            double x = double.Parse(parameters[0], culture) / 1000.0;
            double y = double.Parse(parameters[1], culture) / 1000.0;
            double z = double.Parse(parameters[2], culture) / 1000.0;

            var args = new GetAccelerationAnswerReceivedEventArgs() { X = x, Y = y, Z = z };
            GetAccelerationAnswerReceived?.Invoke(this, args);
            return args;
        }
        private object ParseGetNetMode(string[] parameters)
        {
            if (parameters.Length != 1) throw new ArgumentException("Invalid parameters amount");
            int currMode = int.Parse(parameters[0]);
            var args = new GetDHCPAnswerReceivedEventArgs { isDHCP = currMode == 1 ? true : false };
            GetDHCPAnswerReceived?.Invoke(this, args);
            return args;
        }

        private object ParseGetEthEnabledMode(string[] parameters)
        {
            if (parameters.Length != 1) throw new ArgumentException("Invalid parameters amount");
            bool enabled = int.Parse(parameters[0]) == 1;
            // No event is raised here; the value is only returned.
            var args = new GetEthernetEnabledAnswerReceivedEventArgs() { Enabled = enabled};
            return args;
        }

        private object ParseGetNetIP(string[] parameters)
        {
            if (parameters.Length != 1) throw new ArgumentException("Invalid parameters amount");
            var args = new GetNetworkAnswerReceivedEventArgs { addrtype = NetworkAddresses.ip, address = parameters[0] };
            GetNetworkAddressAnswerReceived?.Invoke(this, args);
            return args;
        }
        private object ParseGetNetMask(string[] parameters)
        {
            if (parameters.Length != 1) throw new ArgumentException("Invalid parameters amount");
            var args = new GetNetworkAnswerReceivedEventArgs { addrtype = NetworkAddresses.mask, address = parameters[0] };
            GetNetworkAddressAnswerReceived?.Invoke(this, args);
            return args;
        }
        private object ParseGetNetGateway(string[] parameters)
        {
            if (parameters.Length != 1) throw new ArgumentException("Invalid parameters amount");
            var args = new GetNetworkAnswerReceivedEventArgs { addrtype = NetworkAddresses.gateway, address = parameters[0] };
            GetNetworkAddressAnswerReceived?.Invoke(this, args);
            return args;
        }
        /// <summary>
        /// Metodo di parse dell'evento di notifica per il quale la calibGyro è finita
        /// </summary>
        private object parseGBiasDone(string[] parameters)
        {
            // This answers the same "LSMgbiasCalc" prefix as the start command, but with a DONE
            // suffix. It signals completion.
            MotionCalibrationDoneAnswerReceived?.Invoke(this, true);
            return true;
        }

        private object parseCompassQualityGet(string[] parameters)
        {
            var retVal = -1;
            // A non-numeric quality still returns a value: TryParse sets retVal to 0 on failure,
            // and no event is raised. Only parameters[0] is read, so an answer with no parameters
            // throws IndexOutOfRange.
            if (int.TryParse(parameters[0],out retVal))
            {
                CompassCalibrationQualityAnswerReceived?.Invoke(this, retVal);
            }
             return retVal;
        }

        /// <summary>
        /// Metodo di parse del comando di richiesta valori correnti                                       
        /// </summary>
        /// <param name="parameters">"char (tipo stringa3cifre+sign) " da 1 a 12)</param>
        /// <returns>refactor (tipo stringa3cifre+sign)</returns>
        private object parseInclinometerCalibrationGet(string[] parameters)
        {
            if (parameters.Length != 12) throw new ArgumentException("Invalid parameters amount");
            double[] currCoeff = new double[12];
            CultureInfo culture = CultureInfo.InvariantCulture;
            for (int iDamountNumber = 0; iDamountNumber < parameters.Length; iDamountNumber++)
            {
                // A coefficient that fails to parse is left at 0 rather than rejecting the answer.
                // Commas are converted to dots so both separators are accepted.
                double.TryParse(parameters[iDamountNumber].Replace(',', '.'), culture, out currCoeff[iDamountNumber]);
            }
            GetInclinometerCalibrationDataAnswerReceivedEventArgs args = new GetInclinometerCalibrationDataAnswerReceivedEventArgs() {coeff = currCoeff };
            return args;
        }

        /// <summary>
        /// Metodo di parse del comando di richiesta stato                                       
        /// </summary>
        /// <param name="parameters">"\int (0;1) si rimappa come true(1);false(0)</param>
        /// <returns>refactor true o false</returns>
        private object parseInclinometerCalibrationEnableGet(string[] parameters)
        {
            int state = 0;
            bool enabled = false;
            if (parameters.Length != 1) throw new ArgumentException("Invalid parameters amount");

            if (int.TryParse(parameters[0],out state))
            {
                // Any positive integer is treated as enabled. A non-numeric value returns false
                // and raises no event.
                enabled = state > 0 ? true : false; //mi assicuro il valore sia booleano e non int, non è detto che mi arrivi solo 1 o 0 o true o false nella comunicazione, in quel caso qui fallisco il test
                InclinometerCalibrationEnabledAnswerReceived?.Invoke(this, enabled);
            }

            return enabled;
        }

        private object parseInputPortConfigurationGet(string[] parameters)
        {
            if (parameters.Length != 4) throw new ArgumentException("Invalid parameters amount");
            int intEagleAction, intEnable, intDisable, intActiveLevel;
            // Answers that don't parse as integers return null instead of throwing, and no event
            // is raised.
            if (int.TryParse(parameters[0], out intEagleAction) &&
                int.TryParse(parameters[1], out intEnable) &&
                int.TryParse(parameters[2], out intDisable) &&
                int.TryParse(parameters[3], out intActiveLevel)
               )
            {
                var args = new GetInputPortConfigurationAnswerReceivedEventArgs()
                {
                    eagleAction = (EagleInputPortAction)intEagleAction,
                    polarityNC = intActiveLevel == 1 ? true : false,
                    enable1 = (intEnable & 0x01)!=0,
                    enable2 = (intEnable & 0x02) != 0,
                    enable3 = (intEnable & 0x04) != 0,
                    enable4 = (intEnable & 0x08) != 0,
                    enable5 = (intEnable & 0x10) != 0,
                    enable6 = (intEnable & 0x20) != 0,
                    enable7 = (intEnable & 0x40) != 0,
                    disable1 = (intDisable & 0x01) != 0,
                    disable2 = (intDisable & 0x02) != 0,
                    disable3 = (intDisable & 0x04) != 0,
                    disable4 = (intDisable & 0x08) != 0,
                    disable5 = (intDisable & 0x10) != 0,
                    disable6 = (intDisable & 0x20) != 0,
                    disable7 = (intDisable & 0x40) != 0,
                };
                GetInputPortConfigurationAnswerReceived?.Invoke(this, args);
                return args;
            }
            return null;
        }

        private object parseOutputPortConfigurationGet(string[] parameters)
        {
            if (parameters.Length != 4) throw new ArgumentException("Invalid parameters amount");
            int intMode, intDuration, intRepetitions, intActiveLevel;
            if(int.TryParse(parameters[0],out intMode) &&
                int.TryParse(parameters[1], out intDuration) &&
                int.TryParse(parameters[2], out intRepetitions) &&
                int.TryParse(parameters[3], out intActiveLevel)
               )
            {
                var args = new GetOutputPortConfigurationAnswerReceivedEventArgs()
                {
                    mode= (EagleOutputPortMode)intMode,
                    polarityNC = intActiveLevel == 1 ? true : false,
                    pulseDuration=intDuration,
                    pulseRepetitions=intRepetitions,
                    
                };
                GetOutputPortConfigurationAnswerReceived?.Invoke(this, args);
                return args;
            }
            return null;
        }

        private object parseIOPortGet(string[] parameters)
        {
            if (parameters.Length != 2) throw new ArgumentException("Invalid parameters amount");
            int intPort, intStatus;
            if (int.TryParse(parameters[0], out intPort) &&
                int.TryParse(parameters[1], out intStatus)
               )
            {
                var args = new GetIOPortAnswerReceivedEventArgs()
                {
                    eagleIOPort = (EagleIOPorts)(intPort - 1),
                    Status = intStatus == 0 ? false : true
                };
                GetIOPortAnswerReceived?.Invoke(this, args);
                return args;
            }
            // Unlike the configuration parsers, a non-numeric I/O answer throws.
            throw new ArgumentException("Parsing Error");
        }

        private object parseAllIOPortsGet(string[] parameters)
        {
            if (parameters.Length != 1) throw new ArgumentException("Invalid parameters amount");
            int allStates;
            if (int.TryParse(parameters[0], out allStates))
            {
                var args = new GetIOAllPortsAnswerReceivedEventArgs()
                {
                   
                    Out1 = (allStates &0x1) !=0,
                    Out2 = (allStates & 0x2) != 0,
                    In1 = (allStates & 0x4) != 0,
                    ResetButton = (allStates & 0x8) != 0
                };
                GetIOAllPortsAnswerReceived?.Invoke(this, args);
                return args;
            }
            throw new ArgumentException("Parsing Error");
        }

        private object ParseApplyStorage(string[] parameters)
        {
            return true;
        }

        private object ParseApplyFactoryStorage(string[] parameters)
        {
            return true;
        }

    }
}
