/*
 * Controls a board over a serial port by sending short text requests framed as "#CODE;arg;arg!"
 * and turning the text fields of each reply into typed results. The constructor builds a table
 * that pairs each command with its request code, the answer code that marks its reply, and a
 * parser for the reply's fields. The public async methods check their arguments, convert user port
 * numbers to the board's indices and call SendCommandAsync. Each parser builds an event-args
 * object, raises the matching event and returns that same object. Ports 1-4 are plain on/off
 * outputs, while ports 5-7 are voltage outputs whose on/off state is derived from their voltage,
 * using a per-port voltage memory that the voltage parser and SetPortActiveAsync share.
 */
using EagleManager.Contracts.Services;
using EagleManager.Data;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.IO.Ports;

namespace EagleManager.Services.Boards
{
    /// <summary>
    /// The generic argument is the command enum that keys the CommandInfos table below. Features
    /// this board lacks either complete at once with fixed defaults or throw NotSupportedException.
    /// </summary>
    public class Eagle3Board : SerialBoard<EagleBoardCommand>, IEagleBoardService
    {
        /// <summary>
        /// Volts added to the supply reading after the millivolt conversion, so a raw reading of
        /// 12150 mV is reported as 11.95 V.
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

        protected override char AnswerBegin => '\r';
        protected override char AnswerEnd => '\r';
        /// <summary>
        /// The base class probes through ScanMethod, and here the probe is the supply-voltage
        /// request: it takes no arguments, and its parser rejects any reply that does not have
        /// exactly one field.
        /// </summary>
        protected override Func<Task<object>> ScanMethod => async () => await GetSupplyVoltageAsync();

        public bool isCalibrationEnabled { get; set; } = false;
        public bool isMotionCalibrationEnabled { get; set; } = false;
        /// <summary>
        /// Holds the last voltage above 1 V seen on each of ports 5-7, keyed by port number.
        /// SetPortActiveAsync reads it to restore a port that is switched back on, and
        /// ParseGetOutputVoltageAnswer updates it. The constructor replaces this initial empty
        /// list.
        /// </summary>
        private readonly EntityList<double> _voltagePortVoltages = new EntityList<double>();
        /// <summary>
        /// Holds the most recent total-current values, at most five, for a moving average in
        /// ParseGetOutputCurrentsAnswer; it keeps its contents across calls for the lifetime of the
        /// instance.
        /// </summary>
        private readonly Queue<double>_totalCurrents=new Queue<double>();

        public Eagle3Board(ILogService logService) : base(250, logService)
        {
            // Set and get variants of port, voltage and USB commands share one parser. A set reply
            // is therefore read exactly like a get reply and raises the same Get...Received event.
            // Commands with a bare acknowledgement map every reply to true.
            CommandInfos = new CommandInfo[]
                            {
                new(EagleBoardCommand.GetSupplyVoltage,             "GS","GS",     ParseGetSupplyVoltageAnswer),
                new(EagleBoardCommand.GetOutputCurrents,            "GC","GC",     ParseGetOutputCurrentsAnswer),
                new(EagleBoardCommand.SetPortActive,                "SP","SPOK",   ParseGetPortActiveAnswer),
                new(EagleBoardCommand.GetPortActive,                "GP","GPOK",   ParseGetPortActiveAnswer),
                new(EagleBoardCommand.ResetCPU,                     "CR","CROK",   (_) => true),
                new(EagleBoardCommand.SetOutputVoltage,             "SV","SVOK",   ParseGetOutputVoltageAnswer),
                new(EagleBoardCommand.GetOutputVoltage,             "GV","GVOK",   ParseGetOutputVoltageAnswer),
                new(EagleBoardCommand.SetUsbActive,                 "SH","SHOK",   ParseGetUsbActiveAnswer),
                new(EagleBoardCommand.GetUsbActive,                 "GH","GHOK",   ParseGetUsbActiveAnswer),
                new(EagleBoardCommand.ResetPsuUsb,                  "RH","RHOK",   (_) => true),
                new(EagleBoardCommand.PlayBeep,                     "PB","PBOK",   (_) => true),
                new(EagleBoardCommand.SetSerialNumber,              "SS74","SS74OK", (_) => true),
                new(EagleBoardCommand.GetSerialNumber,              "GS74","GS74", (p) => new GetSerialNumberAnswerReceivedEventArgs { SerialNumber = p[0] }),
                new(EagleBoardCommand.SetWindowsLicense,            "SL74","SL74OK", (_) => true),
                new(EagleBoardCommand.GetWindowsLicense,            "GL74","GL74", (p) => new GetWindowsLicenseAnswerReceivedEventArgs { WindowsLicense = p[0] }),
                new(EagleBoardCommand.ResetButton,                  string.Empty,"BT",ParseResetButtonClicked), // The command is emitted by board
                            };

            // With these defaults, switching on a voltage port before any reading above 1 V has
            // been seen for it sets that port to 3 V.
            _voltagePortVoltages = new() { [5] = 3, [6] = 3, [7] = 3 };
        }

