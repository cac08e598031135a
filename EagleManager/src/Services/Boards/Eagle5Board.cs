using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading.Tasks;
using EagleManager.Contracts.Services;
using EagleManager.Data;
using System.Globalization;

namespace EagleManager.Services.Boards
{
    public class Eagle5Board : SerialBoard<Eagle5BoardCommand>, IEagleBoardService
    {
        /// <summary>
        /// This offset in volts is added to the supply reading and to output voltages of ports 1 to
        /// 4. It does not touch the voltages sent to the board.
        /// </summary>
        private const double SupplyDelta = -0.2;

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


		/// <summary>
		/// Both markers are carriage return, so the start and end of an answer cannot be told apart
		/// by character alone.
		/// </summary>
		protected override char AnswerBegin
        {
            get { return '\r'; }
        }

        protected override char AnswerEnd
        {
            get { return '\r'; }
        }

        /// <summary>
        /// Scanning sends only the firmware version query. A port that answers it is taken as this
        /// board.
        /// </summary>
        protected override Func<Task> ScanMethod
        {
            get
            {
                return async () =>
                {
                    await GetFirmwareVersionAsync();
                };
            }
        }

        public bool isCalibrationEnabled { get; set; }
        public bool isMotionCalibrationEnabled { get; set; }

        private readonly Queue<double> _totalCurrents = new Queue<double>();

        /// <summary>
        /// The 500 passed to the base is kept as shown. Every answer the board can send needs an
        /// entry here, or it is not matched to a parser.
        /// </summary>
        public Eagle5Board(ILogService logService)
            : base(500, logService)
        {
            // Each entry maps a command to what is sent, the answer prefix it expects and a
            // parser. An empty send text marks answers the board sends unasked (FC, BT, MD).
            // Entries with a null parser return no result object.
            CommandInfos = new CommandInfo[]
            {
                new CommandInfo(Eagle5BoardCommand.GetFirmwareVersion, "GR", "GR",
                    ParseGetFirmwareVersionAnswer),
                new CommandInfo(Eagle5BoardCommand.GetGpsData, "GPS", "GPS", ParseGetGpsDataAnswer),
                new CommandInfo(Eagle5BoardCommand.RequestLastLightSensorLight, "SA", "SAOK", _ => true),
                new CommandInfo(Eagle5BoardCommand.GetLastLightSensorLight, "SA", "SA",
                    ParseGetLastLightSensorLightAnswer),
                new CommandInfo(Eagle5BoardCommand.GetSupplyVoltage, "GS", "GS", ParseGetSupplyVoltageAnswer),
                new CommandInfo(Eagle5BoardCommand.GetLightSensorsLight, "GL", "GL",
                    ParseGetLightSensorsLightAnswer),
                new CommandInfo(Eagle5BoardCommand.GetLightSensorsTemperature, "GW", "GW",
                    ParseGetLightSensorsTemperatureAnswer),
                new CommandInfo(Eagle5BoardCommand.GetOutputCurrentLimits, "GCL", "GCL", null),
                new CommandInfo(Eagle5BoardCommand.GetOutputCurrents, "GC", "GC",
                    ParseGetOutputCurrentsAnswer),
                new CommandInfo(Eagle5BoardCommand.GetOutputOverCurrents, string.Empty, "FC",ParseGetOutputOverCurrentsAnswer),
                new CommandInfo(Eagle5BoardCommand.SetOutputCurrentLimit, "SCL", "SCLOK", _ => true),
                new CommandInfo(Eagle5BoardCommand.SetPortActive, "SP", "SPOK", ParseGetPortActiveAnswer),
                new CommandInfo(Eagle5BoardCommand.GetPortActive, "GP", "GPOK", ParseGetPortActiveAnswer),
                new CommandInfo(Eagle5BoardCommand.ResetCPU, "CR", "CROK", _ => true),
                new CommandInfo(Eagle5BoardCommand.SetOutputVoltage, "SV", "SVOK",
                    ParseGetOutputVoltageAnswer),
                new CommandInfo(Eagle5BoardCommand.SetOutputVoltage, "SV", "SVKO",
                    ParseSetOutputVoltageErrorAnswer),
                new CommandInfo(Eagle5BoardCommand.GetOutputVoltage, "GV", "GVOK",
                    ParseGetOutputVoltageAnswer),
                new CommandInfo(Eagle5BoardCommand.SetSilentModeActive, "SM", "SMOK",
                    ParseGetSilentModeActiveAnswer),
                new CommandInfo(Eagle5BoardCommand.GetSilentModeActive, "GM", "GM",
                    ParseGetSilentModeActiveAnswer),
                new CommandInfo(Eagle5BoardCommand.SetDarkModeActive, "SD", "SDOK",
                    ParseGetDarkModeActiveAnswer),
                new CommandInfo(Eagle5BoardCommand.GetDarkModeActive, "GD", "GD",
                    ParseGetDarkModeActiveAnswer),
                new CommandInfo(Eagle5BoardCommand.SetStatusLedColor, "SU", "SUOK",
                    ParseGetStatusLedColorAnswer),
                new CommandInfo(Eagle5BoardCommand.GetStatusLedColor, "GU", "GUOK",
                    ParseGetStatusLedColorAnswer),
                new CommandInfo(Eagle5BoardCommand.SetUsbActive, "SH", "SHOK", ParseGetUsbActiveAnswer),
                new CommandInfo(Eagle5BoardCommand.GetUsbActive, "GH", "GHOK", ParseGetUsbActiveAnswer),
                new CommandInfo(Eagle5BoardCommand.ResetPsuUsb, "RH", "RHOK", _ => true),
                new CommandInfo(Eagle5BoardCommand.PlayBeep, "PB", "PBOK", _ => true),
                new CommandInfo(Eagle5BoardCommand.SetSerialNumber, "SS74", "SS74OK", _ => true),
                new CommandInfo(Eagle5BoardCommand.GetSerialNumber,"GS74", "GS74", ParseGetSerialNumberAnswer),
                new CommandInfo(Eagle5BoardCommand.SetWindowsLicense, "SL74", "SL74OK", _ => true),
                new CommandInfo(Eagle5BoardCommand.GetWindowsLicense, "GL74", "GL74", ParseGetWindowsLicenseAnswer),
                new CommandInfo(Eagle5BoardCommand.SetLightParameters, "SF", "SFOK", _ => true),
                new CommandInfo(Eagle5BoardCommand.GetLightParameters, "GF", "GF",
                    ParseGetLightParametersAnswer),
                new CommandInfo(Eagle5BoardCommand.ResetButton, string.Empty, "BT", ParseResetButtonClicked),
                new CommandInfo(Eagle5BoardCommand.GetInclination, "LSMh", "LSMh",
                    ParseGetInclination),
                new CommandInfo(Eagle5BoardCommand.GetMotion, string.Empty, "MD", ParseGetMotion),
                new CommandInfo(Eagle5BoardCommand.SetMotionSensitivity, "Smot", "SmotOK",
                    ParseGetMotionSensitivity),
                new CommandInfo(Eagle5BoardCommand.GetMotionSensitivity, "Gmot", "GmotOK",
                    ParseGetMotionSensitivity),
                new CommandInfo(Eagle5BoardCommand.SetMotionSensitivityOffset, "Smoff", "SmoffOK",
                    ParseGetMotionSensitivityOffset),
                new CommandInfo(Eagle5BoardCommand.GetAcceleration, "LSMacc", "Acc", ParseGetAcceleration),

            };
        }

