/*
 * Runs a small HTTP JSON API on port 1380 that reports and changes the state of the Eagle board,
 * its output ports, the Ecco sensor board and COM device lists. The constructor sets up the
 * listener and starts a background firmware-version read. Start arms an asynchronous accept loop
 * in which OnRequestReceived maps each URL path to a ParseRequest handler, serializes the returned
 * answer object to UTF-8 JSON and re-arms for the next request, so requests are handled one after
 * another. Getters read the latest samples from the history service and names from the entity
 * service, while setters update those caches and send board commands without awaiting them. A
 * dictionary of physical COM ports is kept in step with the ghost-device searcher's observable
 * collection and guarded by a lock shared by the change handler and the /getcom reader.
 */
using System.Collections.Specialized;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Security.Principal;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Web;
using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;
using EagleManager.Data;
using EagleManager.Extensions;

namespace EagleManager.Services;

/// <summary>
/// Every answer carries a result field, "OK" for success or "KO" for an ErrorAnswer, and invalid
/// input produces an error answer rather than an HTTP error status, since the status code is left
/// at the HttpListener default of 200.
/// </summary>
public class HttpServerService : IHttpServerService
{
    /// <summary>
    /// Query numbers are parsed with the invariant culture so that "11.5" means eleven and a half
    /// even on a machine whose culture uses a decimal comma.
    /// </summary>
    private static readonly IFormatProvider InvariantFormat = CultureInfo.InvariantCulture;
    /// <summary>
    /// Used for the GPS date and time strings so their layout does not follow the machine's
    /// regional settings; "d" gives month/day/year and "T" gives 24-hour hours:minutes:seconds.
    /// </summary>
    private static readonly IFormatProvider InvariantDateTimeFormat = DateTimeFormatInfo.InvariantInfo;

    private readonly ILogService _logService;
    private readonly IEagleBoardService _eagleBoardService;
    private readonly IEccoBoardService _eccoBoardService;
    private readonly IHistoryService _historyService;
    private readonly IEntityService _entityService;
    private readonly IInterfaceLockService _interfaceLockService;
    private readonly IPowerButtonService _powerButtonService;
    private readonly IPreferencesService _preferenceService;
    private readonly IJalletixDevicesService _jalletixDevicesService;

    /// <summary>
    /// Source of the physical COM device collection that is mirrored into
    /// _physicalCOMFullDeviceList.
    /// </summary>
    private readonly ICOMGhostDevicesSearcherService _ghostAvailableDevicesService;

    /// <summary>
    /// Single listener owned by this service; its prefix is chosen once in the constructor.
    /// </summary>
    private readonly HttpListener _listener;
    /// <summary>
    /// Shared by every response; no naming policy is set, so the lower-case answer property names
    /// appear in the JSON exactly as written.
    /// </summary>
    private readonly JsonSerializerOptions _jsonSerializerOptions;
    private readonly Encoding _encoding;

    /// <summary>
    /// Prefix used when the process owner is not the Administrators group, reachable only through
    /// the host name localhost.
    /// </summary>
    private const string Url = "http://localhost:1380/";
    /// <summary>
    /// Wildcard host prefix used for administrators, accepting requests addressed to any host name
    /// on port 1380; HttpListener normally needs elevation or a URL reservation to register such a
    /// prefix.
    /// </summary>
    private const string AdminUrl = "http://*:1380/";

    /// <summary>
    /// Filled in by GetFirmwareVersionAsync when the board answers; /getinfo reports null for it
    /// until then.
    /// </summary>
    private string _firmwareVersion;

    /// <summary>
    /// Port name to device ID map served by /getcom; it starts as a copy of the searcher's
    /// collection, is updated by PhysicalCOMFullDeviceList_CollectionChanged, and every access
    /// takes a lock on the dictionary itself.
    /// </summary>
    private readonly Dictionary<string, string> _physicalCOMFullDeviceList;

    /// <summary>
    /// Stores the services, copies the COM list, subscribes to its changes, builds the listener and
    /// serializer settings, and launches the firmware read; the listener does not serve anything
    /// until Start is called.
    /// </summary>
    public HttpServerService(
        ILogService logService,
        IEagleBoardService eagleBoardService,
        IEccoBoardService eccoBoardService,
        IHistoryService historyService,
        IEntityService entityService,
        IInterfaceLockService interfaceLockService,
        IPowerButtonService powerButtonService,
        IPreferencesService preferencesService,
        IJalletixDevicesService jalletixDevicesService,
        ICOMGhostDevicesSearcherService ghostAvailableDevicesService
    )
    {
        _logService = logService;
        _eagleBoardService = eagleBoardService;
        _eccoBoardService = eccoBoardService;
        _historyService = historyService;
        _entityService = entityService;
        _interfaceLockService = interfaceLockService;
        _powerButtonService = powerButtonService;
        _preferenceService = preferencesService;
        _jalletixDevicesService = jalletixDevicesService;
        _ghostAvailableDevicesService = ghostAvailableDevicesService;

        // Copies the current devices keyed by port name; two devices with the same port name would
        // make ToDictionary throw and the constructor fail.
        _physicalCOMFullDeviceList = _ghostAvailableDevicesService.physicalCOMFullDeviceList.ToDictionary(d => d.PortName, d => d.deviceID);

        // From here on, additions and removals on the source collection are replayed onto the
        // copy.
        _ghostAvailableDevicesService.physicalCOMFullDeviceList.CollectionChanged += PhysicalCOMFullDeviceList_CollectionChanged;

        _listener = new HttpListener();

        // The prefix depends on whether the owner SID of the current Windows identity is the
        // built-in Administrators group.
        var owner = WindowsIdentity.GetCurrent().Owner;

        if (owner.IsWellKnown(WellKnownSidType.BuiltinAdministratorsSid))
            _listener.Prefixes.Add(AdminUrl);
        else
            _listener.Prefixes.Add(Url);

        _jsonSerializerOptions = new JsonSerializerOptions
        {
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
        };

        _encoding = Encoding.UTF8;

        // Not awaited: the constructor returns at once and _firmwareVersion is set whenever the
        // board answers.
        GetFirmwareVersionAsync();
    }

