/*
 * Stands in for the Eagle board behind IEagleBoardService: it keeps the board's settings in memory
 * and makes up sensor readings from a shared Random instead of talking to a device. Most getters
 * follow one pattern. They build an answer object from the fields or from random ranges, raise the
 * matching *AnswerReceived event synchronously, then return that same object through
 * Task.FromResult, so handlers run before the caller gets the completed task. Setters write the
 * field first and then build the answer from it, so the event and the return value both show the
 * new state. Port, USB, light and motion settings persist between calls, while many network,
 * calibration and IO calls return true or a default answer without touching state.
 */
using EagleManager.Contracts.Services;
using EagleManager.Data;

namespace EagleManager.Services.Emulators.Boards
{
    /// <summary>
    /// The primary constructor takes the log service, which only StartFirmwareUpdate uses.
    /// </summary>
    public class EagleBoardEmulator(ILogService logService) : IEagleBoardService
    {
        private readonly ILogService _logService = logService;

        /// <summary>
        /// Silent mode, dark mode and the status LED start at false, false and the enum's zero
        /// value until their setters run.
        /// </summary>
        bool _isSilentModeActive;

        bool _isDarkModeActive;

        EagleBoardStatusLedColor _statusLedColor;

        /// <summary>
        /// Per-port state keyed 1 to 7, holding isActive, current limit and voltage. All ports
        /// start inactive: ports 1 and 2 with limit 3 and voltage 12, ports 3 and 4 with limit 8
        /// and voltage 12, and ports 5 to 7 with limit 3 and voltage 3. Entries are value tuples,
        /// so setters read an entry into a local, change it and write it back.
        /// </summary>
        private readonly EntityList<(bool isActive, double currentLimit, double voltage)> _ports = new()
        {
            [1] = (false, 3, 12),
            [2] = (false, 3, 12),
            [3] = (false, 8, 12),
            [4] = (false, 8, 12),
            [5] = (false, 3, 3),
            [6] = (false, 3, 3),
            [7] = (false, 3, 3),
        };

        /// <summary>
        /// USB ports 1 to 4, all on at start; SetUsbActiveAsync and GetUsbActiveAsync index this
        /// list directly.
        /// </summary>
        private readonly EntityList<bool> _usbs = new()
        {
            [1] = true,
            [2] = true,
            [3] = true,
            [4] = true,
        };

        
        /// <summary>
        /// Shared by GetLightParametersAsync and SetLightParametersAsync. The field is readonly,
        /// yet SetLightParametersAsync assigns its properties, so it is a reference type: every
        /// answer handed out is this one object, and later sets change what earlier callers hold.
        /// </summary>
        private readonly GetLightParametersAnswerReceivedEventArgs _lightParameters = new() {
            UnixTS = 1599204019,
            Ndark1 = 1000000,
            Ndark2 = 1000000,
            Tdark1 = 35,
            Tdark2 = 35,
            Eoffs1 = 455,
            Eoffs2 = 455,
            Nr = 1,
            M = 1522,
            Nmean = 10
        };

        /// <summary>
        /// Same single-object arrangement as _lightParameters: SetMotionSensitivityAsync mutates it
        /// in place, and both motion sensitivity calls return it.
        /// </summary>
        private readonly GetMotionSensitivityAnswerReceivedEventArgs _motionSensitivity = new() { AccelerationThreshold = 100, MaxDuration = 10 };

        /// <summary>
        /// Starting values, returned until SetSerialNumberAsync or SetWindowsLicenseAsync replaces
        /// them.
        /// </summary>
        private string _serialNumber = "SerialNumber314";

        private string _windowsLicense = "WindowsLicense";

        private int _accelerationThresholdOffset = 0;

        public bool isCalibrationEnabled { get; set; }

        public bool isMotionCalibrationEnabled { get; set; }

        /// <summary>
        /// One Random instance feeds every simulated reading, so values change from call to call
        /// and runs are not reproducible.
        /// </summary>
        private readonly Random _random = new();
        public int ConnectionTimeout
        {
            get;
            set;
        }
        /// <summary>
        /// Set only by TryConnectAsync and Disconnect.
        /// </summary>
        public bool IsConnected { get; private set; }
        public string PortName { get { return "EMULATOR"; } }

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

