// Plain stand-in of the USB/serial power box device (power boards and probe board) for runs and tests on this
// machine. It reads "#CMD;args!" commands from one end of a pty pair, keeps the state it is told and answers
// from an in-memory state that tests can set: power boards answer "CODE;args!\r", the probe board "#CODE;args!".
using System.Globalization;
using System.IO.Ports;

namespace EagleBox;

public sealed class EagleBoxDevice : IDisposable
{
    public static readonly string[] Models = ["Eagle3", "Eagle4", "EagleLe", "Eagle5", "Eagle6", "Ecco"];

    private readonly SerialPort _port;
    private readonly object _sync = new();
    private readonly object _write = new();
    private readonly bool _is3, _is5, _is6, _isEcco, _hasEye;
    private readonly DateTime _started = DateTime.UtcNow;
    private Thread? _reader;
    private volatile bool _stop;
    private bool _tripPending;

    /// <summary>Raised when the reader ends because the port failed (not on Dispose).</summary>
    public event Action? Stopped;
    /// <summary>Gets each command received ("> ...") and each answer sent ("< ...").</summary>
    public Action<string>? Log;

    public string Model { get; }
    public string PortPath { get; }
    public bool IsRunning => _reader is { IsAlive: true };

    #region State (ports and limits are indexed 1-7; index 0 is the supply)
    public string FirmwareVersion;
    public string SerialNumber;
    public string WindowsLicense = "WindowsLicense";
    public int SupplyMillivolts = 12300;
    /// <summary>What the board itself draws; added to the port loads in the GC total.</summary>
    public int IdleMilliamps = 300;
    public readonly bool[] PortActive = new bool[8];
    /// <summary>Set points of ports 5-7 (on Eagle3 the voltage is also the port's on/off state).</summary>
    public readonly int[] PortMillivolts = [0, 0, 0, 0, 0, 3000, 3000, 3000];
    /// <summary>Load each port draws while it is on; an off port reads 0.</summary>
    public readonly int[] PortMilliamps = new int[8];
    public readonly int[] CurrentLimitsMilliamps = [16000, 3000, 3000, 8000, 8000, 3000, 3000, 3000];
    /// <summary>Over-current flags sent in FC: [0] supply fault, [1..7] ports. Switching a port on clears its flag.</summary>
    public readonly bool[] OverCurrent = new bool[8];
    public readonly bool[] UsbActive = [false, true, true, true, true];
    public bool DarkMode, SilentMode;
    public int StatusLedColor;
    public int Beeps, LastBeepDuration, UsbHubResets, CpuResets, StorageSaves, FactoryStorageSaves;
    public bool FirmwareUpgradeRequested;

    // Light sensors ("eyes"), GPS, motion sensors
    public readonly int[] Light = [0, 500, 500];
    /// <summary>Sensor whose reading the SA answer reports.</summary>
    public int LastLightSensor = 1;
    public readonly int[] LightSensorCentiCelsius = [0, 2500, 2500];
    public readonly int[] LightParameters = [1599204019, 1000000, 1000000, 35, 35, 455, 455, 1, 1522, 10];
    public int GpsFix = 1, Satellites = 7, Hdop = 1, Altitude = 300;
    public double Latitude = 45.1234567, Longitude = 8.1234567;
    /// <summary>GPS time in UTC; null reports the current time.</summary>
    public DateTime? GpsTime;
    public double Inclination = 1.5, CompassAngle = 180, CompassError = 2.5, Motion, AccelerationX, AccelerationY, AccelerationZ = 1;
    public int MotionThreshold = 100, MotionDuration = 10, MotionThresholdOffset;