    /// <summary>
    /// Begins listening and arms the first asynchronous accept; each later accept is armed by
    /// OnRequestReceived after it has answered.
    /// </summary>
    public void Start()
    {
        _listener.Start();
        _listener.BeginGetContext(OnRequestReceived, _listener);
    }

    /// <summary>
    /// Stops the listener; OnRequestReceived returns without re-arming when EndGetContext throws an
    /// HttpListenerException, which is how the accept loop ends.
    /// </summary>
    public void Stop()
    {
        _listener.Stop();
    }

    /// <summary>
    /// BeginGetContext callback, run once per incoming request. It dispatches on the path, writes
    /// the JSON answer and only then arms the next accept, so at most one request is processed at a
    /// time.
    /// </summary>
    private void OnRequestReceived(IAsyncResult result)
    {
        HttpListener listener = result.AsyncState as HttpListener;

        HttpListenerContext context;

        // A failure here returns before the re-arm at the end of the method, so the listener
        // accepts no further requests.
        try { context = listener.EndGetContext(result); }
        catch (HttpListenerException) { return; }

        HttpListenerRequest request = context.Request;
        HttpListenerResponse response = context.Response;

        // Parameters come from the URL query only; the request body and HTTP method play no part
        // in routing, so GET and POST reach the same handler.
        NameValueCollection query = HttpUtility.ParseQueryString(request.Url.Query);

        // Path matching is exact and case-sensitive, so "/GetInfo" gets the unknown-request error.
        // The root path yields null, which becomes an empty body, and /geteye and /getgps are
        // reported as unknown on the EagleLe model. Example: /getregout?idx=6 reaches
        // ParseRequestGetRegOut with query["idx"] equal to "6".
        object answerObject = request.Url.AbsolutePath switch
        {
            "/" => null,

            "/getinfo" => ParseRequestGetInfo(query),

            "/getsupply" => ParseRequestGetSupply(query),
            "/getregout" => ParseRequestGetRegOut(query),
            "/getpwrout" => ParseRequestGetPwrOut(query),
            "/getpwrhub" => ParseRequestGetPwrHub(query),

            "/setregout" => ParseRequestSetRegOut(query),
            "/setpwrout" => ParseRequestSetPwrOut(query),
            "/setpwrhub" => ParseRequestSetPwrHub(query),

            "/getecco" => ParseRequestGetEcco(query),
            "/connectecco" => ParseRequestConnectEcco(query),

            "/lockinterface" => ParseRequestLockInterface(query),
            "/beep" => ParseRequestBeep(query),

            "/setdarkmode" => ParseRequestSetDarkMode(query),
            "/getdarkmode" => ParseRequestGetDarkMode(query),

            "/geteye" => Eagle.Model == EagleModel.EagleLe ? UnknownRequestError : ParseRequestGetEye(query),
            "/getgps" => Eagle.Model == EagleModel.EagleLe ? UnknownRequestError : ParseRequestGetGps(query),

            "/getall" => ParseRequestGetAll(query),

            "/presspowerbutton" => ParseRequestPressPowerButton(query),

            "/getvirtualcom" => ParseRequestVirtualCOM(query),
            "/getcom" => ParseRequestPhyCOM(query),

            _ => UnknownRequestError
        };

        try
        {
            // Empty by default so a null answer produces a Content-Length of 0.
            byte[] responseBuffer = Array.Empty<byte>();

            if (answerObject != null)
            {
                // The static type here is object, which System.Text.Json serializes by its runtime
                // type, so each answer class's own properties are written; the object-typed
                // sections of GetAllAnswer are expanded the same way.
                string answerJson = JsonSerializer.Serialize(answerObject, _jsonSerializerOptions);
                responseBuffer = _encoding.GetBytes(answerJson);
            }

            response.ContentEncoding = _encoding;
            // Set before the body is written and equal to the buffer length, including for HEAD,
            // where no body follows.
            response.ContentLength64 = responseBuffer.Length;
            response.ContentType = "application/json";

            // HEAD requests get the same headers, including the length of the body a GET would
            // return, but no body.
            if (request.HttpMethod != HttpMethod.Head.Method)
                response.OutputStream.Write(responseBuffer, 0, responseBuffer.Length);

            response.Close();
        }
        catch (HttpListenerException ex)
        {
            // Worker/User process have been terminated, this service can be stopped, no need to throw exception.
            _logService.Write(ex, GetType().Name);
        }
        catch (Exception ex)
        {
            // For other failures, such as a serialization error, the response is still closed so
            // the client gets an answer; the accept below is armed in every case.
            _logService.Write(ex, GetType().Name);
            response.Close();
        }

        // We wait for the next request.
        listener.BeginGetContext(OnRequestReceived, listener);
    }

    /// <summary>
    /// Asks the board for its firmware version once and caches the string; it is started from the
    /// constructor without awaiting.
    /// </summary>
    private async Task GetFirmwareVersionAsync()
    {
        var resfw = await _eagleBoardService.GetFirmwareVersionAsync();
        _firmwareVersion = resfw.FirmwareVersion;
    }

