/*
 * Drives a board over a serial port using short text commands. Each public method checks its
 * arguments, builds a frame such as #SP;3;1! and passes it with a command value to the inherited
 * SendCommandAsync. The constructor fills CommandInfos, which pairs each command with two tag
 * strings and, for most, a parse method. Several set/get pairs share one parser, so one event
 * fires for both kinds of call. Each parser checks the field count, converts the text fields
 * (often thousandths or hundredths into doubles), raises its event and returns the result object.
 * The parsers keep state only in a five-sample window of total-current readings.
 */
using EagleManager.Contracts.Services;
using EagleManager.Data;
using EagleManager.Helpers;
using System.Globalization;
using System.IO.Ports;

namespace EagleManager.Services.Boards
{
    /// <summary>
    /// Binds the generic serial base to EagleBoardCommand and implements IEagleBoardService. The
    /// events below that this class raises are invoked synchronously inside the matching parse
    /// method, before that method returns its result.
    /// </summary>
    public class EagleBoard : SerialBoard<EagleBoardCommand>, IEagleBoardService
    {
        /// <summary>
        /// Offset added to raw voltages read back from the board. The GS parser applies it to the
        /// supply, and the GV parser applies it only to ports 1–4. A raw 12.345 is reported as
        /// 12.145.
        /// </summary>
        private const double SupplyDelta = -0.2;
        /// <summary>
        /// Last five total-current samples, already scaled by 0.001. The GC parser appends one per
        /// answer, drops the oldest past five and reports the mean, so the reported total is a
        /// moving average that lasts for the object's lifetime.
        /// </summary>
        private readonly Queue<double> _totalCurrents = new Queue<double>();

        public event EventHandler<GetFirmwareVersionAnswerReceivedEventArgs>? GetFirmwareVersionAnswerReceived;
        public event EventHandler<GetGpsDataAnswerReceivedEventArgs>? GetGpsDataAnswerReceived;
        public event EventHandler<bool>? MotionCalibrationDoneAnswerReceived;
        public event EventHandler<int>? CompassCalibrationQualityAnswerReceived;
        public event EventHandler<GetInclinometerCalibrationDataAnswerReceivedEventArgs>? InclinometerCalibrationAnswerReceived;
        public event EventHandler<bool>? InclinometerCalibrationEnabledAnswerReceived;
        public event EventHandler<GetLastLightSensorLightAnswerReceivedEventArgs>? GetLastLightSensorLightAnswerReceived;
        public event EventHandler<GetLightDataAnswerReceivedEventArgs>? GetLightSensorLightAnswerReceived;
        public event EventHandler<GetSupplyVoltageAnswerReceivedEventArgs>? GetSupplyVoltageAnswerReceived;
        public event EventHandler<GetLightSensorsTemperatureAnswerReceivedEventArgs>? GetLightSensorsTemperatureAnswerReceived;
        public event EventHandler<GetOutputCurrentsAnswerReceivedEventArgs>? GetOutputCurrentsAnswerReceived;
        public event EventHandler<GetOutputOverCurrentsAnswerReceivedEventArgs>? GetOutputOverCurrentsAnswerReceived;
        public event EventHandler<GetPortActiveAnswerReceivedEventArgs>? GetPortActiveAnswerReceived;
        public event EventHandler<GetOutputVoltageAnswerReceivedEventArgs>? GetOutputVoltageAnswerReceived;
        public event EventHandler<GetSilentModeActiveAnswerReceivedEventArgs>? GetSilentModeActiveAnswerReceived;
        public event EventHandler<GetDarkModeActiveAnswerReceivedEventArgs>? GetDarkModeActiveAnswerReceived;
        public event EventHandler<GetStatusLedColorAnswerReceivedEventArgs>? GetStatusLedColorAnswerReceived;
        public event EventHandler<GetUsbActiveAnswerReceivedEventArgs>? GetUsbActiveAnswerReceived;
        public event EventHandler<GetSerialNumberAnswerReceivedEventArgs>? GetSerialNumberAnswerReceived;
        public event EventHandler<GetWindowsLicenseAnswerReceivedEventArgs>? GetWindowsLicenseAnswerReceived;
        public event EventHandler<GetLightParametersAnswerReceivedEventArgs>? GetLightParametersAnswerReceived;
        public event EventHandler? ResetButtonClicked;
        public event EventHandler<GetInclinationAnswerReceivedEventArgs>? GetInclinationAnswerReceived;
        public event EventHandler<GetCompassAnswerReceivedEventArgs>? GetCompassAnswerReceived;
        public event EventHandler<GetMotionAnswerReceivedEventArgs>? GetMotionAnswerReceived;
        public event EventHandler<GetMotionSensitivityAnswerReceivedEventArgs>? GetMotionSensitivityAnswerReceived;
        public event EventHandler<GetAccelerationAnswerReceivedEventArgs>? GetAccelerationAnswerReceived;
        public event EventHandler<GetDHCPAnswerReceivedEventArgs>? GetDHCPAnswerReceived;
        public event EventHandler<GetNetworkAnswerReceivedEventArgs>? GetNetworkAddressAnswerReceived;
        public event EventHandler<GetNucStatusAnswerReceivedEventArgs>? GetNucStatusAnswerReceived;
        public event EventHandler<GetIOPortAnswerReceivedEventArgs>? GetIOPortAnswerReceived;
        public event EventHandler<GetIOAllPortsAnswerReceivedEventArgs>? GetIOAllPortsAnswerReceived;
        public event EventHandler<GetInputPortConfigurationAnswerReceivedEventArgs>? GetInputPortConfigurationAnswerReceived;
        public event EventHandler<GetOutputPortConfigurationAnswerReceivedEventArgs>? GetOutputPortConfigurationAnswerReceived;