    // Eagle6: network, NUC, calibrations, control I/O
    public bool EthernetEnabled = true, Dhcp = true;
    public string IpAddress = "192.168.1.50", NetMask = "255.255.255.0", Gateway = "192.168.1.1";
    /// <summary>0 On, 1 Off, 2 Standby; a NUC button press (SNB) switches On to Off and anything else to On.</summary>
    public int NucStatus;
    public int LastNucButtonMilliseconds;
    public bool GBiasCalculating, CompassCalibrating, InclinometerCompensation;
    /// <summary>Answer STORAGEsave with STORAGEsaveKO (a failing save).</summary>
    public bool StorageSaveFails;
    public int GBiasMilliseconds = 1000, CompassQuality = 80, CompassCalibrationSaves, GBiasSaves;
    public readonly double[] InclinometerCoefficients = [1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0];
    /// <summary>I/O ports 1-4 as numbered on the wire: OUT1, OUT2, IN1, reset button.</summary>
    public readonly bool[] IoPorts = new bool[5];
    /// <summary>Input port: action, set-on-event mask, reset-on-event mask, normally closed.</summary>
    public readonly int[] InputPortConfiguration = [0, 0, 0, 0];
    /// <summary>Output port: mode, pulse duration, pulse repetitions, normally closed.</summary>
    public readonly int[] OutputPortConfiguration = [0, 500, 1, 0];

    // Ecco probe board (NaN marks a sensor in error; its status bit is then set)
    public double Temperature = 22.5, Humidity = 47.2, Pressure = 967;
    public readonly double[] ProbeTemperatures = [double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, 18.5, 19.5, 20.5];
    /// <summary>Status bits besides the sensor errors; 512 = not calibrated, cleared with the 64/128/256 bits by CA.</summary>
    public int EccoStatus = 512;
    public int EccoLs, Calibrations;
    public bool EccoStatusLed = true;
    /// <summary>Answer GW with the first probe board's 8-field ECCO reply instead of the 11-field ECCO2 one.</summary>
    public bool EccoFirstVersion;
    #endregion

    public EagleBoxDevice(string model, string portPath, int baudRate = 0)
    {
        if (!Models.Contains(model)) throw new ArgumentException($"model must be one of {string.Join(", ", Models)}", nameof(model));
        Model = model;
        PortPath = portPath;
        _is3 = model == "Eagle3";
        _is5 = model == "Eagle5";
        _is6 = model == "Eagle6";
        _isEcco = model == "Ecco";
        _hasEye = model is "Eagle4" or "Eagle5" or "Eagle6";
        FirmwareVersion = model switch { "Eagle4" => "4.2.0", "EagleLe" => "4.5.0", "Eagle5" => "5.16.0", "Eagle6" => "6.2.0", "Ecco" => "2.1", _ => "3.0.0" };
        SerialNumber = _isEcco ? "ECCO20001" : model.ToUpperInvariant() + "-0001";
        if (_is3) PortMillivolts[5] = PortMillivolts[6] = PortMillivolts[7] = 0;
        if (baudRate <= 0) baudRate = _is5 || _is6 ? 115200 : 9600;
        _port = new SerialPort(portPath, baudRate, Parity.None, 8, StopBits.One) { WriteTimeout = 1000 };
    }

    public void Start()
    {
        _port.Open();
        _reader = new Thread(ReadLoop) { IsBackground = true, Name = "EagleBox " + Model };
        _reader.Start();
    }

    public void Dispose()
    {
        // Closing the port ends the blocked read (a read timeout could drop a byte that arrives as it expires).
        _stop = true;
        _port.Dispose();
        _reader?.Join(1000);
    }

    #region Unsolicited messages
    /// <summary>Sets a port's load; a load over the port's limit switches it off and sends FC.</summary>
    public void SetLoad(int port, int milliamps)
    {
        lock (_sync)
        {
            PortMilliamps[port] = milliamps;
            if (Trip() && !_is3) Send(Fc());
        }
    }

    /// <summary>Flags an over-current on a port (switching it off) or, with 0, a supply fault, and sends FC.</summary>
    public void TripOverCurrent(int port)
    {
        lock (_sync)
        {
            OverCurrent[port] = true;
            if (port > 0) SwitchOff(port);
            if (!_is3) Send(Fc());
        }
    }