    /// <summary>
    /// Answers /getinfo from the static Eagle values and the cached firmware version; the query is
    /// not read.
    /// </summary>
    private object ParseRequestGetInfo(NameValueCollection query)
    {
        return new GetInfoAnswer
        {
            managerversion = Eagle.ManagerVersion,
            firmwareversion = _firmwareVersion,
            serialnumber = Eagle.SerialNumber
        };
    }

    private object ParseRequestGetSupply(NameValueCollection query)
    {
        // Latest supply voltage from history, or whatever LatestValueOrDefault yields when there
        // is no sample yet.
        double voltage = _historyService.SupplyVoltages.LatestValueOrDefault();

        return new GetSupplyAnswer
        {
            supply = voltage
        };
    }

    /// <summary>
    /// Answers /getregout for the regulated outputs, which use indexes 5 to 7 in the history arrays
    /// and port tables.
    /// </summary>
    private object ParseRequestGetRegOut(NameValueCollection query)
    {
        string indexStr = query["idx"];

        if (indexStr == null)
            return new ErrorAnswer { error = "Missing 'idx' param" };

        int idx;

        // Unparsable or out-of-range text becomes -1, which the range check rejects; for example
        // "idx=" gives an empty string, a FormatException and then "Invalid index".
        try { idx = int.Parse(indexStr, InvariantFormat); }
        catch (Exception ex) when (ex is FormatException or OverflowException) { idx = -1; }

        // Only 5, 6 and 7 pass; the value is then used both as an array index and, cast directly,
        // as a VoltagePortId.
        if (idx < 5 || idx > 7)
            return new ErrorAnswer { error = "Invalid index" };

        // Measured values come from the newest history samples at the same index.
        double voltage = _historyService.OutputVoltages[idx].LatestValueOrDefault();
        double current = _historyService.OutputCurrents[idx].LatestValueOrDefault();
        double power = _historyService.OutputPowers[idx].LatestValueOrDefault();

        // Label and requested voltage come from the per-port data service, not from the board.
        var portDataService = _entityService.GetVoltagePortDataService((VoltagePortId)idx);

        string portName = portDataService.DisplayName;
        double voltageSetting = portDataService.VoltageSetting;
        // Status is the last known active flag for the port, sent as 1 or 0.
        int isPortActive = _historyService.Last.PortActives[idx] ? 1 : 0;

        // The requested and measured voltages are rounded to one decimal and power to two with
        // Math.Round's default to-even midpoint rule, while current is sent unrounded. Example: a
        // setting of 11.46 is sent as 11.5 and a power of 3.14159 as 3.14.
        return new GetRegOutAnswer
        {
            voltage = Math.Round(voltageSetting, 1),
            voltage_measured = Math.Round(voltage, 1),
            current = current,
            power = Math.Round(power, 2),
            status = isPortActive,
            label = portName
        };
    }

    /// <summary>
    /// Answers /getpwrout for outputs 1 to 4; unlike /getregout it has no status field and rounds
    /// only power.
    /// </summary>
    private object ParseRequestGetPwrOut(NameValueCollection query)
    {
        string indexStr = query["idx"];

        if (indexStr == null)
            return new ErrorAnswer { error = "Missing 'idx' param" };

        int idx;

        try { idx = int.Parse(indexStr, InvariantFormat); }
        catch (Exception ex) when (ex is FormatException or OverflowException) { idx = -1; }

        if (idx < 1 || idx > 4)
            return new ErrorAnswer { error = "Invalid index" };

        // Same history arrays as the regulated outputs, read here at indexes 1 to 4.
        double voltage = _historyService.OutputVoltages[idx].LatestValueOrDefault();
        double current = _historyService.OutputCurrents[idx].LatestValueOrDefault();
        double power = _historyService.OutputPowers[idx].LatestValueOrDefault();

        string portName = _entityService.GetCurrentPortDataService((CurrentPortId)idx).DisplayName;

        return new GetPwrOutAnswer
        {
            voltage = voltage,
            current = current,
            power = Math.Round(power, 2),
            label = portName
        };
    }

    /// <summary>
    /// Answers /getpwrhub for USB ports 1 to 4 with their active flag and label.
    /// </summary>
    private object ParseRequestGetPwrHub(NameValueCollection query)
    {
        string indexStr = query["idx"];

        if (indexStr == null)
            return new ErrorAnswer { error = "Missing 'idx' param" };

        int idx;

        try { idx = int.Parse(indexStr, InvariantFormat); }
        catch (Exception ex) when (ex is FormatException or OverflowException) { idx = -1; }

        if (idx < 1 || idx > 4)
            return new ErrorAnswer { error = "Invalid index" };

        bool isPortActive = _historyService.Last.UsbActives[idx];
        string portName = _entityService.GetUsbPortDataService((UsbId)idx).DisplayName;

        // Convert.ToInt32 turns true into 1 and false into 0.
        return new GetPwrHubAnswer
        {
            status = Convert.ToInt32(isPortActive),
            label = portName
        };
    }

    /// <summary>
    /// Handles /setregout. Any combination of label, volt and state may be given in one request and
    /// they are applied in that order; the answer is OK if at least one of them was acted on.
    /// </summary>
    private object ParseRequestSetRegOut(NameValueCollection query)
    {
        // Becomes true as soon as any parameter has been applied; if it stays false the request
        // gets an error answer.
        bool atLeastOnce = false;

        string indexStr = query["idx"];

        if (indexStr == null)
            return new ErrorAnswer { error = "Missing 'idx' param" };

        int idx;

        try { idx = int.Parse(indexStr, InvariantFormat); }
        catch (Exception ex) when (ex is FormatException or OverflowException) { idx = -1; }