        /// <summary>
        /// Both answer delimiters given to the serial base are the carriage return character.
        /// </summary>
        protected override char AnswerBegin => '\r';
        protected override char AnswerEnd => '\r';
        /// <summary>
        /// Scan delegate for the base class: a single GR firmware query whose result is discarded.
        /// </summary>
        protected override Func<Task>? ScanMethod => async () => { await GetFirmwareVersionAsync(); };
        public bool isCalibrationEnabled { get; set; }
        public bool isMotionCalibrationEnabled { get; set; }

        /// <summary>
        /// The first base argument, 250, is passed through unchanged. The table must hold an entry
        /// for every command a public method sends, and it also holds the FC and BT entries, which
        /// have an empty request string and which no method here sends.
        /// </summary>
        public EagleBoard(ILogService logService) : base(250, logService)
        {
            // SP/GP, SV/GV, SM/GM, SD/GD, SU/GU and SH/GH each share one parser, so the matching
            // Get...AnswerReceived event fires for answers to the setter as well as the getter.
            // SetOutputVoltage appears twice: one entry handles the SVOK reply and the other sends
            // SVKO to a parser that throws.
            CommandInfos = new CommandInfo[]
            {
                new (EagleBoardCommand.GetFirmwareVersion, "GR", "GR", ParseGetFirmwareVersionAnswer),
                new (EagleBoardCommand.GetGpsData, "GPS", "GPS", ParseGetGpsDataAnswer),
                new (EagleBoardCommand.RequestLastLightSensorLight, "SA", "SAOK", _ => true),
                new (EagleBoardCommand.GetLastLightSensorLight, "SA", "SA", ParseGetLastLightSensorLightAnswer),
                new (EagleBoardCommand.GetSupplyVoltage, "GS", "GS", ParseGetSupplyVoltageAnswer),
                new (EagleBoardCommand.GetLightSensorsLight, "GL", "GL", ParseGetLightSensorsLightAnswer),
                new (EagleBoardCommand.GetLightSensorsTemperature, "GW", "GW", ParseGetLightSensorsTemperatureAnswer),
                new (EagleBoardCommand.GetOutputCurrentLimits, "GCL", "GCL"),
                new (EagleBoardCommand.GetOutputCurrents, "GC", "GC", ParseGetOutputCurrentsAnswer),
                new (EagleBoardCommand.GetOutputOverCurrents, string.Empty, "FC", ParseGetOutputOverCurrentsAnswer),
                new (EagleBoardCommand.SetOutputCurrentLimit, "SCL", "SCLOK", _ => true),
                new (EagleBoardCommand.SetPortActive, "SP", "SPOK", ParseGetPortActiveAnswer),
                new (EagleBoardCommand.GetPortActive, "GP", "GPOK", ParseGetPortActiveAnswer),
                new (EagleBoardCommand.ResetCPU, "CR", "CROK", _ => true),
                new (EagleBoardCommand.SetOutputVoltage, "SV", "SVOK", ParseGetOutputVoltageAnswer),
                new (EagleBoardCommand.SetOutputVoltage, "SV", "SVKO", ParseSetOutputVoltageErrorAnswer),
                new (EagleBoardCommand.GetOutputVoltage, "GV", "GVOK", ParseGetOutputVoltageAnswer),
                new (EagleBoardCommand.SetSilentModeActive, "SM", "SMOK", ParseGetSilentModeActiveAnswer),
                new (EagleBoardCommand.GetSilentModeActive, "GM", "GM", ParseGetSilentModeActiveAnswer),
                new (EagleBoardCommand.SetDarkModeActive, "SD", "SDOK", ParseGetDarkModeActiveAnswer),
                new (EagleBoardCommand.GetDarkModeActive, "GD", "GD", ParseGetDarkModeActiveAnswer),
                new (EagleBoardCommand.SetStatusLedColor, "SU", "SUOK", ParseGetStatusLedColorAnswer),
                new (EagleBoardCommand.GetStatusLedColor, "GU", "GUOK", ParseGetStatusLedColorAnswer),
                new (EagleBoardCommand.SetUsbActive, "SH", "SHOK", ParseGetUsbActiveAnswer),
                new (EagleBoardCommand.GetUsbActive, "GH", "GHOK", ParseGetUsbActiveAnswer),
                new (EagleBoardCommand.ResetPsuUsb, "RH", "RHOK", _ => true),
                new (EagleBoardCommand.PlayBeep, "PB", "PBOK", _ => true),
                new (EagleBoardCommand.SetSerialNumber, "SS74", "SS74OK", _ => true),
                new (EagleBoardCommand.GetSerialNumber, "GS74", "GS74", ParseGetSerialNumberAnswer),
                new (EagleBoardCommand.SetWindowsLicense, "SL74", "SL74OK", _ => true),
                new (EagleBoardCommand.GetWindowsLicense, "GL74", "GL74", ParseGetWindowsLicenseAnswer),
                new (EagleBoardCommand.SetLightParameters, "SF", "SFOK", _ => true),
                new (EagleBoardCommand.GetLightParameters, "GF", "GF", ParseGetLightParametersAnswer),
                new (EagleBoardCommand.ResetButton, string.Empty, "BT", ParseResetButtonClicked),
            };
        }

        /// <summary>
        /// Opens the port with 8 data bits, no parity and one stop bit (8N1); the port name and
        /// baud rate come from the caller.
        /// </summary>
        protected override SerialPort CreateSerialPort(string portName, int baudrate)
        {
            return new SerialPort(portName, baudrate, Parity.None, 8, StopBits.One);
        }

        #region GR command