        /// <summary>
        /// Holds the last IO answer; GetIOAllPortsAsync inverts In1, Out1 and Out2 from it on each
        /// call, so these starting values set the phase of the toggling.
        /// </summary>
        private GetIOAllPortsAnswerReceivedEventArgs _lastIoAllPorts = new GetIOAllPortsAnswerReceivedEventArgs()
        {
            In1 = true,
            Out1 = false,
            Out2 = true,
            ResetButton = false
        };

#pragma warning disable CS0067
        public event EventHandler? Connected;
        public event EventHandler<string>? DataReceived;
        public event EventHandler? Disconnected;




        public event EventHandler<GetDHCPAnswerReceivedEventArgs>? GetDHCPAnswerReceived;

        public event EventHandler<GetNetworkAnswerReceivedEventArgs>? GetNetworkAddressAnswerReceived;

        public event EventHandler<GetNucStatusAnswerReceivedEventArgs>? GetNucStatusAnswerReceived;

        public event EventHandler<GetIOPortAnswerReceivedEventArgs>? GetIOPortAnswerReceived;

        public event EventHandler<GetIOAllPortsAnswerReceivedEventArgs>? GetIOAllPortsAnswerReceived;

        public event EventHandler<GetInputPortConfigurationAnswerReceivedEventArgs>? GetInputPortConfigurationAnswerReceived;

        public event EventHandler<GetOutputPortConfigurationAnswerReceivedEventArgs>? GetOutputPortConfigurationAnswerReceived;
#pragma warning restore CS0067

        /// <summary>
        /// Empty because the emulator opens no port or other resource that needs releasing.
        /// </summary>
        public void Dispose()
        {
        }

        public Task<GetDarkModeActiveAnswerReceivedEventArgs> GetDarkModeActiveAsync()
        {
            GetDarkModeActiveAnswerReceivedEventArgs response = new()
            {
                IsActive = _isDarkModeActive
            };
            GetDarkModeActiveAnswerReceived?.Invoke(this, response);
            return Task.FromResult(response);
        }

        /// <summary>
        /// Fixed version string with no state behind it.
        /// </summary>
        public Task<GetFirmwareVersionAnswerReceivedEventArgs> GetFirmwareVersionAsync()
        {
            GetFirmwareVersionAnswerReceivedEventArgs response = new()
            {
                FirmwareVersion = "05.16"
            };
            GetFirmwareVersionAnswerReceived?.Invoke(this, response);
            return Task.FromResult(response);
        }

        /// <summary>
        /// Satellite count and coordinates are fixed and the time is local DateTime.Now. Only
        /// Altitude varies: Next(200, 400) gives 200 to 399 because the upper bound is exclusive.
        /// </summary>
        public Task<GetGpsDataAnswerReceivedEventArgs> GetGpsDataAsync()
        {
            GetGpsDataAnswerReceivedEventArgs response = new()
            {
                Satellites = 3,
                DateTime = DateTime.Now,
                Latitude = 45.1234567,
                Longitude = 8.1234567,
                Altitude = _random.Next(200, 400)
            };
            GetGpsDataAnswerReceived?.Invoke(this, response);
            return Task.FromResult(response);
        }

        /// <summary>
        /// Produces the same random pair as GetLightSensorLightAsync, 100 to 399 each, and raises
        /// GetLightSensorLightAnswerReceived. GetLastLightSensorLightAnswerReceived is raised only
        /// by RequestLastLightSensorLightAsync.
        /// </summary>
        public Task<GetLightDataAnswerReceivedEventArgs> GetLastLightSensorLightAsync()
        {
            GetLightDataAnswerReceivedEventArgs response = new()
            {
                LightSensor1 = _random.Next(100, 400),
                LightSensor2 = _random.Next(100, 400)
            };
            GetLightSensorLightAnswerReceived?.Invoke(this, response);
            return Task.FromResult(response);
        }

        public Task<GetLightDataAnswerReceivedEventArgs> GetLightSensorLightAsync()
        {
            GetLightDataAnswerReceivedEventArgs response = new()
            {
                LightSensor1 = _random.Next(100, 400),
                LightSensor2 = _random.Next(100, 400)
            };
            GetLightSensorLightAnswerReceived?.Invoke(this, response);
            return Task.FromResult(response);
        }

        /// <summary>
        /// Hands out the shared _lightParameters object, so the answer reflects the last
        /// SetLightParametersAsync call.
        /// </summary>
        public Task<GetLightParametersAnswerReceivedEventArgs> GetLightParametersAsync()
        {
            GetLightParametersAnswerReceivedEventArgs response = _lightParameters;
            GetLightParametersAnswerReceived?.Invoke(this, response);
            return Task.FromResult(response);
        }