        protected override SerialPort CreateSerialPort(string portName, int baudrate)
        {
            return new SerialPort(portName, baudrate, Parity.None, 8, StopBits.One);
        }


        public Task<GetFirmwareVersionAnswerReceivedEventArgs> GetFirmwareVersionAsync()
        {
            return SendCommandAsync<GetFirmwareVersionAnswerReceivedEventArgs>(Eagle5BoardCommand.GetFirmwareVersion,
                "#GR!");
        }

        public Task<GetGpsDataAnswerReceivedEventArgs> GetGpsDataAsync()
        {
            return SendCommandAsync<GetGpsDataAnswerReceivedEventArgs>(Eagle5BoardCommand.GetGpsData, "#GPS!");
        }

        public Task<bool> RequestLastLightSensorLightAsync()
        {
            return SendCommandAsync<bool>(Eagle5BoardCommand.RequestLastLightSensorLight, "#SA;1!");
        }

        /// <summary>
        /// Returns a completed task with null and talks to no board.
        /// </summary>
        public Task<GetLightDataAnswerReceivedEventArgs> GetLastLightSensorLightAsync()
        {
            return Task.FromResult((GetLightDataAnswerReceivedEventArgs)null);
        }

        public Task<GetLightDataAnswerReceivedEventArgs> GetLightSensorLightAsync()
        {
            return Task.FromResult((GetLightDataAnswerReceivedEventArgs)null);
        }

        public Task<GetSupplyVoltageAnswerReceivedEventArgs> GetSupplyVoltageAsync()
        {
            return SendCommandAsync<GetSupplyVoltageAnswerReceivedEventArgs>(Eagle5BoardCommand.GetSupplyVoltage,
                "#GS!");
        }

        public Task<GetLightSensorsTemperatureAnswerReceivedEventArgs> GetLightSensorsTemperatureAsync()
        {
            return SendCommandAsync<GetLightSensorsTemperatureAnswerReceivedEventArgs>(
                Eagle5BoardCommand.GetLightSensorsTemperature, "#GW!");
        }

        public Task<GetOutputCurrentsAnswerReceivedEventArgs> GetOutputCurrentsAsync()
        {
            return SendCommandAsync<GetOutputCurrentsAnswerReceivedEventArgs>(Eagle5BoardCommand.GetOutputCurrents,
                "#GC!");
        }

        public Task<bool> SetOutputCurrentLimitAsync(int index, double currentLimit)
        {
            // Each index has its own upper limit in amps: 16 for index 0, 4 for 1 to 2, 9 for 3 to
            // 4 and 3 for 5 to 7. The check runs before sending, so a bad value never reaches the
            // board.
            switch (index)
            {
                case 0:
                    if (currentLimit < 0 || currentLimit > 16)
                        throw new ArgumentOutOfRangeException("currentLimit", "Value must be in range 0-16");
                    break;
                case 1:
                case 2:
                    if (currentLimit < 0 || currentLimit > 4)
                        throw new ArgumentOutOfRangeException("currentLimit", "Value must be in range 0-4");
                    break;
                case 3:
                case 4:
                    if (currentLimit < 0 || currentLimit > 9)
                        throw new ArgumentOutOfRangeException("currentLimit", "Value must be in range 0-9");
                    break;
                case 5:
                case 6:
                case 7:
                    if (currentLimit < 0 || currentLimit > 3)
                        throw new ArgumentOutOfRangeException("currentLimit", "Value must be in range 0-3");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("index", "Value must be in range 0-7");
            }
            // Limits are sent as whole milliamps and truncated, not rounded. For example, 2.5 A
            // gives 2500 and 1.0005 A gives 1000.
            string millamps = $"{(int)(currentLimit * 1000)}";
            return SendCommandAsync<bool>(Eagle5BoardCommand.SetOutputCurrentLimit,
                $"#SCL;{index};{millamps}!", true);
        }