        /// <summary>
        /// Frames follow the pattern #TAG!, or #TAG;arg;arg! when there are arguments; a request
        /// for the firmware version takes none.
        /// </summary>
        public Task<GetFirmwareVersionAnswerReceivedEventArgs?> GetFirmwareVersionAsync()
        {
            return SendCommandAsync<GetFirmwareVersionAnswerReceivedEventArgs?>(EagleBoardCommand.GetFirmwareVersion, $"#GR!");
        }

        /// <summary>
        /// Expects exactly one field, the version text, which is used verbatim; any other count
        /// throws ArgumentException.
        /// </summary>
        private object? ParseGetFirmwareVersionAnswer(string[] parameters)
        {
            if (parameters.Length != 1)
            {
                throw new ArgumentException("Invalid parameters amount");
            }

            var firmwareVersion = parameters[0];
            var result = new GetFirmwareVersionAnswerReceivedEventArgs
            {
                FirmwareVersion = firmwareVersion
            };
            // The event is raised before the return, so a handler that throws stops the result
            // from being returned.
            GetFirmwareVersionAnswerReceived?.Invoke(this, result);
            return result;
        }

        #endregion

        #region GPS command

        /// <summary>
        /// Sends #GPS!; the answer must carry twelve numeric fields.
        /// </summary>
        public Task<GetGpsDataAnswerReceivedEventArgs?> GetGpsDataAsync()
        {
            return SendCommandAsync<GetGpsDataAnswerReceivedEventArgs?>(EagleBoardCommand.GetGpsData, $"#GPS!");
        }

        /// <summary>
        /// Field order is mode, satellites, hdop, year, month, day, hour, minute, second, latitude,
        /// longitude, altitude. A non-numeric field makes int.Parse throw FormatException, and an
        /// impossible date such as month 0 makes the DateTime constructor throw
        /// ArgumentOutOfRangeException, so the event is raised only for fully valid answers.
        /// </summary>
        private object? ParseGetGpsDataAnswer(string[] parameters)
        {
            if (parameters.Length != 12)
            {
                throw new ArgumentException("Invalid parameters amount");
            }

            int mode = int.Parse(parameters[0]); // unused
            int satCount = int.Parse(parameters[1]);
            int hdop = int.Parse(parameters[2]); // unused
            int year = int.Parse(parameters[3]);
            int month = int.Parse(parameters[4]);
            int day = int.Parse(parameters[5]);
            int hour = int.Parse(parameters[6]);
            int min = int.Parse(parameters[7]);
            int sec = int.Parse(parameters[8]);
            int lat = int.Parse(parameters[9]);
            int lon = int.Parse(parameters[10]);
            int alt = int.Parse(parameters[11]);
            // Coordinates arrive as integers in units of 1e-7: 452345678 becomes 45.2345678 and
            // -73456789 becomes -7.3456789. Rounding to seven places trims floating-point noise
            // from the multiplication.
            double latitude = Math.Round(lat * 0.0000001, 7);
            double longitude = Math.Round(lon * 0.0000001, 7);
            DateTime dateTime = new DateTime(year, month, day, hour, min, sec, DateTimeKind.Utc); // Already UTC

            // Altitude is passed through in the board's raw integer unit, without scaling.
            var result = new GetGpsDataAnswerReceivedEventArgs
            {
                Satellites = satCount,
                DateTime = dateTime,
                Latitude = latitude,
                Longitude = longitude,
                Altitude = alt
            };
            GetGpsDataAnswerReceived?.Invoke(this, result);
            return result;
        }

        #endregion

        #region SA command

        /// <summary>
        /// Sends #SA;1!. The table maps an SAOK reply to true through a constant parser that
        /// ignores its fields.
        /// </summary>
        public Task<bool> RequestLastLightSensorLightAsync()
        {
            return SendCommandAsync<bool>(EagleBoardCommand.RequestLastLightSensorLight, $"#SA;1!");
        }

        public Task<GetLightDataAnswerReceivedEventArgs?> GetLastLightSensorLightAsync()
        {
            return Task.FromResult<GetLightDataAnswerReceivedEventArgs?>(null);
        }

        public Task<GetLightDataAnswerReceivedEventArgs?> GetLightSensorLightAsync()
        {
            return Task.FromResult<GetLightDataAnswerReceivedEventArgs?>(null);
        }

        /// <summary>
        /// Expects two integers, a sensor number and a light value, both passed through unscaled.
        /// The table registers this parser under the SA tag for GetLastLightSensorLight.
        /// </summary>
        private object? ParseGetLastLightSensorLightAnswer(string[] parameters)
        {
            if (parameters.Length != 2)
            {
                throw new ArgumentException("Invalid parameters amount");
            }

            int sensor = int.Parse(parameters[0]);
            int light = int.Parse(parameters[1]);

            var result = new GetLastLightSensorLightAnswerReceivedEventArgs
            {
                Sensor = sensor,
                Light = light
            };
            GetLastLightSensorLightAnswerReceived?.Invoke(this, result);
            return result;
        }

        #endregion

        #region GS command

        /// <summary>
        /// Sends #GS!; the parser below turns the raw integer into the reported supply voltage.
        /// </summary>
        public Task<GetSupplyVoltageAnswerReceivedEventArgs?> GetSupplyVoltageAsync()
        {
            return SendCommandAsync<GetSupplyVoltageAnswerReceivedEventArgs?>(EagleBoardCommand.GetSupplyVoltage, $"#GS!");
        }

        /// <summary>
        /// Takes one integer in thousandths, scales it, adds SupplyDelta, rounds to three places
        /// and floors at zero. For example, 12345 gives 12.345 - 0.2 = 12.145, and 150 gives -0.05,
        /// which is reported as 0.
        /// </summary>
        private object? ParseGetSupplyVoltageAnswer(string[] parameters)
        {
            if (parameters.Length != 1)
            {
                throw new ArgumentException("Invalid parameters amount");
            }