    public void PressResetButton() => Send("BT");

    /// <summary>Eagle5 reports detected motion on its own with MD.</summary>
    public void SignalMotion() => Send(A("MD", Motion, MotionDuration));

    /// <summary>Sends any answer as the board would (without framing).</summary>
    public void Send(string answers)
    {
        lock (_write)
        {
            foreach (string answer in answers.Split('\n'))
            {
                try { _port.Write(_isEcco ? "#" + answer + "!" : answer + "!\r"); }
                catch (Exception ex) when (ex is InvalidOperationException or IOException or TimeoutException) { return; }
                Log?.Invoke("< " + answer);
            }
        }
    }
    #endregion

    private void ReadLoop()
    {
        var frame = new System.Text.StringBuilder();
        var buffer = new byte[256];
        bool inFrame = false;
        while (!_stop)
        {
            int n;
            try { n = _port.BaseStream.Read(buffer, 0, buffer.Length); }
            catch (Exception) { n = 0; }
            if (n <= 0) { if (!_stop) Stopped?.Invoke(); break; }
            foreach (byte b in buffer.AsSpan(0, n))
            {
                if (b == '#') { frame.Clear(); inFrame = true; }
                else if (b == '!' && inFrame) { inFrame = false; Handle(frame.ToString()); }
                else if (inFrame) frame.Append((char)b);
            }
        }
    }

    private void Handle(string command)
    {
        Log?.Invoke("> " + command);
        int semi = command.IndexOf(';');
        string code = semi < 0 ? command : command[..semi];
        string[] args = semi < 0 ? [] : command[(semi + 1)..].Split(';');
        string? answer;
        lock (_sync)
        {
            try { answer = _isEcco ? Ecco(code, args) : Board(code, args); }
            catch (Exception ex) when (ex is FormatException or IndexOutOfRangeException or OverflowException) { answer = null; }
            if (_tripPending && !_is3) answer = answer is null ? Fc() : answer + "\n" + Fc();
            _tripPending = false;
        }
        if (answer is not null) Send(answer);
    }