        public Task<GetPortActiveAnswerReceivedEventArgs> SetPortActiveAsync(int index, bool value)
        {
            if (index < 1 || index > 7)
                throw new ArgumentOutOfRangeException("index", "Value must be in range 1-7");
            return SendCommandAsync<GetPortActiveAnswerReceivedEventArgs>(Eagle5BoardCommand.SetPortActive,
                $"#SP;{index};{Convert.ToInt32(value)}!", true);
        }

        public Task<GetPortActiveAnswerReceivedEventArgs> GetPortActiveAsync(int index)
        {
            if (index < 1 || index > 7)
                throw new ArgumentOutOfRangeException("index", "Value must be in range 1-7");
            return SendCommandAsync<GetPortActiveAnswerReceivedEventArgs>(Eagle5BoardCommand.GetPortActive,
                $"#GP;{index}!");
        }

        public Task<GetOutputVoltageAnswerReceivedEventArgs> SetOutputVoltageAsync(int index, double voltage)
        {
            // Only ports 5 to 7 can be set, but GetOutputVoltageAsync reads ports 1 to 7.
            if (index < 5 || index > 7)
                throw new ArgumentOutOfRangeException("index", "Value must be in range 5-7");
            if (voltage < 0 || voltage > 12)
                throw new ArgumentOutOfRangeException("voltage", "Value must be in range 0-12");
            // Voltage goes out in whole millivolts and is truncated. For example, 5.0 gives 5000
            // and 3.3 gives 3300 or 3299, depending on how the double is stored.
            string millivolts = $"{(int)(voltage * 1000)}";
            return SendCommandAsync<GetOutputVoltageAnswerReceivedEventArgs>(Eagle5BoardCommand.SetOutputVoltage,
                $"#SV;{index};{millivolts}!", true);
        }

        public Task<GetOutputVoltageAnswerReceivedEventArgs> GetOutputVoltageAsync(int index)
        {
            if (index < 1 || index > 7)
                throw new ArgumentOutOfRangeException("index", "Value must be in range 1-7");
            return SendCommandAsync<GetOutputVoltageAnswerReceivedEventArgs>(Eagle5BoardCommand.GetOutputVoltage,
                $"#GV;{index}!");
        }

        public Task<GetSilentModeActiveAnswerReceivedEventArgs> SetSilentModeActiveAsync(bool value)
        {
            return SendCommandAsync<GetSilentModeActiveAnswerReceivedEventArgs>(
                Eagle5BoardCommand.SetSilentModeActive, $"#SM;{Convert.ToInt32(value)}!", true);
        }

        public Task<GetSilentModeActiveAnswerReceivedEventArgs> GetSilentModeActiveAsync()
        {
            return SendCommandAsync<GetSilentModeActiveAnswerReceivedEventArgs>(
                Eagle5BoardCommand.GetSilentModeActive, "#GM!");
        }

        public Task<GetDarkModeActiveAnswerReceivedEventArgs> SetDarkModeActiveAsync(bool value)
        {
            return SendCommandAsync<GetDarkModeActiveAnswerReceivedEventArgs>(
                Eagle5BoardCommand.SetDarkModeActive, $"#SD;{Convert.ToInt32(value)}!", true);
        }

        public Task<GetDarkModeActiveAnswerReceivedEventArgs> GetDarkModeActiveAsync()
        {
            return SendCommandAsync<GetDarkModeActiveAnswerReceivedEventArgs>(Eagle5BoardCommand.GetDarkModeActive,
                "#GD!");
        }

        public Task<GetStatusLedColorAnswerReceivedEventArgs> SetStatusLedColorAsync(
            EagleBoardStatusLedColor statusLedColor)
        {
            return SendCommandAsync<GetStatusLedColorAnswerReceivedEventArgs>(Eagle5BoardCommand.SetStatusLedColor,
                $"#SU;{(int)statusLedColor}!", true);
        }

        public Task<GetStatusLedColorAnswerReceivedEventArgs> GetStatusLedColorAsync()
        {
            return SendCommandAsync<GetStatusLedColorAnswerReceivedEventArgs>(Eagle5BoardCommand.GetStatusLedColor,
                "#GU!");
        }

        public Task<GetUsbActiveAnswerReceivedEventArgs> SetUsbActiveAsync(int index, bool value)
        {
            if (index < 1 || index > 4)
                throw new ArgumentOutOfRangeException("index", "Value must be in range 1-4");
            return SendCommandAsync<GetUsbActiveAnswerReceivedEventArgs>(Eagle5BoardCommand.SetUsbActive,
                $"#SH;{index};{Convert.ToInt32(value)}!", true);
        }