        /// <summary>
        /// A whole number from 20 to 29 plus a fixed fraction; for example, Next returning 24 gives
        /// 24.1 for sensor 1 and 24.2 for sensor 2.
        /// </summary>
        public Task<GetLightSensorsTemperatureAnswerReceivedEventArgs> GetLightSensorsTemperatureAsync()
        {
            GetLightSensorsTemperatureAnswerReceivedEventArgs response = new()
            {
                Temperature1 = _random.Next(20, 30) + 0.1,
                Temperature2 = _random.Next(20, 30) + 0.2
            };
            GetLightSensorsTemperatureAnswerReceived?.Invoke(this, response);
            return Task.FromResult(response);
        }

        /// <summary>
        /// Builds one current per port from _ports. Inactive ports read 0, and active ones read a
        /// random value below their limit in steps of 0.001. With limit 3, Next(0, 3000) yields 0
        /// to 2999, so 0 to 2.999. A limit of 0 gives Next(0, 0), which returns 0.
        /// </summary>
        public Task<GetOutputCurrentsAnswerReceivedEventArgs> GetOutputCurrentsAsync()
        {
            EntityList<double> ports = [];
            // Port ids come from Eagle.Ports, and each one is looked up as a key in _ports below.
            foreach (PortId port in Eagle.Ports)
            {
                (bool isActive, double currentLimit, double voltage) = _ports[port];

                double current = 0;
                if (isActive)
                {
                    // The int cast truncates the scaled limit; a limit of 1.25 becomes Next(0,
                    // 1250), so 0 to 1.249.
                    current = _random.Next(0, (int)(currentLimit * 1000)) * 0.001;
                }

                ports.Insert(port, current);
            }

            // TotalCurrent adds a random 0.2 to 0.599 on top of the port sum, so it is at least
            // 0.2 even when every port is inactive.
            GetOutputCurrentsAnswerReceivedEventArgs response = new()
            {
                TotalCurrent = ports.Sum() + _random.Next(200, 600) * 0.001,
                PortsCurrents = ports
            };
            GetOutputCurrentsAnswerReceived?.Invoke(this, response);
            return Task.FromResult(response);
        }

        /// <summary>
        /// Checks 1 to 7 before indexing _ports, then reads the stored voltage. Ports 1 to 4 report
        /// 12 and ports 5 to 7 report 3 unless SetOutputVoltageAsync changed them.
        /// </summary>
        public Task<GetOutputVoltageAnswerReceivedEventArgs> GetOutputVoltageAsync(int index)
        {
            if (index < 1 || index > 7)
            {
                throw new ArgumentOutOfRangeException(nameof(index), "Value must be in range 1-7");
            }

            GetOutputVoltageAnswerReceivedEventArgs response = new()
            {
                Port = index,
                Voltage = _ports[index].voltage
            };
            GetOutputVoltageAnswerReceived?.Invoke(this, response);
            return Task.FromResult(response);
        }

        /// <summary>
        /// Reads isActive for the given index as last stored by SetPortActiveAsync; all ports start
        /// false.
        /// </summary>
        public Task<GetPortActiveAnswerReceivedEventArgs> GetPortActiveAsync(int index)
        {
            GetPortActiveAnswerReceivedEventArgs response = new()
            {
                Port = index,
                IsActive = _ports[index].isActive
            };
            GetPortActiveAnswerReceived?.Invoke(this, response);
            return Task.FromResult(response);
        }

        public Task<GetSerialNumberAnswerReceivedEventArgs> GetSerialNumberAsync()
        {
            GetSerialNumberAnswerReceivedEventArgs response = new()
            {
                SerialNumber = _serialNumber
            };
            GetSerialNumberAnswerReceived?.Invoke(this, response);
            return Task.FromResult(response);
        }

        public Task<GetSilentModeActiveAnswerReceivedEventArgs> GetSilentModeActiveAsync()
        {
            GetSilentModeActiveAnswerReceivedEventArgs response = new()
            {
                IsActive = _isSilentModeActive
            };
            GetSilentModeActiveAnswerReceived?.Invoke(this, response);
            return Task.FromResult(response);
        }