        /// <summary>
        /// The port uses 8 data bits, no parity and one stop bit.
        /// </summary>
        protected override SerialPort CreateSerialPort(string portName, int baudrate) => new(portName, baudrate, Parity.None, 8, StopBits.One);
        /// <summary>
        /// Firmware, GPS and light-sensor queries send nothing and complete at once with null or
        /// false, so callers must handle a null result.
        /// </summary>
        public Task<GetFirmwareVersionAnswerReceivedEventArgs> GetFirmwareVersionAsync() => Task.FromResult<GetFirmwareVersionAnswerReceivedEventArgs>(null);
        public Task<GetGpsDataAnswerReceivedEventArgs> GetGpsDataAsync() => Task.FromResult<GetGpsDataAnswerReceivedEventArgs>(null);
        public Task<bool> RequestLastLightSensorLightAsync() => Task.FromResult(false);
        public Task<GetLightDataAnswerReceivedEventArgs> GetLastLightSensorLightAsync() => Task.FromResult<GetLightDataAnswerReceivedEventArgs>(null);
        public Task<GetLightDataAnswerReceivedEventArgs> GetLightSensorLightAsync() => Task.FromResult<GetLightDataAnswerReceivedEventArgs>(null);
        public Task<GetSupplyVoltageAnswerReceivedEventArgs> GetSupplyVoltageAsync() => SendCommandAsync<GetSupplyVoltageAnswerReceivedEventArgs>(EagleBoardCommand.GetSupplyVoltage, $"#GS!");
        public Task<GetLightSensorsTemperatureAnswerReceivedEventArgs> GetLightSensorsTemperatureAsync() => Task.FromResult<GetLightSensorsTemperatureAnswerReceivedEventArgs>(null);
        /// <summary>
        /// The reply carries seven per-port readings; ParseGetOutputCurrentsAnswer maps them to
        /// port numbers.
        /// </summary>
        public Task<GetOutputCurrentsAnswerReceivedEventArgs> GetOutputCurrentsAsync() => SendCommandAsync<GetOutputCurrentsAnswerReceivedEventArgs>(EagleBoardCommand.GetOutputCurrents, $"#GC!");
        public Task<bool> SetOutputCurrentLimitAsync(int index, double currentLimit) => Task.FromResult(false);
        public async Task<GetPortActiveAnswerReceivedEventArgs> SetPortActiveAsync(int index, bool value)
        {
            if (index is < 1 or > 7) throw new ArgumentOutOfRangeException(nameof(index), "Value must be in range 1-7");

            // Ports 1-4 map to board indices in reverse (port 1 becomes 3, port 4 becomes 0), and
            // the flag is sent as 0 or 1. For example, switching port 2 on sends "#SP;2;1!".
            if (index is >= 1 and <= 4)
                return await SendCommandAsync<GetPortActiveAnswerReceivedEventArgs>(EagleBoardCommand.SetPortActive, $"#SP;{4 - index};{Convert.ToInt32(value)}!", true);

            // Ports 5-7 have no on/off command. Switching on sets the remembered voltage, which is
            // 3 V unless a reading above 1 V was seen, and switching off sets 0 V. The result
            // reports active when the voltage in the reply is above 1 V.
            GetOutputVoltageAnswerReceivedEventArgs e = await SetOutputVoltageAsync(index, value ? _voltagePortVoltages[index] : 0);
            return new GetPortActiveAnswerReceivedEventArgs
            {
                Port = e.Port,
                IsActive = e.Voltage > 1,
            };
        }
        public async Task<GetPortActiveAnswerReceivedEventArgs> GetPortActiveAsync(int index)
        {
            if (index < 1 || index > 7) throw new ArgumentOutOfRangeException(nameof(index), "Value must be in range 1-7");

            // Uses the same reversed index as SetPortActiveAsync, so port 4 sends "#GP;0!".
            if (index is >= 1 and <= 4)
                return await SendCommandAsync<GetPortActiveAnswerReceivedEventArgs>(EagleBoardCommand.GetPortActive, $"#GP;{4 - index}!");

            // For ports 5-7 the state is read from the voltage, with more than 1 V counting as on.
            // A port at 0.5 V therefore reads as inactive, consistent with SetPortActiveAsync.
            GetOutputVoltageAnswerReceivedEventArgs e = await GetOutputVoltageAsync(index);
            return new GetPortActiveAnswerReceivedEventArgs
            {
                Port = e.Port,
                IsActive = e.Voltage > 1,
            };
        }
        public Task<GetOutputVoltageAnswerReceivedEventArgs> SetOutputVoltageAsync(int index, double voltage)
        {
            // The board index is 7 - index, so port 5 becomes 2 and port 7 becomes 0.
            if (index < 5 || index > 7) throw new ArgumentOutOfRangeException(nameof(index), "Value must be in range 5-7");
            if (voltage < 0 || voltage > 12) throw new ArgumentOutOfRangeException(nameof(voltage), "Value must be in range 0-12");

            // The voltage is sent as whole millivolts with any fraction truncated, so 5 V on port
            // 5 sends "#SV;2;5000!". The reply passes through ParseGetOutputVoltageAnswer, which
            // also updates the remembered voltage when the value is above 1 V.
            return SendCommandAsync<GetOutputVoltageAnswerReceivedEventArgs>(EagleBoardCommand.SetOutputVoltage, $"#SV;{7 - index};{(int)(voltage * 1000)}!", true);
        }
        public async Task<GetOutputVoltageAnswerReceivedEventArgs> GetOutputVoltageAsync(int index)
        {
            if (index < 1 || index > 7) throw new ArgumentOutOfRangeException(nameof(index), "Value must be in range 1-7");

            if (index is >= 5 and <= 7)
                return await SendCommandAsync<GetOutputVoltageAnswerReceivedEventArgs>(EagleBoardCommand.GetOutputVoltage, $"#GV;{7 - index}!");

            // Ports 1-4 have no voltage reading of their own. They report the supply voltage after
            // the SupplyDelta offset, which costs an extra GS request and raises
            // GetSupplyVoltageAnswerReceived.
            GetSupplyVoltageAnswerReceivedEventArgs e = await GetSupplyVoltageAsync();
            return new GetOutputVoltageAnswerReceivedEventArgs
            {
                Port = index,
                Voltage = e.SupplyVoltage,
            };
        }
        /// <summary>
        /// Silent mode, dark mode and the status LED are never sent to the board. Each of these
        /// methods ignores its argument and returns inactive or Off.
        /// </summary>
        public Task<GetSilentModeActiveAnswerReceivedEventArgs> SetSilentModeActiveAsync(bool value) => Task.FromResult(new GetSilentModeActiveAnswerReceivedEventArgs { IsActive = false });
        public Task<GetSilentModeActiveAnswerReceivedEventArgs> GetSilentModeActiveAsync() => Task.FromResult(new GetSilentModeActiveAnswerReceivedEventArgs { IsActive = false });
        public Task<GetDarkModeActiveAnswerReceivedEventArgs> SetDarkModeActiveAsync(bool value) => Task.FromResult(new GetDarkModeActiveAnswerReceivedEventArgs { IsActive = false });
        public Task<GetDarkModeActiveAnswerReceivedEventArgs> GetDarkModeActiveAsync() => Task.FromResult(new GetDarkModeActiveAnswerReceivedEventArgs { IsActive = false });
        public Task<GetStatusLedColorAnswerReceivedEventArgs> SetStatusLedColorAsync(EagleBoardStatusLedColor statusLedColor) => Task.FromResult(new GetStatusLedColorAnswerReceivedEventArgs { StatusLedColor = EagleBoardStatusLedColor.Off });
        public Task<GetStatusLedColorAnswerReceivedEventArgs> GetStatusLedColorAsync() => Task.FromResult(new GetStatusLedColorAnswerReceivedEventArgs { StatusLedColor = EagleBoardStatusLedColor.Off });
        public Task<GetUsbActiveAnswerReceivedEventArgs> SetUsbActiveAsync(int index, bool value)
        {
            if (index < 1 || index > 4) throw new ArgumentOutOfRangeException(nameof(index), "Value must be in range 1-4");

            // USB ports are numbered 1-4 and map to zero-based indices without reversal, so USB 1
            // sends "#SH;0;1!" when switching on. ParseGetUsbActiveAnswer adds the 1 back.
            return SendCommandAsync<GetUsbActiveAnswerReceivedEventArgs>(EagleBoardCommand.SetUsbActive, $"#SH;{index - 1};{Convert.ToInt32(value)}!", true);
        }
        public Task<GetUsbActiveAnswerReceivedEventArgs> GetUsbActiveAsync(int index)
        {
            if (index < 1 || index > 4) throw new ArgumentOutOfRangeException(nameof(index), "Value must be in range 1-4");

            return SendCommandAsync<GetUsbActiveAnswerReceivedEventArgs>(EagleBoardCommand.GetUsbActive, $"#GH;{index - 1}!");
        }
        public Task<bool> ResetPsuUsbAsync() => SendCommandAsync<bool>(EagleBoardCommand.ResetPsuUsb, $"#RH!");
        public Task<bool> ResetCPUAsync() => SendCommandAsync<bool>(EagleBoardCommand.ResetCPU, $"#CR!");
        public async Task<bool> ResetUSBHUBAsync()
        {
            // The PSU/USB reset goes first and the CPU reset is issued only if the first step
            // reported true. If the first step fails, the method returns false without resetting
            // the CPU. The 100 ms pause runs in both cases.
            bool retval = await ResetPsuUsbAsync();

            await Task.Delay(100);

            if (retval == true)
                retval = await ResetCPUAsync();

            return retval;
        }
        public Task<bool> PlayBeepAsync(int duration)
        {
            // The duration is sent unchanged and zero is allowed; only negative values are
            // rejected.
            if (duration < 0) throw new ArgumentOutOfRangeException(nameof(duration), "Value must be at least 0");

            return SendCommandAsync<bool>(EagleBoardCommand.PlayBeep, $"#PB;{duration}!");
        }
        public Task<bool> SetSerialNumberAsync(string serialNumber)
        {
            // The limit counts .NET characters, and the text is inserted into the request verbatim
            // between ";" and "!".
            if (serialNumber.Length > 32) throw new ArgumentOutOfRangeException(nameof(serialNumber), "Max 32 characters length");

            return SendCommandAsync<bool>(EagleBoardCommand.SetSerialNumber, $"#SS74;{serialNumber}!", true);
        }
        /// <summary>
        /// The reply's first field is taken as the serial number as-is.
        /// </summary>
        public Task<GetSerialNumberAnswerReceivedEventArgs> GetSerialNumberAsync() => SendCommandAsync<GetSerialNumberAnswerReceivedEventArgs>(EagleBoardCommand.GetSerialNumber, $"#GS74!");
        public Task<bool> SetWindowsLicenseAsync(string windowsLicense)
        {
            // The same 32-character limit and verbatim framing apply as for the serial number.
            if (windowsLicense.Length > 32) throw new ArgumentOutOfRangeException(nameof(windowsLicense), "Max 32 characters length");

            return SendCommandAsync<bool>(EagleBoardCommand.SetWindowsLicense, $"#SL74;{windowsLicense}!", true);
        }
        public Task<GetWindowsLicenseAnswerReceivedEventArgs> GetWindowsLicenseAsync() => SendCommandAsync<GetWindowsLicenseAnswerReceivedEventArgs>(EagleBoardCommand.GetWindowsLicense, $"#GL74!");
        /// <summary>
        /// Accepts all light parameters without sending them and always returns false.
        /// </summary>
        public Task<bool> SetLightParametersAsync(int UnixTS, int Ndark1, int Ndark2, int Tdark1, int Tdark2, int Eoffs1, int Eoffs2, int Nr = 1, int M = 1522, int Nmean = 10) => Task.FromResult(false);
        public Task<GetLightParametersAnswerReceivedEventArgs> GetLightParametersAsync() => Task.FromResult<GetLightParametersAnswerReceivedEventArgs>(null);
        /// <summary>
        /// Like every method down to GetOutputPortConfigurationAsync, this is not async and throws
        /// NotSupportedException when called, not when a returned task is awaited.
        /// </summary>
        public void StartFirmwareUpdate() => throw new NotSupportedException();