        public Task<GetUsbActiveAnswerReceivedEventArgs> GetUsbActiveAsync(int index)
        {
            if (index < 1 || index > 4)
                throw new ArgumentOutOfRangeException("index", "Value must be in range 1-4");
            return SendCommandAsync<GetUsbActiveAnswerReceivedEventArgs>(Eagle5BoardCommand.GetUsbActive,
                $"#GH;{index}!");
        }

        public Task<bool> ResetPsuUsbAsync()
        {
            return SendCommandAsync<bool>(Eagle5BoardCommand.ResetPsuUsb, "#RH!");
        }

        public Task<bool> ResetCPUAsync()
        {
            return SendCommandAsync<bool>(Eagle5BoardCommand.ResetCPU, "#CR!");
        }

        public async Task<bool> ResetUSBHUBAsync()
        {
            // Returns true whatever happens. The reset command's task is not awaited, so a failure
            // or missing answer never reaches the caller. The 2 s delay only makes the caller
            // wait.
            bool retval = true;
            ResetPsuUsbAsync();
            await Task.Delay(2000);
            return retval;
        }


        public Task<bool> PlayBeepAsync(int duration)
        {
            if (duration < 0)
                throw new ArgumentOutOfRangeException("duration", "Value must be at least 0");
            return SendCommandAsync<bool>(Eagle5BoardCommand.PlayBeep, $"#PB;{duration}!");
        }

        public Task<bool> SetSerialNumberAsync(string serialNumber)
        {
            // Length is capped at 32 to match the board's storage. A null argument throws
            // NullReferenceException here, before anything is sent.
            if (serialNumber.Length > 32)
                throw new ArgumentOutOfRangeException("serialNumber", "Max 32 characters length");
            return SendCommandAsync<bool>(Eagle5BoardCommand.SetSerialNumber, $"#SS74;{serialNumber}!", true);
        }

        public Task<GetSerialNumberAnswerReceivedEventArgs> GetSerialNumberAsync()
        {
            return SendCommandAsync<GetSerialNumberAnswerReceivedEventArgs>(Eagle5BoardCommand.GetSerialNumber,
                "#GS74!");
        }

        public Task<bool> SetWindowsLicenseAsync(string windowsLicense)
        {
            // Same 32-character cap and null behaviour as the serial number.
            if (windowsLicense.Length > 32)
                throw new ArgumentOutOfRangeException("windowsLicense", "Max 32 characters length");
            return SendCommandAsync<bool>(Eagle5BoardCommand.SetWindowsLicense, $"#SL74;{windowsLicense}!", true);
        }

        public Task<GetWindowsLicenseAnswerReceivedEventArgs> GetWindowsLicenseAsync()
        {
            return SendCommandAsync<GetWindowsLicenseAnswerReceivedEventArgs>(Eagle5BoardCommand.GetWindowsLicense,
                "#GL74!");
        }

        /// <summary>
        /// The optional defaults are sent as given. The field order must match
        /// ParseGetLightParametersAnswer, which reads the same ten values back.
        /// </summary>
        public Task<bool> SetLightParametersAsync(int UnixTS, int Ndark1, int Ndark2, int Tdark1, int Tdark2,
            int Eoffs1, int Eoffs2, int Nr=1, int M=1522, int Nmean=10)
        {
            return SendCommandAsync<bool>(Eagle5BoardCommand.SetLightParameters,
                $"#SF;{UnixTS};{Ndark1};{Ndark2};{Tdark1};{Tdark2};{Eoffs1};{Eoffs2};{Nr};{M};{Nmean}!", true);
        }

        public Task<GetLightParametersAnswerReceivedEventArgs> GetLightParametersAsync()
        {
            return SendCommandAsync<GetLightParametersAnswerReceivedEventArgs>(Eagle5BoardCommand.GetLightParameters,
                "#GF!");
        }

        /// <summary>
        /// Sent without waiting for an answer. After this the board is expected to be in its update
        /// mode.
        /// </summary>
        public void StartFirmwareUpdate()
        {
            SendCommand("#FWUPGRADE!");
        }

        public Task<GetInclinationAnswerReceivedEventArgs> GetInclinationAsync()
        {
                return SendCommandAsync<GetInclinationAnswerReceivedEventArgs>(Eagle5BoardCommand.GetInclination,
                  "#LSMh!");
        }

        /// <summary>
        /// This board has no compass command, so the call always throws.
        /// </summary>
        public Task<GetCompassAnswerReceivedEventArgs> GetCompassAsync()
        {
            throw new NotSupportedException();
        }

		

		public Task<GetMotionSensitivityAnswerReceivedEventArgs> SetMotionSensitivityAsync(
            int accelerationThreshold, int maxDuration)
        {
            if (accelerationThreshold < 0)
                throw new ArgumentOutOfRangeException(nameof(accelerationThreshold),
                    "Value must be at least 0");
            if (maxDuration < 0)
                throw new ArgumentOutOfRangeException(nameof(maxDuration), "Value must be at least 0");
            // This command is sent without the trailing flag that other set commands pass.
            return SendCommandAsync<GetMotionSensitivityAnswerReceivedEventArgs>(
                Eagle5BoardCommand.SetMotionSensitivity, $"#Smot;{accelerationThreshold};{maxDuration}!");
        }