            int supply = int.Parse(parameters[0]);
            var result = new GetSupplyVoltageAnswerReceivedEventArgs
            {
                SupplyVoltage = Math.Max(0, Math.Round(supply * 0.001 + SupplyDelta, 3))
            };
            GetSupplyVoltageAnswerReceived?.Invoke(this, result);
            return result;
        }

        #endregion

        #region GL command

        private object? ParseGetLightSensorsLightAnswer(string[] parameters)
        {
            if (parameters.Length != 2)
            {
                throw new ArgumentException("Invalid parameters amount");
            }

            int Nobj = int.Parse(parameters[0]);
            int Nbkg = int.Parse(parameters[1]);

            return null;
        }

        #endregion

        #region GW command

        /// <summary>
        /// Sends #GW!; the board answers with two temperatures.
        /// </summary>
        public Task<GetLightSensorsTemperatureAnswerReceivedEventArgs?> GetLightSensorsTemperatureAsync()
        {
            return SendCommandAsync<GetLightSensorsTemperatureAnswerReceivedEventArgs?>(EagleBoardCommand.GetLightSensorsTemperature, $"#GW!");
        }

        /// <summary>
        /// Both fields are hundredths, so 2534 becomes 25.34 and -150 becomes -1.5. Temperature1
        /// takes the first field and Temperature2 the second.
        /// </summary>
        private object? ParseGetLightSensorsTemperatureAnswer(string[] parameters)
        {
            if (parameters.Length != 2)
            {
                throw new ArgumentException("Invalid parameters amount");
            }

            int tempPyr = int.Parse(parameters[0]);
            int tempTsd = int.Parse(parameters[1]);

            var result = new GetLightSensorsTemperatureAnswerReceivedEventArgs
            {
                Temperature1 = Math.Round(tempPyr * 0.01, 2),
                Temperature2 = Math.Round(tempTsd * 0.01, 2)
            };
            GetLightSensorsTemperatureAnswerReceived?.Invoke(this, result);
            return result;
        }

        #endregion

        #region GC command

        /// <summary>
        /// Sends #GC!; each answer also feeds the moving average kept in _totalCurrents.
        /// </summary>
        public Task<GetOutputCurrentsAnswerReceivedEventArgs?> GetOutputCurrentsAsync()
        {
            return SendCommandAsync<GetOutputCurrentsAnswerReceivedEventArgs?>(EagleBoardCommand.GetOutputCurrents, $"#GC!");
        }

        /// <summary>
        /// Expects eight integers: the total first, followed by seven per-port values.
        /// </summary>
        private object? ParseGetOutputCurrentsAnswer(string[] parameters)
        {
            if (parameters.Length != 8)
            {
                throw new ArgumentException("Invalid parameters amount");
            }

            var currTot = int.Parse(parameters[0]);
            // The total is scaled by 0.001 before it is queued, so the average is already in the
            // reported unit.
            _totalCurrents.Enqueue(currTot * 0.001);
            // Keeps the window at five samples, so after the sixth answer the first sample drops
            // out. Totals of 1000, 2000 and 3000 report 2.0. The first answer reports its own
            // value, and Average never sees an empty queue because the enqueue comes first.
            while (_totalCurrents.Count > 5)
            {
                _totalCurrents.Dequeue();
            }
            // Port values are keyed 1–7 by their position after the total (i + 1). Each is clamped
            // at zero before scaling, so -5 reports 0 and 1234 reports 1.234.
            var result = new GetOutputCurrentsAnswerReceivedEventArgs
            {
                TotalCurrent = Math.Round(_totalCurrents.Average(), 3),
                PortsCurrents = new EntityList<double>(parameters
                    .Skip(1)
                    .Select((p, i) => KeyValuePair.Create(i + 1, Math.Round(Math.Max(0, int.Parse(p)) * 0.001, 3))))
            };
            GetOutputCurrentsAnswerReceived?.Invoke(this, result);
            return result;
        }

        #endregion

        #region FC command

        /// <summary>
        /// Eight flags: the supply flag first, then seven port flags. Convert.ToBoolean(int) treats
        /// any nonzero value as true, so 2 counts as a fault just like 1. This private parser is
        /// referenced only by the table entry whose request string is empty.
        /// </summary>
        private object? ParseGetOutputOverCurrentsAnswer(string[] parameters)
        {
            if (parameters.Length != 8)
            {
                throw new ArgumentException("Invalid parameters amount");
            }

            var supplyFault = Convert.ToBoolean(int.Parse(parameters[0]));
            var result = new GetOutputOverCurrentsAnswerReceivedEventArgs
            {
                IsSupplyFault = supplyFault,
                PortsFaults = new EntityList<bool>(parameters
                    .Skip(1)
                    .Select((f, i) => KeyValuePair.Create(i + 1, Convert.ToBoolean(int.Parse(f)))))
            };
            GetOutputOverCurrentsAnswerReceived?.Invoke(this, result);
            return result;
        }

        #endregion

        #region SCL command