        if (idx < 5 || idx > 7)
            return new ErrorAnswer { error = "Invalid index" };

        // A label, even an empty one, replaces the stored display name.
        string portName = query["label"];

        if (portName != null)
        {
            _entityService.GetVoltagePortDataService((VoltagePortId)idx).DisplayName = portName;
            atLeastOnce = true;
        }

        string voltageStr = query["volt"];

        if (voltageStr != null)
        {
            double voltageSetting;

            // Unparsable text becomes 0, so it falls into the switch-off branch below.
            try { voltageSetting = double.Parse(voltageStr, InvariantFormat); }
            catch (FormatException) { voltageSetting = 0; }

            // Settings below 3 volts switch the port off instead of setting a voltage, and the
            // stored VoltageSetting is left unchanged. Example: volt=2.5 only sends
            // SetPortActiveAsync(idx, false).
            if (voltageSetting < 3)
            {
                _eagleBoardService.SetPortActiveAsync(idx, false);
            }
            else
            {
                // Requests are capped at 11.5 volts: volt=12 stores and sends 11.5, while volt=5
                // passes through unchanged.
                var voltage = Math.Min(11.5, voltageSetting);

                _entityService.GetVoltagePortDataService((VoltagePortId)idx).VoltageSetting = voltage;
                // The port is switched on only once the voltage command's task has completed,
                // through ContinueWith; neither task is awaited, so the answer goes out before the
                // board has acted.
                _eagleBoardService.SetOutputVoltageAsync(idx, Math.Min(11.5, voltageSetting)).ContinueWith(_ => _eagleBoardService.SetPortActiveAsync(idx, true));
            }

            atLeastOnce = true;
        }

        // The state parameter is read with int.TryParse; text that does not parse is ignored and
        // does not count toward atLeastOnce.
        string stateStr = query["state"];

        if (stateStr != null)
        {
            int state = 1;
            if (int.TryParse(stateStr, out state))
            {
                // Any positive number switches the port on, while 0 or a negative number switches
                // it off.
                bool active = state > 0;
                // The cached flag is updated at once so a following /getregout reports the new
                // status without waiting for the board.
                _historyService.Last.PortActives[idx] = active;
                atLeastOnce = true;
                _eagleBoardService.SetPortActiveAsync(idx, active);
            }
        }

        if (atLeastOnce)
            return new SetRegOutAnswer();

        return new ErrorAnswer { error = "Missing 'volt' or 'label' or 'status' param" };
    }

    /// <summary>
    /// Handles /setpwrout for outputs 1 to 4. A label is applied on its own and ends the request,
    /// so a state in the same query is ignored; otherwise state switches the output.
    /// </summary>
    private object ParseRequestSetPwrOut(NameValueCollection query)
    {
        string indexStr = query["idx"];

        if (indexStr == null)
            return new ErrorAnswer { error = "Missing 'idx' param" };

        int idx;

        try { idx = int.Parse(indexStr, InvariantFormat); }
        catch (Exception ex) when (ex is FormatException or OverflowException) { idx = -1; }

        if (idx < 1 || idx > 4)
            return new ErrorAnswer { error = "Invalid index" };

        string portName = query["label"];

        if (portName != null)
        {
            _entityService.GetCurrentPortDataService((CurrentPortId)idx).DisplayName = portName;
            return new SetPwrOutAnswer();
        }

        string stateStr = query["state"];

        if (stateStr != null)
        {
            int state;

            // Unparsable state text becomes 0 and switches the output off.
            try { state = int.Parse(stateStr, InvariantFormat); }
            catch (Exception ex) when (ex is FormatException or OverflowException) { state = 0; }

            // Synthetic samples are appended to the history so readers see the new state right
            // away: zeros when switching off, and 12 volts with zero current and power when
            // switching on.
            if (state == 0)
            {
                _historyService.OutputVoltages[idx].Add(0.0);
                _historyService.OutputCurrents[idx].Add(0.0);
                _historyService.OutputPowers[idx].Add(0.0);

                _historyService.Last.PortActives[idx] = false;
            }
            else
            {
                _historyService.OutputVoltages[idx].Add(12);
                _historyService.OutputCurrents[idx].Add(0);
                _historyService.OutputPowers[idx].Add(0);

                _historyService.Last.PortActives[idx] = true;
            }

            // Any non-zero state, negative values included, switches the output on; the command is
            // not awaited.
            _eagleBoardService.SetPortActiveAsync(idx, state != 0);

            return new SetPwrOutAnswer();
        }

        return new ErrorAnswer { error = "Missing 'state' or 'label' param" };
    }

    /// <summary>
    /// Handles /setpwrhub for USB ports 1 to 4 with the same label-first rule as /setpwrout.
    /// </summary>
    private object ParseRequestSetPwrHub(NameValueCollection query)
    {
        string indexStr = query["idx"];

        if (indexStr == null)
            return new ErrorAnswer { error = "Missing 'idx' param" };

        int idx;

        try { idx = int.Parse(indexStr, InvariantFormat); }
        catch (Exception ex) when (ex is FormatException or OverflowException) { idx = -1; }

        if (idx < 1 || idx > 4)
            return new ErrorAnswer { error = "Invalid index" };

        string portName = query["label"];

        if (portName != null)
        {
            _entityService.GetUsbPortDataService((UsbId)idx).DisplayName = portName;
            return new SetPwrHubAnswer();
        }

        string stateStr = query["state"];