        public Task<GetMotionSensitivityAnswerReceivedEventArgs> GetMotionSensitivityAsync()
        {
            return SendCommandAsync<GetMotionSensitivityAnswerReceivedEventArgs>(
                Eagle5BoardCommand.GetMotionSensitivity, "#Gmot!");
        }

        public Task<bool> SetMotionSensitivityOffsetAsync(int accelerationThresholdOffset)
        {
            if (accelerationThresholdOffset < 0)
                throw new ArgumentOutOfRangeException(nameof(accelerationThresholdOffset),
                    "Value must be at least 0");
            return SendCommandAsync<bool>(Eagle5BoardCommand.SetMotionSensitivityOffset,
                $"#Smoff;{accelerationThresholdOffset}!");
        }

        public Task<GetAccelerationAnswerReceivedEventArgs> GetAccelerationAsync()
        {
            return SendCommandAsync<GetAccelerationAnswerReceivedEventArgs>(Eagle5BoardCommand.GetAcceleration,
                "#LSMacc!");
        }

		public Task<GetDHCPAnswerReceivedEventArgs> SetNetworkModeAsync(bool bDHCP, bool Save)
		{
			throw new NotSupportedException();
		}
		public Task<GetDHCPAnswerReceivedEventArgs> GetNetworkModeAsync(bool bDHCP)
        {
			throw new NotSupportedException();
		}
		public Task<bool> SetEthernetEnableAsync(bool bEnabled, bool bSave)
		{
			throw new NotSupportedException();
		}
		public Task<GetEthernetEnabledAnswerReceivedEventArgs> GetEthernetEnableAsync()
		{
			throw new NotSupportedException();
		}
		public Task<GetNetworkAnswerReceivedEventArgs> SetStaticNetworkSettingsAsync(NetworkAddresses addrtype, string address, bool bSave)
		{
			throw new NotSupportedException();
		}
		public Task<GetNetworkAnswerReceivedEventArgs> GetStaticNetworkSettingsAsync(NetworkAddresses addrtype)
        {
			throw new NotSupportedException();
		}
		public Task<GetNucStatusAnswerReceivedEventArgs> GetNucStatusAsync()
        {
			throw new NotSupportedException();
		}
		public Task<bool> SetNucPowerButtonAsync(int time_ms)
		{
			throw new NotSupportedException();
		}
		public Task<bool> SetSaveStorageAsync(bool factoryCalibrationsave, bool Reboot)
		{
			throw new NotSupportedException();
		}
		public Task<bool> StartGBiasCalcAsync()
		{
			throw new NotSupportedException();
		}
		public Task<bool> SaveGBiasValuesAsync()
		{
			throw new NotSupportedException();
		}
		public Task<bool> StartCompassCalibrationAsync()
		{
			throw new NotSupportedException();
		}
		public Task<bool> StopCompassCalibrationAsync()
		{
			throw new NotSupportedException();
		}
		public Task<bool> SaveCompassCalibrationAsync()
		{
			throw new NotSupportedException();
		}
		public Task<int> GetCompassCalibrationQualityAsync()
		{
			throw new NotSupportedException();
		}
		public Task<GetInclinometerCalibrationDataAnswerReceivedEventArgs> GetInclinometerCalibrationCoefficientsAsync()
		{
			throw new NotSupportedException();
		}
		public Task<bool> SetInclinometerCalibrationCoefficientsAsync(double[] coeffs)
		{
			throw new NotSupportedException();
		}
		public Task<GetAccelerationAnswerReceivedEventArgs> GetInclinometerRawMeasureAsync(int measures)
		{
			throw new NotSupportedException();
		}
		public Task<bool> GetInclinometerCalibrationEnabledAsync()
		{

			throw new NotSupportedException();
		}
		public Task<bool> SetInclinometerCalibrationEnabledAsync(bool Enabled)
		{
			throw new NotSupportedException();
		}
		public Task<bool> SetIOPortAsync(EagleIOPorts port, bool val)
		{
			throw new NotSupportedException();
		}
		public Task<GetIOPortAnswerReceivedEventArgs> GetIOPortAsync(EagleIOPorts port)
		{ 
			throw new NotSupportedException();
		}
		public Task<GetIOAllPortsAnswerReceivedEventArgs> GetIOAllPortsAsync()
		{
			throw new NotSupportedException();
		}
		public Task<bool> SetInputPortConfigurationAsync(EagleInputPortAction inAction, int setOnEvent, int resetOnEvent, bool isNC)
		{
			throw new NotSupportedException();
		}
		public Task<GetInputPortConfigurationAnswerReceivedEventArgs> GetInputPortConfigurationAsync()
		{
			throw new NotSupportedException();
		}
		public Task<bool> SetOutputPortConfigurationAsync(EagleOutputPortMode mode, int pulseDuration, int pulseRepetitions, bool isNC)
		{
			throw new NotSupportedException();
		}
		public Task<GetOutputPortConfigurationAnswerReceivedEventArgs> GetOutputPortConfigurationAsync()
		{
			throw new NotSupportedException();
		}

		private object ParseGetFirmwareVersionAnswer(string[] parameters)
        {
            if (parameters.Length != 1)
                throw new ArgumentException("Invalid parameters amount");
            string firmwareVersion = parameters[0];
            GetFirmwareVersionAnswerReceivedEventArgs eventArgs =
                new GetFirmwareVersionAnswerReceivedEventArgs { FirmwareVersion = firmwareVersion };
            GetFirmwareVersionAnswerReceived?.Invoke(this, eventArgs);
            return eventArgs;
        }