        public Task<GetStatusLedColorAnswerReceivedEventArgs> GetStatusLedColorAsync()
        {
            GetStatusLedColorAnswerReceivedEventArgs response = new()
            {
                StatusLedColor = _statusLedColor
            };
            GetStatusLedColorAnswerReceived?.Invoke(this, response);
            return Task.FromResult(response);
        }

        /// <summary>
        /// Next(11500, 12500) scaled by 0.001 gives 11.5 to 12.499.
        /// </summary>
        public Task<GetSupplyVoltageAnswerReceivedEventArgs> GetSupplyVoltageAsync()
        {
            GetSupplyVoltageAnswerReceivedEventArgs response = new()
            {
                SupplyVoltage = _random.Next(11500, 12500) * 0.001
            };
            GetSupplyVoltageAnswerReceived?.Invoke(this, response);
            return Task.FromResult(response);
        }

        /// <summary>
        /// Reports the flag stored in _usbs, which is true for every USB until SetUsbActiveAsync
        /// changes it.
        /// </summary>
        public Task<GetUsbActiveAnswerReceivedEventArgs> GetUsbActiveAsync(int index)
        {
            GetUsbActiveAnswerReceivedEventArgs response = new()
            {
                Usb = index,
                IsActive = _usbs[index]
            };
            GetUsbActiveAnswerReceived?.Invoke(this, response);
            return Task.FromResult(response);
        }

        public Task<GetWindowsLicenseAnswerReceivedEventArgs> GetWindowsLicenseAsync()
        {
            GetWindowsLicenseAnswerReceivedEventArgs response = new()
            {
                WindowsLicense = _windowsLicense
            };
            GetWindowsLicenseAnswerReceived?.Invoke(this, response);
            return Task.FromResult(response);
        }

        /// <summary>
        /// Accepts any duration and reports success at once without waiting.
        /// </summary>
        public Task<bool> PlayBeepAsync(int duration)
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// The reading travels only through GetLastLightSensorLightAnswerReceived, with sensor 2
        /// and light 100 to 49999; the returned true only confirms the request.
        /// </summary>
        public Task<bool> RequestLastLightSensorLightAsync()
        {
            GetLastLightSensorLightAnswerReceived?.Invoke(this, new GetLastLightSensorLightAnswerReceivedEventArgs()
            {
                Sensor = 2,
                Light = _random.Next(100, 50000)
            });
            return Task.FromResult(true);
        }

        /// <summary>
        /// Succeeds at once and changes no state, IsConnected included.
        /// </summary>
        public Task<bool> ResetPsuUsbAsync()
        {
            return Task.FromResult(true);
        }

        public Task<bool> ResetCPUAsync()
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// Runs the PSU/USB reset, waits 100 ms, then resets the CPU only if the first step
        /// returned true, so a failed first step yields false without the CPU reset. Both steps
        /// here return true, so the call returns true after at least 100 ms.
        /// </summary>
        public async Task<bool> ResetUSBHUBAsync()
        {
            bool retval = await ResetPsuUsbAsync();
            await Task.Delay(100);
            if (retval) retval = await ResetCPUAsync();
            return retval;
        }

        /// <summary>
        /// Echoes the command text back through DataReceived without parsing it, so listeners see
        /// exactly what was sent.
        /// </summary>
        public void SendCommand(string commandText)
        {
            DataReceived?.Invoke(this, commandText);
        }

        /// <summary>
        /// Stores the flag first, so the event and the returned answer carry the new value.
        /// </summary>
        public Task<GetDarkModeActiveAnswerReceivedEventArgs> SetDarkModeActiveAsync(bool value)
        {
            _isDarkModeActive = value;
            GetDarkModeActiveAnswerReceivedEventArgs response = new()
            {
                IsActive = _isDarkModeActive
            };
            GetDarkModeActiveAnswerReceived?.Invoke(this, response);
            return Task.FromResult(response);
        }

        /// <summary>
        /// Overwrites every field of the shared _lightParameters. The last three parameters default
        /// to the values the field starts with (1, 1522, 10). No range checks are made and no event
        /// is raised.
        /// </summary>
        public Task<bool> SetLightParametersAsync(int UnixTS,
                                              int Ndark1,
                                              int Ndark2,
                                              int Tdark1,
                                              int Tdark2,
                                              int Eoffs1,
                                              int Eoffs2,
                                              int Nr = 1,
                                              int M = 1522,
                                              int Nmean = 10)
        {
            _lightParameters.UnixTS = UnixTS;
            _lightParameters.Ndark1 = Ndark1;
            _lightParameters.Ndark2 = Ndark2;
            _lightParameters.Tdark1 = Tdark1;
            _lightParameters.Tdark2 = Tdark2;
            _lightParameters.Eoffs1 = Eoffs1;
            _lightParameters.Eoffs2 = Eoffs2;
            _lightParameters.Nr = Nr;
            _lightParameters.M = M;
            _lightParameters.Nmean = Nmean;
            return Task.FromResult(true);
        }