        public Task<GetInclinationAnswerReceivedEventArgs> GetInclinationAsync() => throw new NotSupportedException();
        public Task<GetCompassAnswerReceivedEventArgs> GetCompassAsync() => throw new NotSupportedException();
        public Task<GetMotionSensitivityAnswerReceivedEventArgs> SetMotionSensitivityAsync(int accelerationThreshold, int maxDuration) => throw new NotSupportedException();
        public Task<GetMotionSensitivityAnswerReceivedEventArgs> GetMotionSensitivityAsync() => throw new NotSupportedException();
        public Task<GetMotionAnswerReceivedEventArgs> GetMotionAsync() => throw new NotSupportedException();
        public Task<bool> SetMotionSensitivityOffsetAsync(int accelerationThresholdOffset) => throw new NotSupportedException();
        public Task<GetAccelerationAnswerReceivedEventArgs> GetAccelerationAsync() => throw new NotSupportedException();

        public Task<GetDHCPAnswerReceivedEventArgs> SetNetworkModeAsync(bool bDHCP, bool Save) => throw new NotSupportedException();
        public Task<GetDHCPAnswerReceivedEventArgs> GetNetworkModeAsync() => throw new NotSupportedException();
        public Task<bool> SetEthernetEnableAsync(bool bEnabled, bool bSave) => throw new NotSupportedException();
        public Task<GetEthernetEnabledAnswerReceivedEventArgs> GetEthernetEnableAsync() => throw new NotSupportedException();
        public Task<GetNetworkAnswerReceivedEventArgs> SetStaticNetworkSettingsAsync(NetworkAddresses addrtype, string address, bool bSave) => throw new NotSupportedException();
        public Task<GetNetworkAnswerReceivedEventArgs> GetStaticNetworkSettingsAsync(NetworkAddresses addrtype) => throw new NotSupportedException();
        public Task<GetNucStatusAnswerReceivedEventArgs> GetNucStatusAsync() => throw new NotSupportedException();
        public Task<bool> SetNucPowerButtonAsync(int time_ms) => throw new NotSupportedException();