        private object ParseGetGpsDataAnswer(string[] parameters)
        {
            if (parameters.Length != 12)
                throw new ArgumentException("Invalid parameters amount");
            // The answer must hold exactly 12 fields. Flag and fix are parsed, so bad input
            // throws, but they are not passed on. A date or time out of range throws in the
            // DateTime constructor.
            int flag = int.Parse(parameters[0]);
            int satellites = int.Parse(parameters[1]);
            int fix = int.Parse(parameters[2]);
            int year = int.Parse(parameters[3]);
            int month = int.Parse(parameters[4]);
            int day = int.Parse(parameters[5]);
            int hour = int.Parse(parameters[6]);
            int minute = int.Parse(parameters[7]);
            int second = int.Parse(parameters[8]);
            int latitude = int.Parse(parameters[9]);
            int longitude = int.Parse(parameters[10]);
            int altitude = int.Parse(parameters[11]);
            // The GPS time is taken as UTC.
            DateTime dateTime = new DateTime(year, month, day, hour, minute, second, DateTimeKind.Utc);
            GetGpsDataAnswerReceivedEventArgs eventArgs = new GetGpsDataAnswerReceivedEventArgs
            {
                Satellites = satellites,
                DateTime = dateTime,
                Latitude = Math.Round(latitude * 0.0000001, 7),
                Longitude = Math.Round(longitude * 0.0000001, 7),
                Altitude = altitude
            };
            GetGpsDataAnswerReceived?.Invoke(this, eventArgs);
            return eventArgs;
        }

        private object ParseGetLastLightSensorLightAnswer(string[] parameters)
        {
            if (parameters.Length != 2)
                throw new ArgumentException("Invalid parameters amount");
            int sensor = int.Parse(parameters[0]);
            int light = int.Parse(parameters[1]);
            GetLastLightSensorLightAnswerReceivedEventArgs eventArgs =
                new GetLastLightSensorLightAnswerReceivedEventArgs { Sensor = sensor, Light = light };
            GetLastLightSensorLightAnswerReceived?.Invoke(this, eventArgs);
            return eventArgs;
        }

        private object ParseGetSupplyVoltageAnswer(string[] parameters)
        {
            if (parameters.Length != 1)
                throw new ArgumentException("Invalid parameters amount");
            int voltage = int.Parse(parameters[0]);
            var eventArgs = new GetSupplyVoltageAnswerReceivedEventArgs()
            {
                SupplyVoltage = Math.Max(0, Math.Round(voltage * 0.001 + SupplyDelta, 3))
            };
            GetSupplyVoltageAnswerReceived?.Invoke(this, eventArgs);
            return eventArgs;
        }

        /// <summary>
        /// Both values are checked for count and format but not passed on. No event is raised and
        /// null is returned.
        /// </summary>
        private object ParseGetLightSensorsLightAnswer(string[] parameters)
        {
            if (parameters.Length != 2)
                throw new ArgumentException("Invalid parameters amount");
            int light1 = int.Parse(parameters[0]);
            int light2 = int.Parse(parameters[1]);
            
            // GetLightSensorLightAnswerReceived is never raised by this parser.
            return null;
        }

        private object ParseGetLightSensorsTemperatureAnswer(string[] parameters)
        {
            if (parameters.Length != 2)
                throw new ArgumentException("Invalid parameters amount");
            int temperature1 = int.Parse(parameters[0]);
            int temperature2 = int.Parse(parameters[1]);
            GetLightSensorsTemperatureAnswerReceivedEventArgs eventArgs =
                new GetLightSensorsTemperatureAnswerReceivedEventArgs
                {
                    Temperature1 = Math.Round(temperature1 * 0.01, 2),
                    Temperature2 = Math.Round(temperature2 * 0.01, 2)
                };
            GetLightSensorsTemperatureAnswerReceived?.Invoke(this, eventArgs);
            return eventArgs;
        }

        private object ParseGetOutputCurrentsAnswer(string[] parameters)
        {
            if (parameters.Length != 8)
                throw new ArgumentException("Invalid parameters amount");
            int totalCurrent = int.Parse(parameters[0]);
            // Only the total is smoothed: it keeps the last five readings, in amps, and reports
            // their mean, while the port currents below are reported as read. For example, totals
            // of 1000, 1200 and 1400 mA give 1.2 A.
            _totalCurrents.Enqueue(totalCurrent * 0.001);
            // The window is trimmed after each enqueue, so it never holds more than five values
            // and Average below never runs on an empty queue.
            while (_totalCurrents.Count > 5)
                _totalCurrents.Dequeue();
            // The seven fields after the total become ports 1 to 7 in answer order. Negative raw
            // values are clamped to zero before the change from mA to amps, so -15 becomes 0 and
            // 2345 becomes 2.345.
            EntityList<double> portsCurrents =
                new EntityList<double>(parameters.Skip(1).Select(
                    (p, i) => new KeyValuePair<int, double>(i + 1, Math.Round(Math.Max(0, int.Parse(p)) * 0.001, 3))));
            GetOutputCurrentsAnswerReceivedEventArgs eventArgs =
                new GetOutputCurrentsAnswerReceivedEventArgs
                {
                    TotalCurrent = Math.Round(_totalCurrents.Average(), 3),
                    PortsCurrents = portsCurrents
                };
            GetOutputCurrentsAnswerReceived?.Invoke(this, eventArgs);
            return eventArgs;
        }