        if (stateStr != null)
        {
            int state;

            try { state = int.Parse(stateStr, InvariantFormat); }
            catch (Exception ex) when (ex is FormatException or OverflowException) { state = 0; }

            // Both the USB flag and the port flag at the same index are set from state; non-zero
            // means on, and unparsable text counts as 0, off.
            _historyService.Last.UsbActives[idx] = state != 0;
            _historyService.Last.PortActives[idx] = state != 0;

            _eagleBoardService.SetUsbActiveAsync(idx, state != 0);

            return new SetPwrHubAnswer();
        }

        return new ErrorAnswer { error = "Missing 'state' or 'label' param" };
    }

    /// <summary>
    /// Shared answer for unmatched paths and for /geteye and /getgps on the EagleLe model; it is
    /// only read and never modified.
    /// </summary>
    private static readonly ErrorAnswer UnknownRequestError = new()
    {
        error = "Unknown request"
    };

    /// <summary>
    /// Answers /getecco with the latest Ecco sensor readings in Celsius and Fahrenheit, plus a
    /// probe status code for ports 5 to 7.
    /// </summary>
    private object ParseRequestGetEcco(NameValueCollection query)
    {
        // Maps the sensor status flags to a code for one port: 2 when the wrong-probe flag or
        // NoCalibration is set, 0 when the disconnected flag is set, otherwise 1. The 2 case is
        // checked first, so a status carrying both flags for a port gives 2.
        int GetStatus(EccoBoardError error, EccoBoardError disconnectedProbeError, EccoBoardError differentProbeError)
        {
            if (error.HasFlag(differentProbeError) || error.HasFlag(EccoBoardError.NoCalibration))
                return 2;

            if (error.HasFlag(disconnectedProbeError))
                return 0;

            return 1;
        }

        // When the board is not connected, the answer carries only result and ecco = "Not
        // connected".
        if (!_eccoBoardService.IsConnected)
            return new GetEccoAnswer
            {
                ecco = "Not connected"
            };

        // With no sensor data yet, a default-constructed record is used so the fields below still
        // have values.
        var data = _historyService.Last.EccoSensorsData ?? new();

        var Ambient = new Temperature
        {
            DisplayUnit = _preferenceService.TemperatureFormat,
            Value = data.AmbientTemperature
        };

        var Port5 = new Temperature
        {
            DisplayUnit = _preferenceService.TemperatureFormat,
            Value = data.Port5Temperature
        };

        var Port6 = new Temperature
        {
            DisplayUnit = _preferenceService.TemperatureFormat,
            Value = data.Port6Temperature
        };

        var Port7 = new Temperature
        {
            DisplayUnit = _preferenceService.TemperatureFormat,
            Value = data.Port7Temperature
        };

        // Every reading passes through uk, which replaces NaN or infinity with 0; System.Text.Json
        // by default throws on a non-finite double, which would fail the whole response. For the
        // ambient temperature uk runs before the Fahrenheit conversion, for the others after it.
        // Ports are paired with probe positions in reverse order, and isCelsius is 1 only for the
        // Celsius preference.
        return new GetEccoAnswer
        {
            ecco = "Connected",
            temp = Math.Round(uk(data.AmbientTemperature), 2),
            temp_F = Math.Round(JALLETIXUtils.Celsius2Fahrenheit(uk(data.AmbientTemperature)), 2),
            hum = uk(data.AmbientHumidity),
            dew = Math.Round(uk(data.DewPointTemperature), 2),
            dew_F = Math.Round(uk(JALLETIXUtils.Celsius2Fahrenheit(data.DewPointTemperature)), 2),
            pressure = uk(data.AmbientPressure),
            temp5 = Math.Round(uk(data.Port5Temperature), 2),
            temp5_F = Math.Round(uk(JALLETIXUtils.Celsius2Fahrenheit(data.Port5Temperature)), 2),
            temp6 = Math.Round(uk(data.Port6Temperature), 2),
            temp6_F = Math.Round(uk(JALLETIXUtils.Celsius2Fahrenheit(data.Port6Temperature)), 2),
            temp7 = Math.Round(uk(data.Port7Temperature), 2),
            temp7_F = Math.Round(uk(JALLETIXUtils.Celsius2Fahrenheit(data.Port7Temperature)), 2),
            auto5 = GetStatus(data.Status, EccoBoardError.Temperature5, EccoBoardError.Position3),
            auto6 = GetStatus(data.Status, EccoBoardError.Temperature6, EccoBoardError.Position2),
            auto7 = GetStatus(data.Status, EccoBoardError.Temperature7, EccoBoardError.Position1),
            isCelsius = _preferenceService.TemperatureFormat == TemperatureFormat.Celsius ? 1 : 0
        };
    }

    /// <summary>
    /// Starts a connection attempt without awaiting it and answers right away with ecco =
    /// "Searching"; the outcome shows up later through /getecco.
    /// </summary>
    private object ParseRequestConnectEcco(NameValueCollection query)
    {
        _eccoBoardService.TryConnectAsync();

        return new ConnectEccoAnswer();
    }

    /// <summary>
    /// Handles /lockinterface; the value of t is passed unchanged to SetLockDuration.
    /// </summary>
    private object ParseRequestLockInterface(NameValueCollection query)
    {
        string timeStr = query["t"];

        if (timeStr == null)
            return new ErrorAnswer { error = "Missing 't' param" };

        int time;

        // Unparsable text becomes 0, which passes the check below and is forwarded as a duration
        // of zero.
        try { time = int.Parse(timeStr, InvariantFormat); }
        catch (Exception ex) when (ex is FormatException or OverflowException) { time = 0; }

        if (time < 0)
            return new ErrorAnswer { error = "Invalid time" };

        _interfaceLockService.SetLockDuration(time);

        return new LockInterfaceAnswer();
    }