        public Task<bool> SetSaveStorageAsync(bool factoryCalibrationsave, bool Reboot) => throw new NotSupportedException();
        public Task<bool> StartGBiasCalcAsync() => throw new NotSupportedException();
        public Task<bool> SaveGBiasValuesAsync() => throw new NotSupportedException();
        public Task<bool> StartCompassCalibrationAsync() => throw new NotSupportedException();
        public Task<bool> StopCompassCalibrationAsync() => throw new NotSupportedException();
        public Task<bool> SaveCompassCalibrationAsync() => throw new NotSupportedException();
        public Task<int> GetCompassCalibrationQualityAsync() => throw new NotSupportedException();
        public Task<GetInclinometerCalibrationDataAnswerReceivedEventArgs> GetInclinometerCalibrationCoefficientsAsync() => throw new NotSupportedException();
        public Task<bool> SetInclinometerCalibrationCoefficientsAsync(double[] coeffs) => throw new NotSupportedException();
        public Task<GetAccelerationAnswerReceivedEventArgs> GetInclinometerRawMeasureAsync(int measures) => throw new NotSupportedException();
        public Task<bool> GetInclinometerCalibrationEnabledAsync() => throw new NotSupportedException();
        public Task<bool> SetInclinometerCalibrationEnabledAsync(bool Enabled) => throw new NotSupportedException();