        private object ParseGetOutputOverCurrentsAnswer(string[] parameters)
        {
            if (parameters.Length != 8)
                throw new ArgumentException("Invalid parameters amount");
            // Any nonzero field counts as a fault. The first field is the supply and the next
            // seven are ports 1 to 7.
            bool isSupplyFault = Convert.ToBoolean(int.Parse(parameters[0]));
            EntityList<bool> portsFaults =
                new EntityList<bool>(parameters.Skip(1)
                    .Select((f, i) => new KeyValuePair<int, bool>(i + 1, Convert.ToBoolean(int.Parse(f)))));
            GetOutputOverCurrentsAnswerReceivedEventArgs eventArgs =
                new GetOutputOverCurrentsAnswerReceivedEventArgs
                {
                    IsSupplyFault = isSupplyFault,
                    PortsFaults = portsFaults
                };
            GetOutputOverCurrentsAnswerReceived?.Invoke(this, eventArgs);
            return eventArgs;
        }

        private object ParseGetPortActiveAnswer(string[] parameters)
        {
            if (parameters.Length != 2)
                throw new ArgumentException("Invalid parameters amount");
            int port = int.Parse(parameters[0]);
            int value = int.Parse(parameters[1]);
            GetPortActiveAnswerReceivedEventArgs eventArgs = new GetPortActiveAnswerReceivedEventArgs
            {
                Port = port, IsActive = Convert.ToBoolean(value)
            };
            GetPortActiveAnswerReceived?.Invoke(this, eventArgs);
            return eventArgs;
        }

        private object ParseGetOutputVoltageAnswer(string[] parameters)
        {
            if (parameters.Length != 2)
                throw new ArgumentException("Invalid parameters amount");
            int port = int.Parse(parameters[0]);
            double voltage = Math.Round(int.Parse(parameters[1]) * 0.001, 3);
            // The offset applies only to ports 1 to 4, so ports 5 to 7, the ones
            // SetOutputVoltageAsync can set, are reported as read. For example, port 2 at 5000 mV
            // gives 4.8 V.
            if (port >= 1 && port <= 4)
                voltage = Math.Max(0, voltage + SupplyDelta);
            GetOutputVoltageAnswerReceivedEventArgs eventArgs =
                new GetOutputVoltageAnswerReceivedEventArgs { Port = port, Voltage = voltage };
            GetOutputVoltageAnswerReceived?.Invoke(this, eventArgs);
            return eventArgs;
        }

        private object ParseSetOutputVoltageErrorAnswer(string[] parameters)
        {
            if (parameters.Length != 1)
                throw new ArgumentException("Invalid parameters amount");
            int port = int.Parse(parameters[0]);
            // This always throws, so the error surfaces through the parse path and not as a normal
            // result.
            throw new EagleBoardException($"Could not set port {port} output voltage");
        }

        private object ParseGetSilentModeActiveAnswer(string[] parameters)
        {
            if (parameters.Length != 1)
                throw new ArgumentException("Invalid parameters amount");
            int active = int.Parse(parameters[0]);
            GetSilentModeActiveAnswerReceivedEventArgs eventArgs =
                new GetSilentModeActiveAnswerReceivedEventArgs
                {
                    IsActive = Convert.ToBoolean(active)
                };
            GetSilentModeActiveAnswerReceived?.Invoke(this, eventArgs);
            return eventArgs;
        }

        private object ParseGetDarkModeActiveAnswer(string[] parameters)
        {
            if (parameters.Length != 1)
                throw new ArgumentException("Invalid parameters amount");
            int active = int.Parse(parameters[0]);
            GetDarkModeActiveAnswerReceivedEventArgs eventArgs = new GetDarkModeActiveAnswerReceivedEventArgs
            {
                IsActive = Convert.ToBoolean(active)
            };
            GetDarkModeActiveAnswerReceived?.Invoke(this, eventArgs);
            return eventArgs;
        }

        private object ParseGetStatusLedColorAnswer(string[] parameters)
        {
            if (parameters.Length != 1)
                throw new ArgumentException("Invalid parameters amount");
            // The cast does not check the value, so an unknown code gives an enum value with no
            // named member.
            EagleBoardStatusLedColor statusLedColor = (EagleBoardStatusLedColor)int.Parse(parameters[0]);
            GetStatusLedColorAnswerReceivedEventArgs eventArgs = new GetStatusLedColorAnswerReceivedEventArgs
            {
                StatusLedColor = statusLedColor
            };
            GetStatusLedColorAnswerReceived?.Invoke(this, eventArgs);
            return eventArgs;
        }

        private object ParseGetUsbActiveAnswer(string[] parameters)
        {
            if (parameters.Length != 2)
                throw new ArgumentException("Invalid parameters amount");
            int port = int.Parse(parameters[0]);
            int active = int.Parse(parameters[1]);
            GetUsbActiveAnswerReceivedEventArgs eventArgs = new GetUsbActiveAnswerReceivedEventArgs
            {
                Usb = port, IsActive = Convert.ToBoolean(active)
            };
            GetUsbActiveAnswerReceived?.Invoke(this, eventArgs);
            return eventArgs;
        }