        /// <summary>
        /// Index 0 accepts limits up to 16, indices 1–2 up to 4, 3–4 up to 9 and 5–7 up to 3.
        /// Negative limits fail for every index, and each case throws with the permitted range in
        /// its message.
        /// </summary>
        public Task<bool> SetOutputCurrentLimitAsync(int index, double currentLimit)
        {
            switch (index)
            {
                // This case runs first, so an out-of-range index is rejected before any limit is
                // checked.
                case < 0 or > 7:
                    throw new ArgumentOutOfRangeException(nameof(index), "Value must be in range 0-7");
                case 0 when currentLimit is < 0 or > 16:
                    throw new ArgumentOutOfRangeException(nameof(currentLimit), "Value must be in range 0-16");
                case 1 or 2 when currentLimit is < 0 or > 4:
                    throw new ArgumentOutOfRangeException(nameof(currentLimit), "Value must be in range 0-4");
                case 3 or 4 when currentLimit is < 0 or > 9:
                    throw new ArgumentOutOfRangeException(nameof(currentLimit), "Value must be in range 0-9");
                // Reached only for indices 5–7, because indices above 7 were already rejected by
                // the first case.
                case >= 5 when currentLimit is < 0 or > 3:
                    throw new ArgumentOutOfRangeException(nameof(currentLimit), "Value must be in range 0-3");
            }

            // Scales by 1000 and casts, which truncates toward zero, so 2.5 is sent as 2500 and
            // 2.5005 is also sent as 2500.
            int limit = (int)(currentLimit * 1000);
            // Invariant formatting keeps the digits independent of the thread's culture.
            string sLimit = limit.ToString(CultureInfo.InvariantCulture);
            return SendCommandAsync<bool>(EagleBoardCommand.SetOutputCurrentLimit, $"#SCL;{index};{sLimit}!", true);
        }

        #endregion

        #region SP command

        /// <summary>
        /// Accepts ports 1–7 only and sends the bool as 1 or 0; for example, port 3 on becomes
        /// #SP;3;1!. The SPOK reply goes through ParseGetPortActiveAnswer, so
        /// GetPortActiveAnswerReceived fires for sets too.
        /// </summary>
        public Task<GetPortActiveAnswerReceivedEventArgs?> SetPortActiveAsync(int index, bool value)
        {
            if (index is < 1 or > 7)
            {
                throw new ArgumentOutOfRangeException(nameof(index), "Value must be in range 1-7");
            }

            return SendCommandAsync<GetPortActiveAnswerReceivedEventArgs?>(EagleBoardCommand.SetPortActive, $"#SP;{index};{Convert.ToInt32(value)}!", true);
        }

        #endregion

        #region GP command

        /// <summary>
        /// Uses the same port range as SP and sends #GP;n!.
        /// </summary>
        public Task<GetPortActiveAnswerReceivedEventArgs?> GetPortActiveAsync(int index)
        {
            if (index is < 1 or > 7)
            {
                throw new ArgumentOutOfRangeException(nameof(index), "Value must be in range 1-7");
            }

            return SendCommandAsync<GetPortActiveAnswerReceivedEventArgs?>(EagleBoardCommand.GetPortActive, $"#GP;{index}!");
        }

        /// <summary>
        /// Expects a port number and a state, and any nonzero state becomes true. The port number
        /// is read from the answer, not carried over from the request.
        /// </summary>
        private object? ParseGetPortActiveAnswer(string[] parameters)
        {
            if (parameters.Length != 2)
            {
                throw new ArgumentException("Invalid parameters amount");
            }

            int index = int.Parse(parameters[0]);
            int value = int.Parse(parameters[1]);

            var result = new GetPortActiveAnswerReceivedEventArgs
            {
                Port = index,
                IsActive = Convert.ToBoolean(value)
            };
            GetPortActiveAnswerReceived?.Invoke(this, result);
            return result;
        }

        #endregion

        #region SV command

        /// <summary>
        /// Only ports 5–7 can be set, to a value in 0–12. The value is sent in thousandths,
        /// truncated, so 5.5 becomes #SV;5;5500!. The reply is either SVOK, parsed like a GV
        /// answer, or SVKO, which makes ParseSetOutputVoltageErrorAnswer throw.
        /// </summary>
        public Task<GetOutputVoltageAnswerReceivedEventArgs?> SetOutputVoltageAsync(int index, double voltage)
        {
            if (index is < 5 or > 7)
            {
                throw new ArgumentOutOfRangeException(nameof(index), "Value must be in range 5-7");
            }

            if (voltage is < 0 or > 12)
            {
                throw new ArgumentOutOfRangeException(nameof(index), "Value must be in range 0-12");
            }

            int volts = (int)(voltage * 1000);
            return SendCommandAsync<GetOutputVoltageAnswerReceivedEventArgs?>(EagleBoardCommand.SetOutputVoltage,
                $"#SV;{index};{volts}!", true);
        }

        #endregion

        #region GV command

        /// <summary>
        /// Any port 1–7 can be read, although only 5–7 can be set.
        /// </summary>
        public Task<GetOutputVoltageAnswerReceivedEventArgs?> GetOutputVoltageAsync(int index)
        {
            if (index is < 1 or > 7)
            {
                throw new ArgumentOutOfRangeException(nameof(index), "Value must be in range 1-7");
            }

            return SendCommandAsync<GetOutputVoltageAnswerReceivedEventArgs?>(EagleBoardCommand.GetOutputVoltage, $"#GV;{index}!");
        }

        /// <summary>
        /// Converts the raw thousandths, then for ports 1–4 adds the supply offset and floors the
        /// result at zero. Port 2 reading 12000 gives 11.8, and a reading of 100 gives 0. Port 6
        /// reading 5000 stays 5.0.
        /// </summary>
        private object? ParseGetOutputVoltageAnswer(string[] parameters)
        {
            if (parameters.Length != 2)
            {
                throw new ArgumentException("Invalid parameters amount");
            }

            int index = int.Parse(parameters[0]);
            double value = Math.Round(int.Parse(parameters[1]) * 0.001, 3);
            if (index is >= 1 and <= 4)
            {
                value = Math.Max(0, value + SupplyDelta);
            }

            var result = new GetOutputVoltageAnswerReceivedEventArgs
            {
                Port = index,
                Voltage = value
            };
            GetOutputVoltageAnswerReceived?.Invoke(this, result);
            return result;
        }