        /// <summary>
        /// Validates the limit per port group before any state changes, with inclusive bounds.
        /// Ports 1 and 2 accept 0 to 4, ports 3 and 4 accept 0 to 9, ports 5 to 7 accept 0 to 3,
        /// and index 0 accepts 0 to 16; any other index throws. For example, index 3 with 9 passes
        /// and with 9.01 throws.
        /// </summary>
        public Task<bool> SetOutputCurrentLimitAsync(int index, double currentLimit)
        {
            switch (index)
            {
                case 0:
                    if (currentLimit < 0 || currentLimit > 16)
                    {
                        throw new ArgumentOutOfRangeException(nameof(currentLimit), "Value must be in range 0-16");
                    }

                    break;
                case 1:
                case 2:
                    if (currentLimit < 0 || currentLimit > 4)
                    {
                        throw new ArgumentOutOfRangeException(nameof(currentLimit), "Value must be in range 0-4");
                    }

                    break;
                case 3:
                case 4:
                    if (currentLimit < 0 || currentLimit > 9)
                    {
                        throw new ArgumentOutOfRangeException(nameof(currentLimit), "Value must be in range 0-9");
                    }

                    break;
                case 5:
                case 6:
                case 7:
                    if (currentLimit < 0 || currentLimit > 3)
                    {
                        throw new ArgumentOutOfRangeException(nameof(currentLimit), "Value must be in range 0-3");
                    }

                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(index), "Value must be in range 0-7");
            }

            (bool isActive, double currentLimit, double voltage) port = _ports[index];
            // The tuple local is a copy of the entry, so the change takes effect only once the
            // next line writes it back.
            port.currentLimit = currentLimit;
            _ports[index] = port;


            // Unlike most setters, this raises no event and returns only true.
            return Task.FromResult(true);
        }

        /// <summary>
        /// Only ports 5 to 7 have adjustable voltage, from 0 to 12 inclusive. The index is checked
        /// before the voltage, so a bad index throws even when the voltage is valid.
        /// </summary>
        public Task<GetOutputVoltageAnswerReceivedEventArgs> SetOutputVoltageAsync(int index, double voltage)
        {
            if (index < 5 || index > 7)
            {
                throw new ArgumentOutOfRangeException(nameof(index), "Value must be in range 5-7");
            }

            if (voltage < 0 || voltage > 12)
            {
                throw new ArgumentOutOfRangeException(nameof(voltage), "Value must be in range 0-12");
            }

            (bool isActive, double currentLimit, double voltage) port = _ports[index];
            // Same read-modify-write as in SetOutputCurrentLimitAsync, because the tuple is copied
            // into the local.
            port.voltage = voltage;
            _ports[index] = port;

            // The answer echoes the requested voltage, which now matches what
            // GetOutputVoltageAsync returns for this port.
            GetOutputVoltageAnswerReceivedEventArgs response = new()
            {
                Port = index,
                Voltage = voltage
            };
            GetOutputVoltageAnswerReceived?.Invoke(this, response);
            return Task.FromResult(response);
        }

        /// <summary>
        /// Turning a port on here is what makes GetOutputCurrentsAsync report a nonzero current for
        /// it.
        /// </summary>
        public Task<GetPortActiveAnswerReceivedEventArgs> SetPortActiveAsync(int index, bool value)
        {
            (bool isActive, double currentLimit, double voltage) port = _ports[index];
            port.isActive = value;
            _ports[index] = port;


            GetPortActiveAnswerReceivedEventArgs response = new()
            {
                Port = index,
                IsActive = value
            };
            GetPortActiveAnswerReceived?.Invoke(this, response);
            return Task.FromResult(response);
        }

        /// <summary>
        /// Stores the string as given and raises no event; GetSerialNumberAsync reports it from
        /// then on.
        /// </summary>
        public Task<bool> SetSerialNumberAsync(string serialNumber)
        {
            _serialNumber = serialNumber;
            return Task.FromResult(true);
        }