        private object ParseGetSerialNumberAnswer(string[] parameters)
        {
            if (parameters.Length != 1)
                throw new ArgumentException("Invalid parameters amount");
            string serialNumber = parameters[0];
            GetSerialNumberAnswerReceivedEventArgs eventArgs =
                new GetSerialNumberAnswerReceivedEventArgs { SerialNumber = serialNumber };
            GetSerialNumberAnswerReceived?.Invoke(this, eventArgs);
            return eventArgs;
        }

        private object ParseGetWindowsLicenseAnswer(string[] parameters)
        {
            if (parameters.Length != 1)
                throw new ArgumentException("Invalid parameters amount");
            string windowsLicense = parameters[0];
            GetWindowsLicenseAnswerReceivedEventArgs eventArgs = new GetWindowsLicenseAnswerReceivedEventArgs
            {
                WindowsLicense = windowsLicense
            };
            GetWindowsLicenseAnswerReceived?.Invoke(this, eventArgs);
            return eventArgs;
        }

        private object ParseGetLightParametersAnswer(string[] parameters)
        {
            if (parameters.Length != 10)
                throw new ArgumentException("Invalid parameters amount");

            int UnixTS = int.Parse(parameters[0]);
            int Ndark1 = int.Parse(parameters[1]);
            int Ndark2 = int.Parse(parameters[2]);
            int Tdark1 = int.Parse(parameters[3]);
            int Tdark2 = int.Parse(parameters[4]);
            int Eoffs1 = int.Parse(parameters[5]);
            int Eoffs2 = int.Parse(parameters[6]);
            int Nr = int.Parse(parameters[7]);
            int M = int.Parse(parameters[8]);
            int Nmean = int.Parse(parameters[9]);

            GetLightParametersAnswerReceivedEventArgs eventArgs = new GetLightParametersAnswerReceivedEventArgs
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

            GetLightParametersAnswerReceived?.Invoke(this, eventArgs);
            return eventArgs;
        }

        /// <summary>
        /// The BT answer carries no data, so the parameters are ignored.
        /// </summary>
        private object ParseResetButtonClicked(string[] parameters)
        {
            ResetButtonClicked?.Invoke(this, EventArgs.Empty);
            return true;
        }

        private object ParseGetInclination(string[] parameters)
		{
			if (parameters.Length != 1)
				throw new ArgumentException("Invalid parameters amount");
			// Invariant culture makes the decimal point parse the same on any system locale.
			CultureInfo ci = CultureInfo.InvariantCulture;
			double angle = double.Parse(parameters[0],ci);
			GetInclinationAnswerReceivedEventArgs eventArgs = new GetInclinationAnswerReceivedEventArgs { Angle = angle};
			GetInclinationAnswerReceived?.Invoke(this, eventArgs);
			return eventArgs;
		}

		private object ParseGetMotion(string[] parameters)
        {
            if (parameters.Length != 2)
                throw new ArgumentException("Invalid parameters amount");
            CultureInfo ci = CultureInfo.InvariantCulture;
            // Two fields are required but only the first is used.
            double acceleration = double.Parse(parameters[0],ci);
            GetMotionAnswerReceivedEventArgs eventArgs = new GetMotionAnswerReceivedEventArgs
                { Acceleration = acceleration };
            GetMotionAnswerReceived?.Invoke(this, eventArgs);
            return eventArgs;
        }

        private object ParseGetMotionSensitivity(string[] parameters)
        {
            if (parameters.Length != 2)
                throw new ArgumentException("Invalid parameters amount");
            CultureInfo ci = CultureInfo.InvariantCulture;
            int accelerationThreshold = int.Parse(parameters[0],ci);
            int maxDuration = int.Parse(parameters[1], ci);
            GetMotionSensitivityAnswerReceivedEventArgs eventArgs =
                new GetMotionSensitivityAnswerReceivedEventArgs
                {
                    AccelerationThreshold = accelerationThreshold,
                    MaxDuration = maxDuration
                };
            GetMotionSensitivityAnswerReceived?.Invoke(this, eventArgs);
            return eventArgs;
        }

        /// <summary>
        /// Only the field count is checked, and no event is raised. The result is true.
        /// </summary>
        private object ParseGetMotionSensitivityOffset(string[] parameters)
        {
            if (parameters.Length != 1)
                throw new ArgumentException("Invalid parameters amount");
            return true;
        }

        private object ParseGetAcceleration(string[] parameters)
        {
            // Needs exactly three fields, X, Y and Z, each with a decimal point.
            if (parameters.Length != 3)
                throw new ArgumentException("Invalid parameters amount");
            CultureInfo ci = CultureInfo.InvariantCulture;
            double x = double.Parse(parameters[0],ci);
            double y = double.Parse(parameters[1], ci);
            double z = double.Parse(parameters[2], ci);
            GetAccelerationAnswerReceivedEventArgs eventArgs = new GetAccelerationAnswerReceivedEventArgs
            {
                X = x,
                Y = y,
                Z = z
            };
            GetAccelerationAnswerReceived?.Invoke(this, eventArgs);
            return eventArgs;
        }

		public Task<GetMotionAnswerReceivedEventArgs> GetMotionAsync()
		{
			throw new NotSupportedException();
		}
		public Task<GetDHCPAnswerReceivedEventArgs> GetNetworkModeAsync()
		{
			throw new NotSupportedException();
		}
	}
}