        public Task<bool> SetIOPortAsync(EagleIOPorts port, bool val) => throw new NotSupportedException();
        public Task<GetIOPortAnswerReceivedEventArgs> GetIOPortAsync(EagleIOPorts port) => throw new NotSupportedException();
        public Task<GetIOAllPortsAnswerReceivedEventArgs> GetIOAllPortsAsync() => throw new NotSupportedException();
        public Task<bool> SetInputPortConfigurationAsync(EagleInputPortAction inAction, int setOnEvent, int resetOnEvent, bool isNC) => throw new NotSupportedException();
        public Task<GetInputPortConfigurationAnswerReceivedEventArgs> GetInputPortConfigurationAsync() => throw new NotSupportedException();
        public Task<bool> SetOutputPortConfigurationAsync(EagleOutputPortMode mode, int pulseDuration, int pulseRepetitions, bool isNC) => throw new NotSupportedException();
        public Task<GetOutputPortConfigurationAnswerReceivedEventArgs> GetOutputPortConfigurationAsync() => throw new NotSupportedException();

        private object ParseGetSupplyVoltageAnswer(string[] parameters)
        {
            // Expects one integer field in millivolts; int.Parse throws FormatException on
            // non-numeric text. For example, "12150" gives 12.15 - 0.2 = 11.95 V, while "150"
            // gives -0.05, which is clamped to 0.
            if (parameters.Length != 1) throw new ArgumentException("Invalid parameters amount");