    /// <summary>
    /// Handles /beep by passing the value of ms to PlayBeepAsync without awaiting it.
    /// </summary>
    private object ParseRequestBeep(NameValueCollection query)
    {
        string timeStr = query["ms"];

        if (timeStr == null)
            return new ErrorAnswer { error = "Missing 'ms' param" };

        int time;

        // Unparsable text falls back to 200 rather than an error, so "ms=abc" or an empty value
        // still leads to PlayBeepAsync(200).
        try { time = int.Parse(timeStr, InvariantFormat); }
        catch (Exception ex) when (ex is FormatException or OverflowException) { time = 200; }

        if (time < 0)
            return new ErrorAnswer { error = "Invalid time" };

        _eagleBoardService.PlayBeepAsync(time);

        return new BeepAnswer();
    }

    /// <summary>
    /// Handles /setdarkmode; only 0 and 1 are accepted, and unparsable text becomes 0, which turns
    /// dark mode off.
    /// </summary>
    private object ParseRequestSetDarkMode(NameValueCollection query)
    {
        string activeStr = query["active"];

        if (activeStr == null)
            return new ErrorAnswer { error = "Missing 'active' param" };

        int state;

        try { state = int.Parse(activeStr, InvariantFormat); }
        catch (Exception ex) when (ex is FormatException or OverflowException) { state = 0; }

        if (state < 0 || state > 1)
            return new ErrorAnswer { error = "Invalid value" };

        _eagleBoardService.SetDarkModeActiveAsync(state != 0);

        return new SetDarkModeAnswer();
    }

    private object ParseRequestGetDarkMode(NameValueCollection query)
    {
        // Reads only the last history record; /setdarkmode sends the command to the board but does
        // not write this flag.
        bool isActive = _historyService.Last.IsDarkModeActive;

        return new GetDarkModeAnswer
        {
            darkModeActive = Convert.ToInt32(isActive)
        };
    }

    /// <summary>
    /// Handles /getvirtualcom: virtual ports are listed only while the ghost data service is
    /// active, otherwise virtualCOM is an empty object.
    /// </summary>
    private object ParseRequestVirtualCOM(NameValueCollection query)
    {
        List<JalletixDevice>? device_list = null;

        if (_entityService.GetGhostDataService().IsActive)
        {
            // ToList takes a snapshot, so the answer is built from a fixed list.
            device_list = _jalletixDevicesService.JalletixDevices.ToList();
        }
        return new GetCOMVirtualAnswer(device_list);
    }