    /// <summary>The power boards. Eagle3 numbers ports 1-4 as 3..0, ports 5-7 as 2..0 and USB ports as 0..3.</summary>
    private string? Board(string code, string[] a)
    {
        int I(int k) => int.Parse(a[k], CultureInfo.InvariantCulture);
        switch (code)
        {
            case "GR" when !_is3: return A("GR", FirmwareVersion);
            case "GS": return A("GS", SupplyMillivolts);
            case "GC" when _is3: return A("GC", Load(4), Load(3), Load(2), Load(1), Load(7), Load(6), Load(5));
            case "GC": return A("GC", TotalMilliamps, Load(1), Load(2), Load(3), Load(4), Load(5), Load(6), Load(7));
            case "SCL" when !_is3:
                CurrentLimitsMilliamps[R(I(0), 0, 7)] = I(1);
                _tripPending |= Trip();
                return "SCLOK";
            case "SP":
            {
                int p = _is3 ? 4 - R(I(0), 0, 3) : R(I(0), 1, 7);
                PortActive[p] = I(1) != 0;
                if (PortActive[p]) OverCurrent[p] = false;
                _tripPending |= Trip();
                return A("SPOK", a[0], PortActive[p]);
            }
            case "GP":
            {
                int p = _is3 ? 4 - R(I(0), 0, 3) : R(I(0), 1, 7);
                return A("GPOK", a[0], PortActive[p]);
            }
            case "SV" when _is3:
            {
                int p = 7 - R(I(0), 0, 2), mv = R(I(1), 0, 12000);
                PortMillivolts[p] = mv;
                PortActive[p] = mv > 0;
                if (PortActive[p]) OverCurrent[p] = false;
                _tripPending |= Trip();
                return A("SVOK", a[0], PortMillivolts[p]);
            }
            case "SV":
            {
                int p = I(0), mv = I(1);
                if (p is < 5 or > 7 || mv is < 0 or > 12000) return A("SVKO", p);
                PortMillivolts[p] = mv;
                return A("SVOK", p, mv);
            }
            case "GV" when _is3: return A("GVOK", a[0], PortMillivolts[7 - R(I(0), 0, 2)]);
            case "GV":
            {
                int p = R(I(0), 1, 7);
                return A("GVOK", p, p >= 5 ? PortMillivolts[p] : PortActive[p] ? SupplyMillivolts : 0);
            }
            case "SH":
            {
                int u = _is3 ? R(I(0), 0, 3) + 1 : R(I(0), 1, 4);
                UsbActive[u] = I(1) != 0;
                return A("SHOK", a[0], UsbActive[u]);
            }
            case "GH": return A("GHOK", a[0], UsbActive[_is3 ? R(I(0), 0, 3) + 1 : R(I(0), 1, 4)]);
            case "SM" when !_is3: SilentMode = I(0) != 0; return A("SMOK", SilentMode);
            case "GM" when !_is3: return A("GM", SilentMode);
            case "SD" when !_is3: DarkMode = I(0) != 0; return A("SDOK", DarkMode);
            case "GD" when !_is3: return A("GD", DarkMode);
            case "SU" when !_is3: StatusLedColor = I(0); return A("SUOK", StatusLedColor);
            case "GU" when !_is3: return A("GUOK", StatusLedColor);
            case "RH": UsbHubResets++; return "RHOK";
            case "CR": CpuResets++; return "CROK";
            case "PB": LastBeepDuration = I(0); Beeps++; return "PBOK";
            case "SS74": SerialNumber = a.Length > 0 ? a[0] : ""; return "SS74OK";
            case "GS74": return A("GS74", SerialNumber);
            case "SL74": WindowsLicense = a.Length > 0 ? a[0] : ""; return "SL74OK";
            case "GL74": return A("GL74", WindowsLicense);
            case "FWUPGRADE" when _is5 || _is6: FirmwareUpgradeRequested = true; return null;

            // Light sensors and GPS (not on Eagle3 nor EagleLe)
            case "GPS" when _hasEye:
            {
                DateTime t = GpsTime ?? DateTime.UtcNow;
                return A("GPS", GpsFix, Satellites, Hdop, t.Year, t.Month, t.Day, t.Hour, t.Minute, t.Second,
                    (long)Math.Round(Latitude * 1e7), (long)Math.Round(Longitude * 1e7), Altitude);
            }
            case "SA" when _hasEye: return "SAOK\n" + A("SA", LastLightSensor, Light[LastLightSensor]);
            case "GL" when _hasEye: return A("GL", Light[1], Light[2]);
            case "GW" when _hasEye && !_is6: return A("GW", LightSensorCentiCelsius[1], LightSensorCentiCelsius[2]);
            case "SF" when _hasEye:
                if (a.Length != 10) return null;
                for (int k = 0; k < 10; k++) LightParameters[k] = I(k);
                return "SFOK";
            case "GF" when _hasEye: return A("GF", LightParameters.Cast<object>().ToArray());

            // Motion sensors
            case "LSMh" when _is5 || _is6: return A("LSMh", Inclination);
            case "LSMacc" when _is5: return A("Acc", AccelerationX, AccelerationY, AccelerationZ);
            case "LSMacc" when _is6: return A("LSMacc", Milli(AccelerationX), Milli(AccelerationY), Milli(AccelerationZ));
            case "Smot" when _is5: MotionThreshold = I(0); MotionDuration = I(1); return A("SmotOK", MotionThreshold, MotionDuration);
            case "Gmot" when _is5: return A("GmotOK", MotionThreshold, MotionDuration);
            case "Smoff" when _is5: MotionThresholdOffset = I(0); return A("SmoffOK", MotionThresholdOffset);
            case "LSMc" when _is6: return A("LSMc", CompassAngle, CompassError);
            case "LSS" when _is6: return A("LSS", (int)Math.Round(Motion * 100));
            case "LSMgbiasCalc" when _is6:
                GBiasCalculating = true;
                Task.Delay(GBiasMilliseconds).ContinueWith(_ => { GBiasCalculating = false; if (!_stop) Send("LSMgbiasCalcDONE"); });
                return "LSMgbiasCalcSTARTED";
            case "LSMgbiasW" when _is6: GBiasSaves++; return "LSMgbiasWOK";
            case "LSMmcS" when _is6: CompassCalibrating = true; return "LSMmcSOK";
            case "LSMmcE" when _is6: CompassCalibrating = false; return "LSMmcEOK";
            case "LSMmcW" when _is6: CompassCalibrationSaves++; return "LSMmcWOK";
            case "LSMmcG" when _is6: return A("LSMmcG", CompassQuality);
            case "Gcal" when _is6: return A("Gcal", InclinometerCoefficients.Cast<object>().ToArray());
            case "Scal" when _is6:
                if (a.Length != 12) return null;
                for (int k = 0; k < 12; k++) InclinometerCoefficients[k] = double.Parse(a[k], CultureInfo.InvariantCulture);
                return "ScalOK";
            case "LSMaccCompGet" when _is6: return A("LSMaccCompGet", InclinometerCompensation);
            case "LSMaccCompSet" when _is6: InclinometerCompensation = I(0) != 0; return "LSMaccCompSetOK";

            // Eagle6 network, storage, NUC and control I/O
            case "GETH" when _is6: return A("GETH", EthernetEnabled);
            case "SETH" when _is6: EthernetEnabled = I(0) != 0; return "SETHOK";
            case "NETMODEGET" when _is6: return A("NETMODEGET", Dhcp);
            case "NETMODESET" when _is6: Dhcp = I(0) != 0; return "NETMODESETOK";
            case "NETIPGET" when _is6: return A("NETIPGET", IpAddress);
            case "NETMASKGET" when _is6: return A("NETMASKGET", NetMask);
            case "NETGTWGET" when _is6: return A("NETGTWGET", Gateway);
            case "NETIPSET" when _is6: IpAddress = a[0]; return "NETSETOK";
            case "NETMASKSET" when _is6: NetMask = a[0]; return "NETSETOK";
            case "NETGTWSET" when _is6: Gateway = a[0]; return "NETSETOK";
            case "STORAGEsave" when _is6 && StorageSaveFails: return "STORAGEsaveKO";
            case "STORAGEsave" when _is6: StorageSaves++; if (a.Length > 0 && I(0) != 0) CpuResets++; return "STORAGEsaveOK";
            case "STORAGEFACTORYsave" when _is6: FactoryStorageSaves++; if (a.Length > 0 && I(0) != 0) CpuResets++; return "STORAGEFACTORYsaveOK";
            case "GNS" when _is6: return A("GNS", NucStatus);
            case "SNB" when _is6: LastNucButtonMilliseconds = I(0); NucStatus = NucStatus == 0 ? 1 : 0; return "SNBOK";
            case "SIO" when _is6: IoPorts[R(I(0), 1, 4)] = I(1) != 0; return "SIOOK";
            case "GIO" when _is6: return A("GIOOK", a[0], IoPorts[R(I(0), 1, 4)]);
            case "GAIO" when _is6: return A("GAIOOK", (IoPorts[1] ? 1 : 0) | (IoPorts[2] ? 2 : 0) | (IoPorts[3] ? 4 : 0) | (IoPorts[4] ? 8 : 0));
            case "SINC" when _is6 && a.Length == 4: for (int k = 0; k < 4; k++) InputPortConfiguration[k] = I(k); return "SINCOK";
            case "GINC" when _is6: return A("GINC", InputPortConfiguration.Cast<object>().ToArray());
            case "SOUTC" when _is6 && a.Length == 4: for (int k = 0; k < 4; k++) OutputPortConfiguration[k] = I(k); return "SOUTCOK";
            case "GOUTC" when _is6: return A("GOUTC", OutputPortConfiguration.Cast<object>().ToArray());
            default: return null;
        }
    }