        /// <summary>
        /// Handles the SVKO reply, whose single field is the port number and appears only in the
        /// exception text. This method never returns normally.
        /// </summary>
        private object? ParseSetOutputVoltageErrorAnswer(string[] parameters)
        {
            if (parameters.Length != 1)
            {
                throw new ArgumentException("Invalid parameters amount");
            }

            var index = int.Parse(parameters[0]);
            throw new EagleBoardException($"Could not set port {index} output voltage");
        }

        #endregion

        #region SM command

        /// <summary>
        /// Sends #SM;1! or #SM;0!. The SMOK reply goes through the GM parser, so the silent-mode
        /// event fires for both sets and gets.
        /// </summary>
        public Task<GetSilentModeActiveAnswerReceivedEventArgs?> SetSilentModeActiveAsync(bool value)
        {
            return SendCommandAsync<GetSilentModeActiveAnswerReceivedEventArgs?>(EagleBoardCommand.SetSilentModeActive, $"#SM;{Convert.ToInt32(value)}!", true);
        }

        #endregion

        #region GM command

        public Task<GetSilentModeActiveAnswerReceivedEventArgs?> GetSilentModeActiveAsync()
        {
            return SendCommandAsync<GetSilentModeActiveAnswerReceivedEventArgs?>(EagleBoardCommand.GetSilentModeActive, $"#GM!");
        }

        /// <summary>
        /// Reads one integer, where any nonzero value means active.
        /// </summary>
        private object? ParseGetSilentModeActiveAnswer(string[] parameters)
        {
            if (parameters.Length != 1)
            {
                throw new ArgumentException("Invalid parameters amount");
            }

            var isSilentMode = int.Parse(parameters[0]);
            var result = new GetSilentModeActiveAnswerReceivedEventArgs
            {
                IsActive = Convert.ToBoolean(isSilentMode)
            };
            GetSilentModeActiveAnswerReceived?.Invoke(this, result);
            return result;
        }

        #endregion

        #region SD command

        /// <summary>
        /// Uses the same scheme as SM, for dark mode; the SDOK reply goes through the GD parser.
        /// </summary>
        public Task<GetDarkModeActiveAnswerReceivedEventArgs?> SetDarkModeActiveAsync(bool value)
        {
            return SendCommandAsync<GetDarkModeActiveAnswerReceivedEventArgs?>(EagleBoardCommand.SetDarkModeActive, $"#SD;{Convert.ToInt32(value)}!", true);
        }

        #endregion

        #region GD command

        public Task<GetDarkModeActiveAnswerReceivedEventArgs?> GetDarkModeActiveAsync()
        {
            return SendCommandAsync<GetDarkModeActiveAnswerReceivedEventArgs?>(EagleBoardCommand.GetDarkModeActive, $"#GD!");
        }

        /// <summary>
        /// Reads one integer, where any nonzero value means active.
        /// </summary>
        private object? ParseGetDarkModeActiveAnswer(string[] parameters)
        {
            if (parameters.Length != 1)
            {
                throw new ArgumentException("Invalid parameters amount");
            }

            var isDarkMode = int.Parse(parameters[0]);
            var result = new GetDarkModeActiveAnswerReceivedEventArgs
            {
                IsActive = Convert.ToBoolean(isDarkMode)
            };
            GetDarkModeActiveAnswerReceived?.Invoke(this, result);
            return result;
        }

        #endregion

        #region SU command

        /// <summary>
        /// Sends the enum's numeric value, so the board's numbering must match the underlying
        /// values of EagleBoardStatusLedColor.
        /// </summary>
        public Task<GetStatusLedColorAnswerReceivedEventArgs?> SetStatusLedColorAsync(EagleBoardStatusLedColor statusLedColor)
        {
            return SendCommandAsync<GetStatusLedColorAnswerReceivedEventArgs?>(EagleBoardCommand.SetStatusLedColor, $"#SU;{(int)statusLedColor}!", true);
        }

        #endregion

        #region GU command

        public Task<GetStatusLedColorAnswerReceivedEventArgs?> GetStatusLedColorAsync()
        {
            return SendCommandAsync<GetStatusLedColorAnswerReceivedEventArgs?>(EagleBoardCommand.GetStatusLedColor, $"#GU!");
        }

        /// <summary>
        /// Casting an int to an enum does no validation: a number with no named member still
        /// produces a value of that enum type.
        /// </summary>
        private object? ParseGetStatusLedColorAnswer(string[] parameters)
        {
            if (parameters.Length != 1)
            {
                throw new ArgumentException("Invalid parameters amount");
            }

            var statusLedColor = (EagleBoardStatusLedColor)int.Parse(parameters[0]);
            var result = new GetStatusLedColorAnswerReceivedEventArgs
            {
                StatusLedColor = statusLedColor
            };
            GetStatusLedColorAnswerReceived?.Invoke(this, result);
            return result;
        }

        #endregion

        #region SH command

        /// <summary>
        /// Accepts USB ports 1–4 only and sends the state as 1 or 0. The SHOK reply goes through
        /// the GH parser.
        /// </summary>
        public Task<GetUsbActiveAnswerReceivedEventArgs?> SetUsbActiveAsync(int index, bool value)
        {
            if (index is < 1 or > 4)
            {
                throw new ArgumentOutOfRangeException(nameof(index), "Value must be in range 1-4");
            }

            return SendCommandAsync<GetUsbActiveAnswerReceivedEventArgs?>(EagleBoardCommand.SetUsbActive, $"#SH;{index};{Convert.ToInt32(value)}!", true);
        }

        #endregion

        #region GH command