    /// <summary>
    /// Mirrors changes of the searcher's device collection into the local dictionary under its
    /// lock. Only Add and Remove actions are applied, and other actions leave the copy as it is;
    /// adding a port name that is already present makes Dictionary.Add throw.
    /// </summary>
    private void PhysicalCOMFullDeviceList_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        lock (_physicalCOMFullDeviceList)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                foreach (COMGhostDevicesSearcherService.COMGhostAvailableDevice item in e.OldItems!)
                {
                    _physicalCOMFullDeviceList.Remove(item.PortName);
                }
            }
            else if(e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (COMGhostDevicesSearcherService.COMGhostAvailableDevice item in e.NewItems!)
                {
                    _physicalCOMFullDeviceList.Add(item.PortName, item.deviceID);
                }
            }
        }
    }

    /// <summary>
    /// Copies the dictionary under the lock and serializes the copy, so a change event arriving
    /// during serialization cannot alter the answer.
    /// </summary>
    private object ParseRequestPhyCOM(NameValueCollection query)
    {
        Dictionary<string, string> device_list;
        lock (_physicalCOMFullDeviceList)
            device_list = new Dictionary<string, string>(_physicalCOMFullDeviceList);
        return new GetCOMPhyAnswer()
        {
            COM = device_list
        };
    }

    /// <summary>
    /// Handles /geteye. With idx, the client's zero-based index is shifted to the internal 1 or 2;
    /// without it, the first active eye is used, or 1 when none is active. The answer converts back
    /// to zero-based.
    /// </summary>
    private object ParseRequestGetEye(NameValueCollection query)
    {
        string indexStr = query["idx"];
        int idx = 1;

        if (indexStr != null)
        {
            // A parse failure sets -1, which becomes 0 after the shift and is rejected. Example:
            // idx=0 gives 1, idx=1 gives 2, and idx=2 gives 3 and an error.
            try { idx = int.Parse(indexStr, InvariantFormat); }
            catch (Exception ex) when (ex is FormatException or OverflowException) { idx = -1; }
            idx = idx + 1; // Clients start the index at 0.
            if (idx < 1 || idx > 2)
                return new ErrorAnswer { error = "Invalid index" };
        }
        else
        {
            // Eyes are checked in the order Eagle.Eyes lists them, and the first active one wins.
            foreach (var eyeId in Eagle.Eyes)
            {
                if (_entityService.GetEyeDataService(eyeId).IsActive)
                {
                    idx = (int)(Id)eyeId;
                    break;
                }
            }
        }

        // Latest sky brightness sample for the chosen eye.
        double value = _historyService.SkyBrightnesses[idx].LatestValueOrDefault();

        // Converted back to zero-based, so internal eye 2 is reported as 1.
        return new GetEyeAnswer
        {
            index = idx - 1,
            value = value
        };
    }

    /// <summary>
    /// Handles /getgps from the last GPS record, or from a default record when none has arrived
    /// yet.
    /// </summary>
    private object ParseRequestGetGps(NameValueCollection query)
    {
        GetGpsDataAnswerReceivedEventArgs data = _historyService.Last.GpsData ?? new();

        // Date and time are formatted separately from the same DateTime with the invariant
        // patterns.
        return new GetGpsAnswer
        {
            latitude = data.Latitude,
            longitude = data.Longitude,
            altitude = data.Altitude,
            date = data.DateTime.ToString("d", InvariantDateTimeFormat),
            time = data.DateTime.ToString("T", InvariantDateTimeFormat),
            numsat = data.Satellites
        };
    }

    /// <summary>
    /// Handles /getall by calling each getter with a synthetic query per port. A failing section
    /// carries its own result "KO" while the outer result stays "OK". The caller's query is passed
    /// on to the getters without a port index, so /getall?idx=0 selects the eye; the EagleLe answer
    /// leaves out eye and gps.
    /// </summary>
    private object ParseRequestGetAll(NameValueCollection query)
    {
        return Eagle.Model switch
        {
            EagleModel.EagleLe => new GetAllAnswerLE
            {
                info = ParseRequestGetInfo(query),
                supply = ParseRequestGetSupply(query),
                regout5 = ParseRequestGetRegOut(new NameValueCollection { ["idx"] = "5" }),
                regout6 = ParseRequestGetRegOut(new NameValueCollection { ["idx"] = "6" }),
                regout7 = ParseRequestGetRegOut(new NameValueCollection { ["idx"] = "7" }),
                pwrout1 = ParseRequestGetPwrOut(new NameValueCollection { ["idx"] = "1" }),
                pwrout2 = ParseRequestGetPwrOut(new NameValueCollection { ["idx"] = "2" }),
                pwrout3 = ParseRequestGetPwrOut(new NameValueCollection { ["idx"] = "3" }),
                pwrout4 = ParseRequestGetPwrOut(new NameValueCollection { ["idx"] = "4" }),
                pwrhub1 = ParseRequestGetPwrHub(new NameValueCollection { ["idx"] = "1" }),
                pwrhub2 = ParseRequestGetPwrHub(new NameValueCollection { ["idx"] = "2" }),
                pwrhub3 = ParseRequestGetPwrHub(new NameValueCollection { ["idx"] = "3" }),
                pwrhub4 = ParseRequestGetPwrHub(new NameValueCollection { ["idx"] = "4" }),
                darkmode = ParseRequestGetDarkMode(query),
                ecco = ParseRequestGetEcco(query)
            },

            _ => new GetAllAnswer
            {
                info = ParseRequestGetInfo(query),
                supply = ParseRequestGetSupply(query),
                regout5 = ParseRequestGetRegOut(new NameValueCollection { ["idx"] = "5" }),
                regout6 = ParseRequestGetRegOut(new NameValueCollection { ["idx"] = "6" }),
                regout7 = ParseRequestGetRegOut(new NameValueCollection { ["idx"] = "7" }),
                pwrout1 = ParseRequestGetPwrOut(new NameValueCollection { ["idx"] = "1" }),
                pwrout2 = ParseRequestGetPwrOut(new NameValueCollection { ["idx"] = "2" }),
                pwrout3 = ParseRequestGetPwrOut(new NameValueCollection { ["idx"] = "3" }),
                pwrout4 = ParseRequestGetPwrOut(new NameValueCollection { ["idx"] = "4" }),
                pwrhub1 = ParseRequestGetPwrHub(new NameValueCollection { ["idx"] = "1" }),
                pwrhub2 = ParseRequestGetPwrHub(new NameValueCollection { ["idx"] = "2" }),
                pwrhub3 = ParseRequestGetPwrHub(new NameValueCollection { ["idx"] = "3" }),
                pwrhub4 = ParseRequestGetPwrHub(new NameValueCollection { ["idx"] = "4" }),
                darkmode = ParseRequestGetDarkMode(query),
                eye = ParseRequestGetEye(query),
                ecco = ParseRequestGetEcco(query),
                gps = ParseRequestGetGps(query)
            }
        };
    }

    /// <summary>
    /// Starts the power-button action without awaiting it; the answer means the command was issued,
    /// not that it finished.
    /// </summary>
    private object ParseRequestPressPowerButton(NameValueCollection query)
    {
        _powerButtonService.ExecuteAsync();

        return new PressPowerButtonAnswer();
    }

    /// <summary>
    /// Returns value when it is finite and defaultValue otherwise; for example uk(double.NaN) is
    /// 0.0 and uk(21.5) is 21.5.
    /// </summary>
    internal static double uk(double value, double defaultValue = 0.0)
    {
        return (double.IsFinite(value)) ? value : defaultValue;
    }

    #region AnswerObjects

    /// <summary>
    /// Answer for every rejected request; result is "KO" and error holds the message.
    /// </summary>
    private class ErrorAnswer
    {
        public string result { get; set; } = "KO";

        public string error { get; set; }
    }

    /// <summary>
    /// Success answers all initialize result to "OK", and their property names, lower case and
    /// underscores included, become the JSON keys unchanged.
    /// </summary>
    private class GetInfoAnswer
    {
        public string result { get; set; } = "OK";

        public string managerversion { get; set; }

        public string firmwareversion { get; set; }

        public string serialnumber { get; set; }
    }

    private class GetSupplyAnswer
    {
        public string result { get; set; } = "OK";

        public double supply { get; set; }
    }

    /// <summary>
    /// voltage is the requested setting and voltage_measured the latest measurement; status is 1
    /// when the port is active.
    /// </summary>
    private class GetRegOutAnswer
    {
        public string result { get; set; } = "OK";

        public double voltage { get; set; }

        public double voltage_measured { get; set; }

        public double current { get; set; }

        public double power { get; set; }

        public int status { get; set; }

        public string label { get; set; }
    }

    private class GetPwrOutAnswer
    {
        public string result { get; set; } = "OK";

        public double voltage { get; set; }

        public double current { get; set; }

        public double power { get; set; }

        public string label { get; set; }
    }

    private class GetPwrHubAnswer
    {
        public string result { get; set; } = "OK";

        public int status { get; set; }

        public string label { get; set; }
    }

    private class SetRegOutAnswer
    {
        public string result { get; set; } = "OK";
    }

    private class SetPwrOutAnswer
    {
        public string result { get; set; } = "OK";
    }

    private class SetPwrHubAnswer
    {
        public string result { get; set; } = "OK";
    }

    /// <summary>
    /// auto5 to auto7 hold the 0, 1 or 2 codes from GetStatus, and fields ending in _F are
    /// Fahrenheit values.
    /// </summary>
    private class GetEccoAnswer
    {
        public string result { get; set; } = "OK";

        public string ecco { get; set; }

        public double temp { get; set; }

        public double temp_F { get; set; }

        public double hum { get; set; }

        public double pressure { get; set; }

        public double dew { get; set; }

        public double dew_F { get; set; }

        public double temp5 { get; set; }

        public double temp6 { get; set; }

        public double temp7 { get; set; }

        public double temp5_F { get; set; }

        public double temp6_F { get; set; }

        public double temp7_F { get; set; }

        public int auto5 { get; set; }

        public int auto6 { get; set; }

        public int auto7 { get; set; }

        public int isCelsius { get; set;}
    }

    /// <summary>
    /// ecco is fixed at "Searching" because the connection attempt is still running when this
    /// answer is sent.
    /// </summary>
    private class ConnectEccoAnswer
    {
        public string result { get; set; } = "OK";

        public string ecco { get; set; } = "Searching";
    }

    private class LockInterfaceAnswer
    {
        public string result { get; set; } = "OK";
    }

    private class BeepAnswer
    {
        public string result { get; set; } = "OK";
    }

    private class SetDarkModeAnswer
    {
        public string result { get; set; } = "OK";
    }

    private class GetDarkModeAnswer
    {
        public string result { get; set; } = "OK";

        public int darkModeActive { get; set; }
    }

    /// <summary>
    /// Maps each virtual port name to the device SN. Only public properties are serialized, so the
    /// JSON has result and virtualCOM but not the private field; two devices with the same
    /// publicCOM make the constructor throw.
    /// </summary>
    private class GetCOMVirtualAnswer
    {
        private Dictionary<string, string> vports;
        public string result { get; set; } = "OK";
        public GetCOMVirtualAnswer(List<JalletixDevice>? devlist)
        {
            vports = new Dictionary<string, string>();
            if (devlist != null)
            {
                foreach(var device in devlist)
                {
                    vports.Add(device.publicCOM, device.SN);
                }
            }
        }

        public Dictionary<string, string> virtualCOM 
        { 
            get { return vports; } 
        }
    }

    /// <summary>
    /// COM maps physical port names to device IDs and is always set by ParseRequestPhyCOM, so the
    /// null default never reaches the client.
    /// </summary>
    private class GetCOMPhyAnswer
    {
        public string result { get; set; } = "OK";
        public Dictionary<string, string>? COM { get; set; } = null;
    }

    /// <summary>
    /// index is zero-based, matching what clients send to /geteye.
    /// </summary>
    private class GetEyeAnswer
    {
        public string result { get; set; } = "OK";

        public int index { get; set; }

        public double value { get; set; }
    }

    /// <summary>
    /// date and time are invariant-culture strings built by ParseRequestGetGps.
    /// </summary>
    private class GetGpsAnswer
    {
        public string result { get; set; } = "OK";

        public double latitude { get; set; }

        public double longitude { get; set; }

        public int altitude { get; set; }

        public string date { get; set; }

        public string time { get; set; }

        public int numsat { get; set; }
    }

    /// <summary>
    /// Sections are typed object so each can hold either the section's answer or an ErrorAnswer,
    /// serialized by its runtime type.
    /// </summary>
    private class GetAllAnswer
    {
        public string result { get; set; } = "OK";

        public object info { get; set; }
        public object supply { get; set; }
        public object regout5 { get; set; }
        public object regout6 { get; set; }
        public object regout7 { get; set; }
        public object pwrout1 { get; set; }
        public object pwrout2 { get; set; }
        public object pwrout3 { get; set; }
        public object pwrout4 { get; set; }
        public object pwrhub1 { get; set; }
        public object pwrhub2 { get; set; }
        public object pwrhub3 { get; set; }
        public object pwrhub4 { get; set; }
        public object darkmode { get; set; }
        public object eye { get; set; }
        public object ecco { get; set; }
        public object gps { get; set; }
    }

    /// <summary>
    /// Same as GetAllAnswer without eye and gps, for the EagleLe model, on which /geteye and
    /// /getgps are unknown requests.
    /// </summary>
    private class GetAllAnswerLE
    {
        public string result { get; set; } = "OK";

        public object info { get; set; }
        public object supply { get; set; }
        public object regout5 { get; set; }
        public object regout6 { get; set; }
        public object regout7 { get; set; }
        public object pwrout1 { get; set; }
        public object pwrout2 { get; set; }
        public object pwrout3 { get; set; }
        public object pwrout4 { get; set; }
        public object pwrhub1 { get; set; }
        public object pwrhub2 { get; set; }
        public object pwrhub3 { get; set; }
        public object pwrhub4 { get; set; }
        public object darkmode { get; set; }
        public object ecco { get; set; }
    }

    private class PressPowerButtonAnswer
    {
        public string result { get; set; } = "OK";
    }

    #endregion
}