    /// <summary>The probe board: GW sensors, CA calibration, SL status LED.</summary>
    private string? Ecco(string code, string[] a)
    {
        switch (code)
        {
            case "GW":
                int status = EccoStatus | (double.IsNaN(Pressure) ? 1 : 0) | (double.IsNaN(Humidity) ? 2 : 0) | (double.IsNaN(Temperature) ? 4 : 0)
                    | (double.IsNaN(ProbeTemperatures[7]) ? 8 : 0) | (double.IsNaN(ProbeTemperatures[6]) ? 16 : 0) | (double.IsNaN(ProbeTemperatures[5]) ? 32 : 0);
                // Each field carries a three-character prefix before its value.
                return EccoFirstVersion
                    ? A("ECCO", "FV=" + FirmwareVersion, "LS=" + EccoLs, "ST=" + status, "TA=" + C(Temperature), "HA=" + C(Humidity),
                        "T7=" + C(ProbeTemperatures[7]), "T6=" + C(ProbeTemperatures[6]), "T5=" + C(ProbeTemperatures[5]))
                    : A("ECCO2", "FV=" + FirmwareVersion, "LS=" + EccoLs, "SN=" + SerialNumber, "ST=" + status, "TA=" + C(Temperature),
                        "HA=" + C(Humidity), "PA=" + C(Pressure), "T7=" + C(ProbeTemperatures[7]), "T6=" + C(ProbeTemperatures[6]),
                        "T5=" + C(ProbeTemperatures[5]), "UT=" + (int)(DateTime.UtcNow - _started).TotalSeconds);
            case "CA": EccoStatus &= ~960; Calibrations++; return "CAOK";
            case "SL": EccoStatusLed = int.Parse(a[0], CultureInfo.InvariantCulture) != 0; return "SLOK";
            default: return null;
        }
    }