        public Task<GetSilentModeActiveAnswerReceivedEventArgs> SetSilentModeActiveAsync(bool value)
        {
            _isSilentModeActive = value;
            GetSilentModeActiveAnswerReceivedEventArgs response = new()
            {
                IsActive = _isSilentModeActive
            };
            GetSilentModeActiveAnswerReceived?.Invoke(this, response);
            return Task.FromResult(response);
        }

        public Task<GetStatusLedColorAnswerReceivedEventArgs> SetStatusLedColorAsync(EagleBoardStatusLedColor statusLedColor)
        {
            _statusLedColor = statusLedColor;
            GetStatusLedColorAnswerReceivedEventArgs response = new()
            {
                StatusLedColor = _statusLedColor
            };
            GetStatusLedColorAnswerReceived?.Invoke(this, response);
            return Task.FromResult(response);
        }

        /// <summary>
        /// Writes the flag, then reads it back from _usbs to build the answer.
        /// </summary>
        public Task<GetUsbActiveAnswerReceivedEventArgs> SetUsbActiveAsync(int index, bool value)
        {
            _usbs[index] = value;
            GetUsbActiveAnswerReceivedEventArgs response = new()
            {
                Usb = index,
                IsActive = _usbs[index]
            };
            GetUsbActiveAnswerReceived?.Invoke(this, response);
            return Task.FromResult(response);
        }

        public Task<bool> SetWindowsLicenseAsync(string windowsLicense)
        {
            _windowsLicense = windowsLicense;
            return Task.FromResult(true);
        }

        /// <summary>
        /// Sets IsConnected before raising Connected, so handlers already see true; the call
        /// returns true every time.
        /// </summary>
        public Task<bool> TryConnectAsync()
        {
            IsConnected = true;
            Connected?.Invoke(this, EventArgs.Empty);
            return Task.FromResult(true);
        }

        /// <summary>
        /// Mirrors TryConnectAsync: the flag is cleared before Disconnected is raised.
        /// </summary>
        public void Disconnect()
        {
            IsConnected = false;
            Disconnected?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Only writes a log line; no update runs and no state changes.
        /// </summary>
        public void StartFirmwareUpdate()
        {
            _logService.Write("Starting firmware update...", nameof(EagleBoardEmulator));
        }

        /// <summary>
        /// Next(-9000, 9000) / 100.0 gives -90.00 to 89.99 in steps of 0.01, and the 100.0 keeps
        /// the division in floating point.
        /// </summary>
        public Task<GetInclinationAnswerReceivedEventArgs> GetInclinationAsync()
        {
            GetInclinationAnswerReceivedEventArgs response = new()
            {
                Angle = _random.Next(-9000, +9000) / 100.0,
            };
            GetInclinationAnswerReceived?.Invoke(this, response);
            return Task.FromResult(response);
        }

        /// <summary>
        /// Angle is a whole number from 0 to 359. Error uses integer division, so Next(0, 50) / 10
        /// gives 0 to 4; for example, 37 becomes 3.
        /// </summary>
        public Task<GetCompassAnswerReceivedEventArgs> GetCompassAsync()
        {
            GetCompassAnswerReceivedEventArgs response = new()
            {
                Angle = _random.Next(0, 360),
                Error = _random.Next(0, 50) / 10
            };
            GetCompassAnswerReceived?.Invoke(this, response);
            return Task.FromResult(response);
        }

        /// <summary>
        /// Rejects negative values, checking the threshold first, then updates the shared
        /// _motionSensitivity in place; zero is allowed for both values.
        /// </summary>
        public Task<GetMotionSensitivityAnswerReceivedEventArgs> SetMotionSensitivityAsync(int accelerationThreshold, int maxDuration)
        {
            if (accelerationThreshold < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(accelerationThreshold), "Value must be at least 0");
            }

            if (maxDuration < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(maxDuration), "Value must be at least 0");
            }