        /// <summary>
        /// Uses the same USB range as SH and sends #GH;n!.
        /// </summary>
        public Task<GetUsbActiveAnswerReceivedEventArgs?> GetUsbActiveAsync(int index)
        {
            if (index is < 1 or > 4)
            {
                throw new ArgumentOutOfRangeException(nameof(index), "Value must be in range 1-4");
            }

            return SendCommandAsync<GetUsbActiveAnswerReceivedEventArgs?>(EagleBoardCommand.GetUsbActive, $"#GH;{index}!");
        }

        /// <summary>
        /// Both the port number and the state come from the answer, and any nonzero state means
        /// active.
        /// </summary>
        private object? ParseGetUsbActiveAnswer(string[] parameters)
        {
            if (parameters.Length != 2)
            {
                throw new ArgumentException("Invalid parameters amount");
            }

            int index = int.Parse(parameters[0]);
            int isUsbActive = int.Parse(parameters[1]);
            var result = new GetUsbActiveAnswerReceivedEventArgs
            {
                Usb = index,
                IsActive = Convert.ToBoolean(isUsbActive)
            };
            GetUsbActiveAnswerReceived?.Invoke(this, result);
            return result;
        }

        #endregion

        #region RH command

        /// <summary>
        /// Sends #RH!; the table maps RHOK to true.
        /// </summary>
        public Task<bool> ResetPsuUsbAsync()
        {
            return SendCommandAsync<bool>(EagleBoardCommand.ResetPsuUsb, $"#RH!");
        }

        #endregion

        #region CR command

        /// <summary>
        /// Sends #CR!; the table maps CROK to true.
        /// </summary>
        public Task<bool> ResetCPUAsync()
        {
            return SendCommandAsync<bool>(EagleBoardCommand.ResetCPU, $"#CR!");
        }

        /// <summary>
        /// Runs RH, waits 100 ms, then sends CR only if RH reported success. If RH returns false,
        /// the method returns false without sending CR. Exceptions from either call propagate to
        /// the caller.
        /// </summary>
        public async Task<bool> ResetUSBHUBAsync()
        {
            bool retval = await ResetPsuUsbAsync();
            // The delay runs before the success check, so the pause happens even when RH fails.
            await Task.Delay(100);
            if (retval) retval = await ResetCPUAsync();
            return retval;
        }

        #endregion

        #region PB command

        /// <summary>
        /// Zero is accepted, and no upper bound is enforced here.
        /// </summary>
        public Task<bool> PlayBeepAsync(int duration)
        {
            if (duration < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(duration), "Value must be at least 0");
            }

            return SendCommandAsync<bool>(EagleBoardCommand.PlayBeep, $"#PB;{duration}!");
        }

        #endregion

        #region SS74 command

        /// <summary>
        /// The 32-character limit is checked here, and the text is placed into the frame as-is
        /// between the semicolon and the exclamation mark.
        /// </summary>
        public Task<bool> SetSerialNumberAsync(string serialNumber)
        {
            if (serialNumber.Length > 32)
            {
                throw new ArgumentOutOfRangeException(nameof(serialNumber), "Max 32 characters length");
            }

            return SendCommandAsync<bool>(EagleBoardCommand.SetSerialNumber, $"#SS74;{serialNumber}!", true);
        }

        #endregion

        #region GS74 command

        public Task<GetSerialNumberAnswerReceivedEventArgs?> GetSerialNumberAsync()
        {
            return SendCommandAsync<GetSerialNumberAnswerReceivedEventArgs?>(EagleBoardCommand.GetSerialNumber, $"#GS74!");
        }

        /// <summary>
        /// Reads the serial number from the single field, verbatim.
        /// </summary>
        private object? ParseGetSerialNumberAnswer(string[] parameters)
        {
            if (parameters.Length != 1)
            {
                throw new ArgumentException("Invalid parameters amount");
            }

            var serialNumber = parameters[0];
            var result = new GetSerialNumberAnswerReceivedEventArgs
            {
                SerialNumber = serialNumber
            };
            GetSerialNumberAnswerReceived?.Invoke(this, result);
            return result;
        }

        #endregion

        #region SL74 command

        /// <summary>
        /// Applies the same 32-character limit and framing as SS74.
        /// </summary>
        public Task<bool> SetWindowsLicenseAsync(string windowsLicense)
        {
            if (windowsLicense.Length > 32)
            {
                throw new ArgumentOutOfRangeException(nameof(windowsLicense), "Max 32 characters length");
            }

            return SendCommandAsync<bool>(EagleBoardCommand.SetWindowsLicense, $"#SL74;{windowsLicense}!", true);
        }

        #endregion

        #region GL74 command

        public Task<GetWindowsLicenseAnswerReceivedEventArgs?> GetWindowsLicenseAsync()
        {
            return SendCommandAsync<GetWindowsLicenseAnswerReceivedEventArgs?>(EagleBoardCommand.GetWindowsLicense, $"#GL74!");
        }

        /// <summary>
        /// Reads the single field, verbatim.
        /// </summary>
        private object? ParseGetWindowsLicenseAnswer(string[] parameters)
        {
            if (parameters.Length != 1)
            {
                throw new ArgumentException("Invalid parameters amount");
            }

            var windowsLicense = parameters[0];
            var result = new GetWindowsLicenseAnswerReceivedEventArgs
            {
                WindowsLicense = windowsLicense
            };
            GetWindowsLicenseAnswerReceived?.Invoke(this, result);
            return result;
        }

        #endregion