            int mv = int.Parse(parameters[0]);
            GetSupplyVoltageAnswerReceivedEventArgs e = new()
            {
                SupplyVoltage = Math.Max(0, Math.Round(mv * 0.001 + SupplyDelta, 3)),
            };
            // The event fires before the result is returned, so subscribers see every supply
            // reading, including scan probes and port 1-4 voltage queries.
            GetSupplyVoltageAnswerReceived?.Invoke(this, e);
            return e;
        }
        private object ParseGetOutputCurrentsAnswer(string[] parameters)
        {
            // Expects exactly seven fields, one current per output port, in milliamps.
            if (parameters.Length != 7) throw new ArgumentException("Invalid parameters amount");

            // Field i maps to port 4 - i for i from 0 to 3 and to port 11 - i for i from 4 to 6,
            // so the fields arrive in the order of ports 4, 3, 2, 1, 7, 6, 5. Negative readings
            // are clamped to 0 before the conversion to amps; for example, "1000" at field 4 gives
            // port 7 a current of 1.0 A.
            EntityList<double> currents = new(parameters.Select((p, i) => KeyValuePair.Create(i < 4 ? 4 - i : 11 - i, Math.Round(Math.Max(0, int.Parse(p)) * 0.001, 3))));

            // The total starts from a fixed 0.5 A added to the port currents, so port currents
            // summing to 1.3 A give a total of 1.8 A.
            double totalCurrent=0.5;
            totalCurrent += currents.Sum();
            // Only the last five totals are kept, and the reported total is their mean rounded to
            // three decimals. The first reading is reported as-is; a second total of 2.3 after 1.8
            // is reported as 2.05.
            _totalCurrents.Enqueue(totalCurrent);
            while (_totalCurrents.Count > 5)
                _totalCurrents.Dequeue();


            GetOutputCurrentsAnswerReceivedEventArgs e = new()
            {
                TotalCurrent = Math.Round(_totalCurrents.Average(),3),
                PortsCurrents = currents,
            };
            GetOutputCurrentsAnswerReceived?.Invoke(this, e);
            return e;
        }
        private object ParseGetPortActiveAnswer(string[] parameters)
        {
            if (parameters.Length != 2) throw new ArgumentException("Invalid parameters amount");

            // Subtracting from 4 undoes the reversed index used by SetPortActiveAsync and
            // GetPortActiveAsync, so board index 3 becomes port 1. Any nonzero state field counts
            // as active.
            int port = 4 - int.Parse(parameters[0]);
            int active = int.Parse(parameters[1]);
            GetPortActiveAnswerReceivedEventArgs e = new()
            {
                Port = port,
                IsActive = Convert.ToBoolean(active),
            };
            GetPortActiveAnswerReceived?.Invoke(this, e);
            return e;
        }
        private object ParseGetOutputVoltageAnswer(string[] parameters)
        {
            // Accepts two or three fields, but only the index and the millivolt value are read; a
            // third field is ignored.
            if (parameters.Length != 2 && parameters.Length != 3) throw new ArgumentException("Invalid parameters amount");

            // Subtracting from 7 undoes the index mapping of the voltage requests, so board index
            // 2 becomes port 5.
            int port = 7 - int.Parse(parameters[0]);
            double voltage = Math.Round(int.Parse(parameters[1]) * 0.001, 3);

            // Only readings above 1 V are remembered. Switching a port off therefore leaves its
            // last real voltage in place for the next time it is switched on.
            if (voltage > 1)
                _voltagePortVoltages[port] = voltage;

            GetOutputVoltageAnswerReceivedEventArgs e = new()
            {
                Port = port,
                Voltage = voltage,
            };
            GetOutputVoltageAnswerReceived?.Invoke(this, e);
            return e;
        }
        private object ParseGetUsbActiveAnswer(string[] parameters)
        {
            if (parameters.Length != 2) throw new ArgumentException("Invalid parameters amount");

            // Adding 1 undoes the zero-based index sent by SetUsbActiveAsync and
            // GetUsbActiveAsync.
            int port = int.Parse(parameters[0]) + 1;
            int active = int.Parse(parameters[1]);

            GetUsbActiveAnswerReceivedEventArgs e = new()
            {
                Usb = port,
                IsActive = Convert.ToBoolean(active),
            };
            GetUsbActiveAnswerReceived?.Invoke(this, e);
            return e;
        }
        private object ParseResetButtonClicked(string[] parameters)
        {
            // Handles "BT" messages that the board sends on its own; any fields are ignored and
            // the result is always true.
            ResetButtonClicked?.Invoke(this, EventArgs.Empty);
            return true;
        }
    }
}