            _motionSensitivity.AccelerationThreshold = accelerationThreshold;
            _motionSensitivity.MaxDuration = maxDuration;
            GetMotionSensitivityAnswerReceivedEventArgs response = _motionSensitivity;
            GetMotionSensitivityAnswerReceived?.Invoke(this, response);
            return Task.FromResult(response);
        }

        public Task<GetMotionSensitivityAnswerReceivedEventArgs> GetMotionSensitivityAsync()
        {
            GetMotionSensitivityAnswerReceivedEventArgs response = _motionSensitivity;
            GetMotionSensitivityAnswerReceived?.Invoke(this, response);
            return Task.FromResult(response);
        }

        public Task<GetMotionAnswerReceivedEventArgs> GetMotionAsync()
        {
            GetMotionAnswerReceivedEventArgs answer = new();
            
            // Add random acceleration variation about 6% of the time
            int coinFlip = _random.Next(0, 100);
            int acceleration = 0;
            // Six of the hundred possible coinFlip values (0 to 5) pass this test; otherwise
            // Acceleration stays 0.
            if (coinFlip <= 5) {
                acceleration = _random.Next(0, 200);
            }

            // Scaling by 0.001 turns 0 to 199 into 0 to 0.199.
            answer.Acceleration = acceleration * 0.001;
            
            GetMotionAnswerReceived?.Invoke(this, answer);
            return Task.FromResult(answer);
        }

        /// <summary>
        /// Stores the offset and returns true; GetMotionSensitivityAsync reports _motionSensitivity
        /// without applying it.
        /// </summary>
        public Task<bool> SetMotionSensitivityOffsetAsync(int accelerationThresholdOffset)
        {
            _accelerationThresholdOffset = accelerationThresholdOffset;
            return Task.FromResult(true);
        }

        /// <summary>
        /// Returns a freshly constructed answer with no fields set here.
        /// </summary>
        public Task<GetAccelerationAnswerReceivedEventArgs> GetAccelerationAsync()
        {
            GetAccelerationAnswerReceivedEventArgs answer = new();
            GetAccelerationAnswerReceived?.Invoke(this, answer);
            return Task.FromResult(answer);
        }

        /// <summary>
        /// These network calls report success or return a new, unset answer, keep no state and
        /// raise no events. GetEthernetEnableAsync reports Enabled true whatever
        /// SetEthernetEnableAsync was given.
        /// </summary>
        public Task<bool> SetEthernetEnableAsync(bool bEnabled, bool bSave)
        {
            return Task.FromResult(true);
        }

        public Task<GetEthernetEnabledAnswerReceivedEventArgs> GetEthernetEnableAsync() {
            return Task.FromResult(new GetEthernetEnabledAnswerReceivedEventArgs() { Enabled = true });
        }

        public Task<GetDHCPAnswerReceivedEventArgs> SetNetworkModeAsync(bool bDHCP, bool Save)
        {
            return Task.FromResult(new GetDHCPAnswerReceivedEventArgs());
        }

        public Task<GetDHCPAnswerReceivedEventArgs> GetNetworkModeAsync()
        {
            return Task.FromResult(new GetDHCPAnswerReceivedEventArgs());
        }

        public Task<GetNetworkAnswerReceivedEventArgs> SetStaticNetworkSettingsAsync(NetworkAddresses addrtype, string address, bool Save)
        {
            return Task.FromResult(new GetNetworkAnswerReceivedEventArgs());
        }

        public Task<GetNetworkAnswerReceivedEventArgs> GetStaticNetworkSettingsAsync(NetworkAddresses addrtype)
        {
            return Task.FromResult(new GetNetworkAnswerReceivedEventArgs());
        }

        /// <summary>
        /// The bias and compass calibration calls succeed at once and keep no calibration state.
        /// </summary>
        public Task<bool> StartGBiasCalcAsync()
        {
            return Task.FromResult(true);
        }

        public Task<bool> SaveGBiasValuesAsync()
        {
            return Task.FromResult(true);
        }

        public Task<bool> StartCompassCalibrationAsync()
        {
            return Task.FromResult(true);
        }

        public Task<bool> StopCompassCalibrationAsync()
        {
            return Task.FromResult(true);
        }

        public Task<bool> SaveCompassCalibrationAsync()
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// Returns a fixed quality of 3 directly; CompassCalibrationQualityAnswerReceived is not
        /// raised.
        /// </summary>
        public Task<int> GetCompassCalibrationQualityAsync()
        {
            return Task.FromResult(3);
        }

        /// <summary>
        /// Passes the coeffs field into the answer, so it reflects whatever
        /// SetInclinometerCalibrationCoefficientsAsync stored last.
        /// </summary>
        public Task<GetInclinometerCalibrationDataAnswerReceivedEventArgs> GetInclinometerCalibrationCoefficientsAsync()
        {
            return Task.FromResult(new GetInclinometerCalibrationDataAnswerReceivedEventArgs() { coeff = coeffs });
        }

        public Task<bool> SetInclinometerCalibrationCoefficientsAsync(double[] c)
        {
            // Keeps the caller's array reference without copying it, so later edits the caller
            // makes to that array show up in GetInclinometerCalibrationCoefficientsAsync.
            this.coeffs = c;
            return Task.FromResult(true);
        }

        /// <summary>
        /// Ignores measures and returns an answer with no fields set here.
        /// </summary>
        public Task<GetAccelerationAnswerReceivedEventArgs> GetInclinometerRawMeasureAsync(int measures)
        {
            return Task.FromResult(new GetAccelerationAnswerReceivedEventArgs());
        }

        /// <summary>
        /// Twelve starting coefficients, replaced as a whole by
        /// SetInclinometerCalibrationCoefficientsAsync.
        /// </summary>
        double[] coeffs = { 1, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0 };

        /// <summary>
        /// Starts false. Only the get and set methods below touch it, and neither raises
        /// InclinometerCalibrationEnabledAnswerReceived.
        /// </summary>
        bool bcoeffcalenable;
        public Task<bool> GetInclinometerCalibrationEnabledAsync()
        {
            return Task.FromResult(bcoeffcalenable);
        }

        public Task<bool> SetInclinometerCalibrationEnabledAsync(bool Enabled)
        {
            this.bcoeffcalenable = Enabled;
            return Task.FromResult(true);
        }

        public Task<GetNucStatusAnswerReceivedEventArgs> GetNucStatusAsync()
        {
            // Reports EagleNucStatus.On on every call; SetNucPowerButtonAsync does not change it.
            GetNucStatusAnswerReceivedEventArgs answer = new(){NucStatus = EagleNucStatus.On};
            GetNucStatusAnswerReceived?.Invoke(this, answer);
            return Task.FromResult(answer);
        }

        public Task<bool> SetNucPowerButtonAsync(int time_ms)
        {
            return Task.FromResult(true);
        }

        public Task<bool> SetSaveStorageAsync(bool factoryCalibrationsave, bool Reboot)
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// Accepts any port and value without storing them, so GetIOPortAsync and
        /// GetIOAllPortsAsync are unaffected.
        /// </summary>
        public Task<bool> SetIOPortAsync(EagleIOPorts port, bool val)
        {
            return Task.FromResult(true);
        }

        public Task<GetIOPortAnswerReceivedEventArgs> GetIOPortAsync(EagleIOPorts port)
        {
            // Answers portIN1 with Status true whatever port is requested, and raises no event.
            return Task.FromResult(new GetIOPortAnswerReceivedEventArgs(){eagleIOPort=EagleIOPorts.portIN1, Status=true});
        }

        public Task<GetIOAllPortsAnswerReceivedEventArgs> GetIOAllPortsAsync()
        {
            // Each call inverts In1, Out1 and Out2 from the previous answer, and that answer is
            // stored on the next line. Starting from true, false, true, the first call gives
            // false, true, false and the second gives true, false, true again. ResetButton is
            // false in every answer.
            GetIOAllPortsAnswerReceivedEventArgs answer = new() { 
                In1 = !this._lastIoAllPorts.In1,
                Out1 = !this._lastIoAllPorts.Out1,
                Out2 = !this._lastIoAllPorts.Out2,
                ResetButton = false 
            };
            _lastIoAllPorts = answer;
            GetIOAllPortsAnswerReceived?.Invoke(this,answer);
            return Task.FromResult(answer);
        }

        /// <summary>
        /// The port configuration setters return true without storing anything, and the getters
        /// return a new, unset answer and raise no event.
        /// </summary>
        public Task<bool> SetInputPortConfigurationAsync(EagleInputPortAction inAction, int setOnEvent, int resetOnEvent, bool isNC)
        {
            return Task.FromResult(true);
        }

        public Task<GetInputPortConfigurationAnswerReceivedEventArgs> GetInputPortConfigurationAsync()
        {
            return Task.FromResult(new GetInputPortConfigurationAnswerReceivedEventArgs());
        }

        public Task<bool> SetOutputPortConfigurationAsync(EagleOutputPortMode mode, int pulseDuration, int pulseRepetitions, bool isNC)
        {
            return Task.FromResult(true);
        }

        public Task<GetOutputPortConfigurationAnswerReceivedEventArgs> GetOutputPortConfigurationAsync()
        {
            return Task.FromResult(new GetOutputPortConfigurationAnswerReceivedEventArgs());
        }
    }
}