        #region SF command
        /// <summary>
        /// Sends the ten values as semicolon-separated integers in parameter order, with the last
        /// three defaulting to 1, 1522 and 10. ParseGetLightParametersAnswer reads them back in the
        /// same order, so the two lists must change together.
        /// </summary>
        public Task<bool> SetLightParametersAsync(int UnixTS, int Ndark1, int Ndark2, int Tdark1, int Tdark2, int Eoffs1, int Eoffs2, int Nr = 1, int M = 1522, int Nmean = 10)
        {
            return SendCommandAsync<bool>(EagleBoardCommand.SetLightParameters, $"#SF;{UnixTS};{Ndark1};{Ndark2};{Tdark1};{Tdark2};{Eoffs1};{Eoffs2};{Nr};{M};{Nmean}!", true);
        }
        #endregion

        #region GF command
        public Task<GetLightParametersAnswerReceivedEventArgs?> GetLightParametersAsync()
        {
            return SendCommandAsync<GetLightParametersAnswerReceivedEventArgs?>(EagleBoardCommand.GetLightParameters, $"#GF!");
        }

        /// <summary>
        /// Expects exactly ten integers and maps them by position onto the properties of the same
        /// names.
        /// </summary>
        private object? ParseGetLightParametersAnswer(string[] parameters)
        {
            if (parameters.Length != 10)
            {
                throw new ArgumentException("Invalid parameters amount");
            }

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

            var result = new GetLightParametersAnswerReceivedEventArgs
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
            GetLightParametersAnswerReceived?.Invoke(this, result);
            return result;
        }

        #endregion

        #region BT command

        /// <summary>
        /// Ignores any fields, raises ResetButtonClicked with empty args and returns true; no
        /// method here sends BT.
        /// </summary>
        private object? ParseResetButtonClicked(string[] parameters)
        {
            ResetButtonClicked?.Invoke(this, EventArgs.Empty);
            return true;
        }
        #endregion

        /// <summary>
        /// This member and every member after it throws NotSupportedException on this board. None
        /// of them is async, so the exception is thrown at call time, before any Task exists,
        /// rather than when the task is awaited.
        /// </summary>
        public void StartFirmwareUpdate()
        {
            throw new NotSupportedException();
        }

        public Task<GetInclinationAnswerReceivedEventArgs?> GetInclinationAsync()
        {
            throw new NotSupportedException();
        }


        public Task<GetCompassAnswerReceivedEventArgs?> GetCompassAsync()
        {
            throw new NotSupportedException();
        }

        public Task<GetMotionSensitivityAnswerReceivedEventArgs?> SetMotionSensitivityAsync(int accelerationThreshold, int maxDuration)
        {
            throw new NotSupportedException();
        }

        public Task<GetMotionSensitivityAnswerReceivedEventArgs?> GetMotionSensitivityAsync()
        {
            throw new NotSupportedException();
        }

        public Task<bool> SetMotionSensitivityOffsetAsync(int accelerationThresholdOffset)
        {
            throw new NotSupportedException();
        }

        public Task<GetMotionAnswerReceivedEventArgs?> GetMotionAsync()
        {
            throw new NotSupportedException();
        }

        public Task<GetAccelerationAnswerReceivedEventArgs?> GetAccelerationAsync()
        {
            throw new NotSupportedException();
        }

        public Task<GetDHCPAnswerReceivedEventArgs?> SetNetworkModeAsync(bool bDHCP, bool Save)
        {
            throw new NotSupportedException();
        }

        public Task<GetDHCPAnswerReceivedEventArgs?> GetNetworkModeAsync()
        {
            throw new NotSupportedException();
        }

        public Task<bool> SetEthernetEnableAsync(bool bEnabled, bool bSave)
        {
            throw new NotSupportedException();
        }

        public Task<GetEthernetEnabledAnswerReceivedEventArgs?> GetEthernetEnableAsync()
        {
            throw new NotSupportedException();
        }

        public Task<GetNetworkAnswerReceivedEventArgs?> SetStaticNetworkSettingsAsync(NetworkAddresses addrtype, string address, bool Save)
        {
            throw new NotSupportedException();
        }

        public Task<GetNetworkAnswerReceivedEventArgs?> GetStaticNetworkSettingsAsync(NetworkAddresses addrtype)
        {
            throw new NotSupportedException();
        }

        public Task<GetNucStatusAnswerReceivedEventArgs?> GetNucStatusAsync()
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

        public Task<GetInclinometerCalibrationDataAnswerReceivedEventArgs?> GetInclinometerCalibrationCoefficientsAsync()
        {
            throw new NotSupportedException();
        }

        public Task<bool> SetInclinometerCalibrationCoefficientsAsync(double[] coeffs)
        {
            throw new NotSupportedException();
        }

        public Task<GetAccelerationAnswerReceivedEventArgs?> GetInclinometerRawMeasureAsync(int measures)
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

        public Task<GetIOPortAnswerReceivedEventArgs?> GetIOPortAsync(EagleIOPorts port)
        {
            throw new NotSupportedException();
        }

        public Task<GetIOAllPortsAnswerReceivedEventArgs?> GetIOAllPortsAsync()
        {
            throw new NotSupportedException();
        }

        public Task<bool> SetInputPortConfigurationAsync(EagleInputPortAction inAction, int setOnEvent, int resetOnEvent, bool isNC)
        {
            throw new NotSupportedException();
        }

        public Task<GetInputPortConfigurationAnswerReceivedEventArgs?> GetInputPortConfigurationAsync()
        {
            throw new NotSupportedException();
        }

        public Task<bool> SetOutputPortConfigurationAsync(EagleOutputPortMode mode, int pulseDuration, int pulseRepetitions, bool isNC)
        {
            throw new NotSupportedException();
        }

        public Task<GetOutputPortConfigurationAnswerReceivedEventArgs?> GetOutputPortConfigurationAsync()
        {
            throw new NotSupportedException();
        }
    }
}