    public int TotalMilliamps => IdleMilliamps + Enumerable.Range(1, 7).Sum(Load);

    private int Load(int port) => PortActive[port] ? PortMilliamps[port] : 0;

    /// <summary>Switches off every port whose load is over its limit and flags the supply when the total is over its limit; true if a flag rose.</summary>
    private bool Trip()
    {
        bool tripped = false;
        for (int p = 1; p <= 7; p++)
        {
            if (PortActive[p] && PortMilliamps[p] > CurrentLimitsMilliamps[p])
            {
                SwitchOff(p);
                OverCurrent[p] = tripped = true;
            }
        }
        bool supplyFault = TotalMilliamps > CurrentLimitsMilliamps[0];
        tripped |= supplyFault && !OverCurrent[0];
        OverCurrent[0] = supplyFault;
        return tripped;
    }

    /// <summary>On Eagle3 a port 5-7 is off at 0 V.</summary>
    private void SwitchOff(int port)
    {
        PortActive[port] = false;
        if (_is3 && port >= 5) PortMillivolts[port] = 0;
    }

    private string Fc() => A("FC", OverCurrent.Cast<object>().ToArray());

    private static int R(int value, int min, int max) => value >= min && value <= max ? value : throw new FormatException();

    private static long Milli(double value) => (long)Math.Round(value * 1000);

    private static int C(double value) => double.IsNaN(value) ? 0 : (int)Math.Round(value * 100);

    private static string A(string code, params object[] args)
    {
        if (args.Length == 0) return code;
        return code + ";" + string.Join(";", args.Select(v => v switch
        {
            bool b => b ? "1" : "0",
            double d => d.ToString("0.#######", CultureInfo.InvariantCulture),
            IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
            _ => v.ToString(),
        }));
    }
}
