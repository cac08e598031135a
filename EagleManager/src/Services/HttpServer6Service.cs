/*
 * Serves the board's state and controls as a JSON API over HttpListener on port 1380. The request
 * path picks a handler and the query string carries its arguments. OnRequestReceived accepts one
 * request, sends it to a ParseRequest* method, serializes the answer object and then re-arms the
 * listener, so requests are handled one after another. Read handlers mostly return the latest
 * samples cached by the history service. Write handlers update that cache or the entity service at
 * once and send board commands without awaiting them. A copy of the physical COM port list is kept
 * current through collection-change events, with a lock against the request thread.
 */
using System.Collections.Specialized;
using System.Data;
using System.Net;
using System.Security.Principal;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Web;

using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;
using EagleManager.Data;
using EagleManager.Extensions;
using EagleManager.Helpers;

namespace EagleManager.Services;

/// <summary>
/// REST request message listener and answer service
/// </summary>

public class HttpServer6Service : IHttpServerService
{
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
    /// Its physicalCOMFullDeviceList seeds _physicalCOMFullDeviceList in the constructor and raises
    /// the change events that keep that copy current.
    /// </summary>
    readonly ICOMGhostDevicesSearcherService _ghostAvailableDevicesService;

    /// <summary>
    /// One listener for the service's lifetime; its prefix is chosen once in the constructor from
    /// the process's privileges.
    /// </summary>
    private readonly HttpListener _listener;

    private readonly JsonSerializerOptions _jsonSerializerOptions;
    private readonly Encoding _encoding;

    /// <summary>
    /// Url binds only the localhost host name, while AdminUrl's wildcard host accepts any host name
    /// on port 1380, which HttpListener allows only with administrative rights or a URL
    /// reservation.
    /// </summary>
    private const string Url = "http://localhost:1380/";
    private const string AdminUrl = "http://*:1380/";

    /// <summary>
    /// Filled asynchronously by GetFirmwareVersionAsync and null until the board answers, so a
    /// /getinfo sent right after startup reports a null firmwareversion.
    /// </summary>
    private string? _firmwareVersion;


    /// <summary>
    /// Query numbers are parsed with the invariant culture, so the decimal separator is always '.':
    /// volt=5.5 parses as 5.5 whatever the machine locale.
    /// </summary>
    private static readonly IFormatProvider InvariantFormat = System.Globalization.CultureInfo.InvariantCulture;

    private static readonly IFormatProvider InvariantDateTimeFormat = System.Globalization.DateTimeFormatInfo.InvariantInfo;

    /// <summary>
    /// Shared instance returned for any path missing from the dispatch table; it serializes as
    /// {"error":"Unknown request","result":"KO"}.
    /// </summary>
    private static readonly ErrorAnswer UnknownRequestError = new ErrorAnswer() { error = "Unknown request" };

    /// <summary>
    /// Stores the dependencies, seeds the COM port copy, picks the listener prefix and starts the
    /// firmware query; it does not start listening, which Start does.
    /// </summary>
    public HttpServer6Service(
        ILogService logService, 
        IEagleBoardService eagleBoardService, 
        IEccoBoardService eccoBoardService,
        IHistoryService historyService, 
        IEntityService entityService, 
        IInterfaceLockService interfaceLockService, 
        IPowerButtonService powerButtonService, 
        IPreferencesService preferencesService,
        IJalletixDevicesService jalletixDevicesService,
        ICOMGhostDevicesSearcherService ghostAvailableDevicesService)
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

        // Seeds the copy keyed by port name with the device id as value; ToDictionary throws if
        // two entries share a PortName. The subscription on the next line applies later changes.
        _physicalCOMFullDeviceList = _ghostAvailableDevicesService.physicalCOMFullDeviceList.ToDictionary(d => d.PortName, d => d.deviceID);
        _ghostAvailableDevicesService.physicalCOMFullDeviceList.CollectionChanged += PhysicalCOMFullDeviceList_CollectionChanged;

        _listener = new HttpListener();

        // A process whose token owner is the built-in Administrators group, as an elevated one is,
        // listens on every host name; otherwise it listens only on localhost, which needs no
        // reservation.
        if (WindowsIdentity.GetCurrent().Owner!.IsWellKnown(WellKnownSidType.BuiltinAdministratorsSid))
        {
            _listener.Prefixes.Add(AdminUrl);
        }
        else
        {
            _listener.Prefixes.Add(Url);
        }

        _jsonSerializerOptions = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
        _encoding = Encoding.UTF8;

        // Fire and forget: the constructor does not wait for the board, and the result lands in
        // _firmwareVersion whenever the call completes.
        _ = GetFirmwareVersionAsync();
    }

    public void Start()
    {
        _listener.Start();
        // Only one accept is outstanding at a time; OnRequestReceived issues the next
        // BeginGetContext after it has answered, so a slow handler delays every later client.
        _listener.BeginGetContext(OnRequestReceived, _listener);
    }
    
    public void Stop()
    {
        _listener.Stop();
    }

    /// <summary>
    /// Callback for BeginGetContext, with the listener passed in AsyncState. It builds the answer,
    /// writes it and only then re-arms the listener, which keeps handling to one request at a time.
    /// </summary>
    private void OnRequestReceived(IAsyncResult result)
    {
        var listener = result.AsyncState as HttpListener;

        HttpListenerContext context;

        try
        {
            // If accepting fails with HttpListenerException, as after Stop, the method returns
            // before the re-arm at the end, which ends the accept loop.
            context = listener!.EndGetContext(result);
        }
        catch (HttpListenerException)
        {
            return;
        }

        var request = context.Request;
        var response = context.Response;

        // ParseQueryString URL-decodes values; query[key] is null when the key is absent and joins
        // repeated keys with commas, so idx=5&idx=6 yields "5,6", which int.Parse rejects, giving
        // "Invalid index".
        var query = HttpUtility.ParseQueryString(request.Url!.Query);

        object? answer;
        try
        {
        // Paths match exactly and case-sensitively, so /GetInfo or /getinfo/ fall to
        // UnknownRequestError. The root path yields null, sent as an empty body. The HTTP method
        // is not checked, so any verb reaches the handlers.
        answer = request.Url.AbsolutePath switch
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

            "/geteye" => ParseRequestGetEye(query),
            "/getgps" => ParseRequestGetGps(query),
            "/getinclination" => ParseRequestGetInclination(query),
            
            "/getcompass" => ParseRequestGetCompass(query),

            "/getmotion" => ParseRequestGetMotion(query),
			"/calmotion" => ParseRequestCalMotion(query),
            "/getacceleration" => ParseRequestGetAcceleration(query),

            "/getnucstatus" => ParseRequestGetNucStatus(query),
            "/setnucstatus" => ParseRequestSetNucStatus(query),

            "/getctrlin" => ParseRequestGetCtrlIn(query),
            "/getctrlout" => ParseRequestGetCtrlOut(query),

            "/getall" => ParseRequestGetAll(query),

            "/presspowerbutton" => ParseRequestPressPowerButton(query),

            "/getvirtualcom" => ParseRequestVirtualCOM(query),
            "/getcom" => ParseRequestPhyCOM(query),

            _ => UnknownRequestError,
        };
        }
        catch (Exception ex)
        {
            // Any exception from a handler is logged and answered with a generic KO body; the HTTP
            // status stays at its default 200, as it does for every answer here.
            _logService.Write(ex, GetType().Name);
            answer = new ErrorAnswer { error = "Request failed" };
        }

        try
        {
            // Stays empty for the root path, giving a zero-length response.
            var buffer = Array.Empty<byte>();

            if (answer != null)
            {
                // answer is typed object, so the serializer writes the runtime type's public
                // properties under their C# names unchanged, which is why answer properties are
                // lower-case. Lazy sequences inside an answer, such as the motion and control-port
                // projections, are enumerated here, and a failure at this point reaches the
                // catches below instead of becoming a KO answer. A NaN or infinite double would
                // also throw here.
                var text = JsonSerializer.Serialize(answer, _jsonSerializerOptions);
                
                buffer = _encoding.GetBytes(text);
            }

            response.ContentEncoding = _encoding;
            // The length is set before any write because headers go out with the first write; a
            // HEAD request gets the same headers as GET but no body.
            response.ContentLength64 = buffer.Length;
            response.ContentType = "application/json";

            if (request.HttpMethod != System.Net.Http.HttpMethod.Head.Method)
            {
                response.OutputStream.Write(buffer, 0, buffer.Length);
            }

            response.Close();
        }
        catch (HttpListenerException ex)
        {
            // An HttpListenerException during the write is only logged, and the response is left
            // as it is in this branch.
            _logService.Write(ex, GetType().Name);
        }
        catch (Exception ex)
        {
            // Any other failure is logged and the response closed so the client is not left
            // waiting.
            _logService.Write(ex, GetType().Name);

            response.Close();
        }

        // Re-armed after every answered request, including failed ones, so a bad request does not
        // stop the service.
        listener!.BeginGetContext(OnRequestReceived, listener);
    }

    private async Task GetFirmwareVersionAsync()
    {
        // Keeps only the FirmwareVersion field of the board's reply; an exception from the board
        // call faults the discarded task and leaves the field null.
        _firmwareVersion = (await _eagleBoardService.GetFirmwareVersionAsync()).FirmwareVersion;
    }

    /// <summary>
    /// GET /getinfo
    /// 
    /// Request:
    /// - none
    /// 
    /// Answer:
    /// - result: "OK"
    /// 
    /// - managerversion: string
    /// - firmwareversion: string
    /// - serialnumber: string
    /// </summary>
    /// <returns></returns>
    private object? ParseRequestGetInfo(NameValueCollection query)
    {
        // Version and serial come from static Eagle members; firmwareversion is null until
        // GetFirmwareVersionAsync has completed.
        return new GetInfoAnswer
        {
            managerversion = Eagle.ManagerVersion,
            firmwareversion = _firmwareVersion,
            serialnumber = Eagle.SerialNumber,
        };
    }

    /// <summary>
    /// GET /getsupply
    /// 
    /// Request:
    /// - none
    /// 
    /// Answer:
    /// - result: "OK"
    /// - supply: double
    /// </summary>
    /// <returns></returns>
    private object ParseRequestGetSupply(NameValueCollection query)
    {
        // Latest supply voltage from the history cache; no board round-trip happens per request.
        var supply = _historyService.SupplyVoltages.LatestValueOrDefault();

        return new GetSupplyAnswer
        {
            supply = supply,
        };
    }

    /// <summary>
    /// GET /getregout
    /// 
    /// Request:
    /// - idx: int
    /// 
    /// Answer:
    /// - result: "OK" or "KO"
    /// 
    /// If result is "OK":
    /// - voltage: double
    /// - voltage_measured: double
    /// - current: double
    /// - power: double
    /// - status: int
    /// - label: string
    /// </summary>
    /// <returns></returns>
    private object ParseRequestGetRegOut(NameValueCollection query)
    {
        // Index handling shared by the indexed handlers: a missing idx gives "Missing 'idx'
        // param", and an unparsable or overflowing value is mapped to -1 so it fails the range
        // check with "Invalid index" instead of throwing.
        var arg_idx = query["idx"];

        if (arg_idx == null) return new ErrorAnswer() { error = "Missing 'idx' param" };

        var idx = 0;

        try
        {
            idx = int.Parse(arg_idx, InvariantFormat);
        }
        catch (Exception ex) when (ex is FormatException or OverflowException)
        {
            idx = -1;
        }

        // Regulated outputs use indexes 5 to 7 of the history arrays and power outputs 1 to 4, so
        // the arrays are indexed directly by the port number.
        if (idx < 5 || idx > 7) return new ErrorAnswer() { error = "Invalid index" };

        var vm = _historyService.OutputVoltages[idx].LatestValueOrDefault();
        var a = _historyService.OutputCurrents[idx].LatestValueOrDefault();
        var p = _historyService.OutputPowers[idx].LatestValueOrDefault();
        // The index is cast directly to VoltagePortId, so the label and setpoint come from the
        // port whose enum value equals idx.
        var l = _entityService.GetVoltagePortDataService((VoltagePortId)idx).DisplayName;
        var v = _entityService.GetVoltagePortDataService((VoltagePortId)idx).VoltageSetting;
        // status is 1 only when the cached active flag is exactly true, 0 otherwise.
        var s = _historyService.Last.PortActives[idx] == true ? 1 : 0;

        // The setpoint and measured voltage are rounded to one decimal and power to two, using
        // Math.Round's default to-even rule on midpoints; current passes unrounded. Example: a
        // measured 12.04 V reads 12.0.
        return new GetRegOutAnswer
        {
            voltage = Math.Round(v, 1),
            voltage_measured = Math.Round(vm, 1),
            current = a,
            power = Math.Round(p, 2),
            status = s,
            label = l,
        };
    }

    /// <summary>
    /// GET /getpwrout
    /// 
    /// Request:
    /// - idx: int
    /// 
    /// Answer:
    /// - result: "OK" or "KO"
    /// 
    /// If result is "OK":
    /// - voltage: double
    /// - current: double
    /// - power: double
    /// - label: string
    /// </summary>
    /// <returns></returns>
    private object ParseRequestGetPwrOut(NameValueCollection query)
    {
        var arg_idx = query["idx"];

        if (arg_idx == null) return new ErrorAnswer() { error = "Missing 'idx' param" };

        var idx = 0;

        try
        {
            idx = int.Parse(arg_idx, InvariantFormat);
        }
        catch (Exception ex) when (ex is FormatException or OverflowException)
        {
            idx = -1;
        }

        // Power outputs are 1 to 4; idx=5 returns "Invalid index" here even though the history
        // arrays hold data at that index.
        if (idx < 1 || idx > 4) return new ErrorAnswer() { error = "Invalid index" };

        var vm = _historyService.OutputVoltages[idx].LatestValueOrDefault();
        var a = _historyService.OutputCurrents[idx].LatestValueOrDefault();
        var p = _historyService.OutputPowers[idx].LatestValueOrDefault();
        var l = _entityService.GetCurrentPortDataService((CurrentPortId)idx).DisplayName;

        // Unlike /getregout, voltage is the unrounded measured value, and there is no setpoint or
        // status field.
        return new GetPwrOutAnswer
        {
            voltage = vm,
            current = a,
            power = Math.Round(p, 2),
            label = l,
        };
    }

    /// <summary>
    /// GET /getpwrhub
    /// 
    /// Request:
    /// - idx: int
    /// 
    /// Answer:
    /// - result: "OK" or "KO"
    /// 
    /// If result is "OK":
    /// - status: int
    /// - label: string
    /// </summary>
    /// <returns></returns>
    private object ParseRequestGetPwrHub(NameValueCollection query)
    {
        var arg_idx = query["idx"];

        if (arg_idx == null) return new ErrorAnswer() { error = "Missing 'idx' param" };

        var idx = 0;

        try
        {
            idx = int.Parse(arg_idx, InvariantFormat);
        }
        catch (Exception ex) when (ex is FormatException or OverflowException)
        {
            idx = -1;
        }

        if (idx < 1 || idx > 4) return new ErrorAnswer() { error = "Invalid index" };

        // Reads the cached USB hub state; Convert.ToInt32 turns true into 1 and false into 0.
        var usb_actives = _historyService.Last.UsbActives[idx];
        var label = _entityService.GetUsbPortDataService((UsbId)idx).DisplayName;

        return new GetPwrHubAnswer
        {
            status = Convert.ToInt32(usb_actives),
            label = label,
        };
    }

    /// <summary>
    /// GET /setregout
    /// 
    /// Request:
    /// - idx: int
    /// Optionnal:
    /// - label: string
    /// - volt: double
    /// - state: 0 or 1
    /// 
    /// Answer:
    /// - result: "OK" or "KO"
    /// </summary>
    /// <returns></returns>
    private object ParseRequestSetRegOut(NameValueCollection query)
    {
        // Set whenever label, volt or a parsable state was applied; it decides between OK and the
        // missing-parameter error at the end. Parameters are applied in the order label, volt,
        // state, and every one given takes effect.
        var for_label = false;

        var arg_idx = query["idx"];

        if (arg_idx == null) return new ErrorAnswer() { error = "Missing 'idx' param" };

        var idx = 0;

        try
        {
            idx = int.Parse(arg_idx, InvariantFormat);
        }
        catch (Exception ex) when (ex is FormatException or OverflowException)
        {
            idx = -1;
        }

        if (idx < 5 || idx > 7) return new ErrorAnswer() { error = "Invalid index" };

        var arg_label = query["label"];

        // The label is stored in the entity service at once, with no board command, and later
        // /getregout calls return it.
        if (arg_label != null)
        {
            _entityService.GetVoltagePortDataService((VoltagePortId)idx).DisplayName = arg_label;
            for_label = true;
        }

        var arg_volt = query["volt"];

        if (arg_volt != null)
        {
            var volt = 0d;

            try
            {
                // An unparsable volt becomes 0 and so switches the port off below, leaving the
                // stored setpoint unchanged.
                volt = double.Parse(arg_volt, InvariantFormat);
            }
            catch (FormatException)
            {
                volt = 0;
            }

            // Values below 3 switch the port off without touching the setpoint. Higher values are
            // capped at 11.5: volt=5 stores and sends 5, volt=14 stores and sends 11.5.
            if (volt < 3)
            {
                _ = _eagleBoardService.SetPortActiveAsync(idx, false);
            }
            else
            {
                var valid_volt = Math.Min(11.5, volt);

                _entityService.GetVoltagePortDataService((VoltagePortId)idx).VoltageSetting = valid_volt;

                // The port is switched on in a continuation, so activation is requested only after
                // the voltage write task has finished; ContinueWith runs whether that task
                // succeeded or faulted. Neither task is awaited, so OK is answered before the
                // board has acted.
                _ = _eagleBoardService.SetOutputVoltageAsync(idx, Math.Min(11.5, volt)).ContinueWith(_ => _eagleBoardService.SetPortActiveAsync(idx, true));
            }

            for_label = true;
        }

            var arg_state = query["state"];

        if (arg_state != null)
        {
            var state = 1;
            // state uses int.TryParse with the current culture. An unparsable value is ignored
            // silently, and if it was the only parameter the request ends with the
            // missing-parameter error. Any positive number switches the port on; zero or negative
            // switches it off.
            if (int.TryParse(arg_state, out state))
            {
                var active = state > 0;
                // The cache is updated before the board confirms, so a following /getregout
                // already reports the requested status.
                _historyService.Last.PortActives[idx] = active;
                for_label = true;
                _ = _eagleBoardService.SetPortActiveAsync(idx, active);
            }
        }

        if (for_label)
        {
            return new SetRegOutAnswer();
        }

        // Reached only when none of label, volt or a parsable state was given.
        return new ErrorAnswer() { error = "Missing 'volt' or 'label' or 'status' param" };
    }

    /// <summary>
    /// GET /setpwrout
    /// 
    /// Request:
    /// - idx: int
    /// Optionnal:
    /// - label: string
    /// - state: 0 or 1
    /// 
    /// Answer:
    /// - result: "OK" or "KO"
    /// </summary>
    /// <returns></returns>
    private object ParseRequestSetPwrOut(NameValueCollection query)
    {
        var arg_idx = query["idx"];

        if (arg_idx == null) return new ErrorAnswer() { error = "Missing 'idx' param" };

        var idx = 0;

        try
        {
            idx = int.Parse(arg_idx, InvariantFormat);
        }
        catch (Exception ex) when (ex is FormatException or OverflowException)
        {
            idx = -1;
        }

        if (idx < 1 || idx > 4) return new ErrorAnswer() { error = "Invalid index" };

        var arg_label = query["label"];

        // A label ends the request at once, so a state given in the same query is not applied.
        if (arg_label != null)
        {
            _entityService.GetCurrentPortDataService((CurrentPortId)idx).DisplayName = arg_label;
            return new SetPwrOutAnswer();
        }

        var arg_state = query["state"];

        // An unparsable state is taken as 0 and switches the output off; any nonzero value, even a
        // negative one, switches it on.
        if (arg_state != null)
        {
            var state = 0;

            try
            {
                state = int.Parse(arg_state, InvariantFormat);
            }
            catch (Exception ex) when (ex is FormatException or OverflowException)
            {
                state = 0;
            }

            // Synthetic samples are pushed into the history so /getpwrout changes before the board
            // reports: off appends 0 V, 0 A and 0 W, and on appends 12 V with zero current and
            // power.
            if (state == 0)
            {
                _historyService.OutputVoltages[idx].Add(0);
                _historyService.OutputCurrents[idx].Add(0);
                _historyService.OutputPowers[idx].Add(0);

                _historyService.Last.PortActives[idx] = false;
            }
            else
            {
                _historyService.OutputVoltages[idx].Add(12);
                _historyService.OutputCurrents[idx].Add(0);
                _historyService.OutputPowers[idx].Add(0);

                _historyService.Last.PortActives[idx] = true;
            }

            // The board command is sent after the cache update and is not awaited.
            _ = _eagleBoardService.SetPortActiveAsync(idx, state != 0);

            return new SetPwrOutAnswer();
        }

        return new ErrorAnswer() { error = "Missing 'state' or 'label' param" };
    }

    /// <summary>
    /// GET /setpwrhub
    /// 
    /// Request:
    /// - idx: int
    /// 
    /// Answer:
    /// - result: "OK" or "KO"
    /// </summary>
    /// <returns></returns>
    private object ParseRequestSetPwrHub(NameValueCollection query)
    {
        var arg_idx = query["idx"];

        if (arg_idx == null) return new ErrorAnswer() { error = "Missing 'idx' param" };

        var idx = 0;

        try
        {
            idx = int.Parse(arg_idx, InvariantFormat);
        }
        catch (Exception ex) when (ex is FormatException or OverflowException)
        {
            idx = -1;
        }

        if (idx < 1 || idx > 4) return new ErrorAnswer() { error = "Invalid index" };

        var arg_label = query["label"];

        if (arg_label != null)
        {
            // The index is cast to UsbId for the label; as in /setpwrout, a label stops the state
            // from being processed.
            _entityService.GetUsbPortDataService((UsbId)idx).DisplayName = arg_label;
            return new SetPwrHubAnswer();
        }

        var arg_state = query["state"];

        if (arg_state != null)
        {
            var state = 0;

            try
            {
                state = int.Parse(arg_state, InvariantFormat);
            }
            catch (Exception ex) when (ex is FormatException or OverflowException)
            {
                state = 0;
            }

            // The requested state is written to both UsbActives and PortActives at idx and then
            // sent to the board without awaiting; an unparsable state counts as 0, meaning off.
            _historyService.Last.UsbActives[idx] = state != 0;
            _historyService.Last.PortActives[idx] = state != 0;

            _ = _eagleBoardService.SetUsbActiveAsync(idx, state != 0);
            
            return new SetPwrHubAnswer();
        }

        return new ErrorAnswer() { error = "Missing 'state' or 'label' param" };
    }

    /// <summary>
    /// GET /getecco
    /// 
    /// Request:
    /// - none
    /// 
    /// Answer:
    /// - result: "OK"
    /// - ecco: string
    /// 
    /// if ecco is "Connected"
    /// - temp: double (celcius)
    /// - hum: double (%)
    /// - dew: double (celcius)
    /// - temp5: double (celcius)
    /// - temp6: double (celcius)
    /// - temp7: double (celcius)
    /// 
    /// - auto5: int
    /// - auto6: int
    /// - auto7: int
    /// </summary>
    /// <returns></returns>
    private object ParseRequestGetEcco(NameValueCollection query)
    {
        // Turns a probe's error flags into its auto value: 2 when the probe sits in a different
        // position or calibration is missing, 0 when it is disconnected, else 1. The check order
        // gives 2 precedence, so a disconnected probe without calibration still reports 2.
        static int GetStatus(EccoBoardError error, EccoBoardError disconnectedProbeError, EccoBoardError differentProbeError)
        {
            if (error.HasFlag(differentProbeError) || error.HasFlag(EccoBoardError.NoCalibration)) return 2;

            if (error.HasFlag(disconnectedProbeError)) return 0;

            return 1;
        }

        // When the ECCO board is not connected, only ecco="Not connected" carries meaning; every
        // numeric field serializes as 0 and result stays OK.
        if (_eccoBoardService.IsConnected == false)
        {
            return new GetEccoAnswer() { ecco = "Not connected" };
        }

        // Before any sensor sample has arrived, a default event-args object is used, so the answer
        // is built from its defaults instead of dereferencing null.
        var data = _historyService.Last.EccoSensorsData ?? new GetSensorsDataAnswerReceivedEventArgs();

        // Each reading passes through ui, which turns NaN or infinity into 0, because
        // System.Text.Json throws on non-finite doubles by default. Port 5 is checked against the
        // Position3 flag, port 6 against Position2 and port 7 against Position1. Both scales are
        // always sent; isCelsius only reports the user preference.
        return new GetEccoAnswer
        {
            ecco = "Connected",

            temp = Math.Round(ui(data.AmbientTemperature), 2),
            temp_F = Math.Round(ui(data.AmbientTemperature).Celsius2Fahrenheit(), 2),
            hum = ui(data.AmbientHumidity),
            dew = Math.Round(ui(data.DewPointTemperature), 2),
            dew_F = Math.Round(ui(data.DewPointTemperature.Celsius2Fahrenheit()), 2),
            pressure = ui(data.AmbientPressure),

            temp5 = Math.Round(ui(data.Port5Temperature), 2),
            temp5_F = Math.Round(ui(data.Port5Temperature.Celsius2Fahrenheit()), 2),
            temp6 = Math.Round(ui(data.Port6Temperature), 2),
            temp6_F = Math.Round(ui(data.Port6Temperature.Celsius2Fahrenheit()), 2),
            temp7 = Math.Round(ui(data.Port7Temperature), 2),
            temp7_F = Math.Round(ui(data.Port7Temperature.Celsius2Fahrenheit()), 2),

            auto5 = GetStatus(data.Status, EccoBoardError.Temperature5, EccoBoardError.Position3),
            auto6 = GetStatus(data.Status, EccoBoardError.Temperature6, EccoBoardError.Position2),
            auto7 = GetStatus(data.Status, EccoBoardError.Temperature7, EccoBoardError.Position1),

            isCelsius = _preferenceService.TemperatureFormat == TemperatureFormat.Celsius ? 1 : 0,
        };
    }

    /// <summary>
    /// GET /connectecco
    /// 
    /// Request:
    /// - none
    /// 
    /// Answer:
    /// - result: "OK" or "KO"
    /// </summary>
    /// <returns></returns>
    private object ParseRequestConnectEcco(NameValueCollection query)
    {
        // Starts a connection attempt without awaiting it and answers at once with
        // ecco="Searching"; the outcome shows later in /getecco's ecco field.
        _ = _eccoBoardService.TryConnectAsync();

        return new ConnectEccoAnswer();
    }

    /// <summary>
    /// GET /lockinterface
    /// 
    /// Request:
    /// - t: int
    /// 
    /// Answer:
    /// - result: "OK" or "KO"
    /// </summary>
    /// <returns></returns>
    private object ParseRequestLockInterface(NameValueCollection query)
    {
        var arg_time = query["t"];

        if (arg_time == null) return new ErrorAnswer() { error = "Missing 't' param" };

        var time = 0;

        try
        {
            time = int.Parse(arg_time, InvariantFormat);
        }
        catch (Exception ex) when (ex is FormatException or OverflowException)
        {
            time = 0;
        }

        // An unparsable t becomes 0 and is passed on, while a negative t is rejected; what a
        // duration of 0 means is up to the lock service.
        if (time < 0) return new ErrorAnswer() { error = "Invalid time" };

        _interfaceLockService.SetLockDuration(time);

        return new LockInterfaceAnswer();
    }

    /// <summary>
    /// GET /beep
    /// 
    /// Request:
    /// - ms: int
    /// 
    /// Answer:
    /// - result: "OK" or "KO"
    /// </summary>
    /// <returns></returns>
    private object ParseRequestBeep(NameValueCollection query)
    {
        var arg_time = query["ms"];

        if (arg_time == null) return new ErrorAnswer() { error = "Missing 'ms' param" };

        // Defaults to 200 when ms cannot be parsed, so ms=abc still beeps with 200; negative
        // values are rejected. The beep is not awaited.
        var time = 200;

        try
        {
            time = int.Parse(arg_time, InvariantFormat);
        }
        catch (Exception ex) when (ex is FormatException or OverflowException)
        {
            time = 200;
        }

        if (time < 0) return new ErrorAnswer() { error = "Invalid time" };

        _ = _eagleBoardService.PlayBeepAsync(time);

        return new BeepAnswer();
    }

    /// <summary>
    /// GET /setdarkmode
    /// 
    /// Request:
    /// - active: 0 or 1
    /// 
    /// Answer:
    /// - result: "OK" or "KO"
    /// </summary>
    /// <returns></returns>
    private object ParseRequestSetDarkMode(NameValueCollection query)
    {
        var arg_dark_mode = query["active"];

        if (arg_dark_mode == null) return new ErrorAnswer() { error = "Missing 'active' param" };

        // An unparsable active is taken as 0 and turns dark mode off; parsed values other than 0
        // or 1, such as 2, are rejected with "Invalid value".
        var dark_mode = 0;

        try
        {
            dark_mode = int.Parse(arg_dark_mode, InvariantFormat);
        }
        catch (Exception ex) when (ex is FormatException or OverflowException)
        {
            dark_mode = 0;
        }

        if (dark_mode < 0 || dark_mode > 1) return new ErrorAnswer() { error = "Invalid value" };

        _ = _eagleBoardService.SetDarkModeActiveAsync(dark_mode != 0);

        return new SetDarkModeAnswer();
    }

    /// <summary>
    /// GET /getdarkmode
    /// 
    /// Request:
    /// - none
    /// 
    /// Answer:
    /// - result: "OK" or "KO"
    /// 
    /// If result is "OK":
    /// - darkmode_active: int
    /// </summary>
    /// <returns></returns>
    private object ParseRequestGetDarkMode(NameValueCollection query)
    {
        // Reads the cached state from the history service, not the board; /setdarkmode, unlike the
        // port setters, does not write that cache itself.
        var dark_mode = _historyService.Last.IsDarkModeActive;

        return new GetDarkModeAnswer()
        {
            darkModeActive = Convert.ToInt32(dark_mode),
        };
    }
    
    
    /// <summary>
    /// Answer for /getvirtualcom; only the public result and virtualCOM properties are serialized,
    /// not the vports field itself.
    /// </summary>
    class GetCOMVirtualAnswer
    {
        /// <summary>
        /// GET /getvirtualcom
        /// 
        /// Request:
        /// - none
        /// 
        /// Answer:
        /// - result: "OK" or "KO"
        /// - virtualCOM: [ "COMvirt":"SN", - "COMvirt":"SN", ...
        /// </summary>
        /// <returns></returns>
        
        // Dictionary of virtualCOM coming from JALLETIX gateway (COMxxx -> SN) 
        Dictionary<string, string> vports;
        
        public string result { get; set; } = "OK";

        /// <summary>
        /// Builds the port-to-serial map from the device list. A null list gives an empty map,
        /// serialized as {}, and a repeated publicCOM makes Dictionary.Add throw, which the
        /// dispatcher turns into "Request failed".
        /// </summary>
        public GetCOMVirtualAnswer(List<JalletixDevice>? devlist)
        {
            // List of virtual COM coming from JALLETIX Gateway
            vports = new Dictionary<string, string>();

            if (devlist != null)
                foreach (var entry in devlist!)
                {
                    //get SN, for display inside this virtual Map (virtual COM to SN)
                    vports.Add(entry.publicCOM, entry.SN);
                }
        
            
        }

        /// <summary>
        /// Exposes the map built in the constructor; each key is a device's publicCOM and each
        /// value its SN.
        /// </summary>
        public Dictionary<string, string> virtualCOM {
            get 
            { 
                return vports;
            }
        }

    };

    /// <summary>
    /// Answer for /getcom; COM carries a snapshot of the physical port copy keyed by port name.
    /// </summary>
    class GetCOMPhyAnswer
    {
        /// <summary>
        /// GET /getcom
        /// 
        /// Request:
        /// - none
        /// 
        /// Answer:
        /// - result: "OK" or "KO"
        /// - COM: [ "COMxxx":"DeviceId" - "COMxxx":"deviceId", ...
        /// </summary>
        /// <returns></returns>

        public Dictionary<string, string> COM { get; set; }

        public string result { get; set; } = "OK";
    };

    /// <summary>
    /// Copy of the searcher's device list as port name to device id. The change handler writes it
    /// and /getcom reads it, possibly on different threads, so both lock on the dictionary itself.
    /// </summary>
    private readonly Dictionary<string, string> _physicalCOMFullDeviceList;

    /// <summary>
    /// Applies incremental changes only: Remove drops the old items' port names and Add inserts the
    /// new ones. Other actions, such as Replace or Reset, leave the copy unchanged, and Add throws
    /// if a port name is already present.
    /// </summary>
    private void PhysicalCOMFullDeviceList_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        lock (_physicalCOMFullDeviceList)
        {
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (var item in e.OldItems!)
                {
                    var gd = (COMGhostDevicesSearcherService.COMGhostAvailableDevice)item;

                    _physicalCOMFullDeviceList.Remove(gd.PortName);
                }
            }

            if (e.Action == NotifyCollectionChangedAction.Add)
                foreach (var item in e.NewItems!)
                {
                    var gd = (COMGhostDevicesSearcherService.COMGhostAvailableDevice)item;

                    _physicalCOMFullDeviceList.Add(gd.PortName, gd.deviceID);
                }

        }
    }

    /// <summary>
    /// Copies the dictionary under the lock, so the later serialization works on a snapshot that
    /// concurrent change events cannot modify.
    /// </summary>
    private object ParseRequestPhyCOM(NameValueCollection query)
    {
        Dictionary<string, string> COM;

        lock (_physicalCOMFullDeviceList)
        {
            COM = new Dictionary<string, string>(_physicalCOMFullDeviceList);
        }

        return new GetCOMPhyAnswer()
        {
            COM = COM,
        };
    }

    private object ParseRequestVirtualCOM(NameValueCollection query)
    {
        // We need to know if the Ghost tool is active 
        List<JalletixDevice>? vports = null;

        // Virtual ports are listed only while the ghost entity reports IsActive; otherwise
        // virtualCOM is an empty map. ToList takes a snapshot of the device collection.
        if ( _entityService.GetGhostDataService().IsActive == true)
        {
            // Give current list of devices coming from JALLETIX gateway
            vports = _jalletixDevicesService.JalletixDevices.ToList<JalletixDevice>();
        }
       
        return new GetCOMVirtualAnswer(vports);
    }

    /// <summary>
    /// Id of the second eye, checked by /getinclination to decide whether the angle is inverted.
    /// </summary>
    readonly static EyeId _eye2Id = new EyeId(Eye.Eye2);

    /// <summary>
    /// The query's idx is zero-based and converted to the one-based index used by SkyBrightnesses;
    /// without idx, the first active eye in Eagle.Eyes is chosen, and if none is active index stays
    /// 1.
    /// </summary>
    private object ParseRequestGetEye(NameValueCollection query)
    {
        var arg_index = query["idx"];

        var index = 1;

        if (arg_index != null)
        {
            try
            {
                index = int.Parse(arg_index, InvariantFormat);
            }
            catch (Exception ex) when (ex is FormatException or OverflowException)
            {
                index = -1;
            }

            // Example: idx=1 becomes 2 and reads SkyBrightnesses[2]; an unparsable idx becomes -1,
            // then 0, and is rejected. Only idx=0 or 1 passes.
            index = index + 1;
            if (index < 1 || index > 2) return new ErrorAnswer() { error = "Invalid index" };
        }
        else
        {
            foreach (var eyeId in Eagle.Eyes)
            {
                var entity = _entityService.GetEyeDataService(eyeId);

                if (entity.IsActive)
                {
                    // The cast value is used as the same one-based index as a parsed idx.
                    index = (int)eyeId;
                    break;
                }
            }
        }

        var skyBrightness = _historyService.SkyBrightnesses[index].LatestValueOrDefault();

        // index is reported zero-based again, so /geteye?idx=1 answers index 1.
        return new GetEyeAnswer()
        {
            index = index-1,
            value = skyBrightness,
        };
    }

    private object ParseRequestGetGps(NameValueCollection query)
    {
        var data = _historyService.Last.GpsData ?? new GetGpsDataAnswerReceivedEventArgs();

        // Date and time use the invariant culture's short date (MM/dd/yyyy) and long time
        // (HH:mm:ss) patterns; before any GPS sample exists, a default data object supplies the
        // values.
        return new GetGpsAnswer()
        {
            latitude = data.Latitude,
            longitude = data.Longitude,
            altitude = data.Altitude,
            date = data.DateTime.ToString("d", InvariantDateTimeFormat),
            time = data.DateTime.ToString("T", InvariantDateTimeFormat),
            numsat = data.Satellites,
        };
    }

    private object ParseRequestGetInclination(NameValueCollection query)
    {
        var data = _historyService.Last.Inclination ?? new GetInclinationAnswerReceivedEventArgs();

        var angle_raw = data.Angle;
        var angle = data.Angle;

        // if back eye2 then invert value
        if (_entityService.GetEyeDataService(_eye2Id).IsActive)
        {
            // When the second eye is active the angle is negated, so a measured 12.5 reads -12.5,
            // while angle_raw keeps the measured sign.
            angle = -angle;
        }

        return new GetInclinationAnswer()
        {
            angle = angle,
            angle_raw = angle_raw,
        };
    }
    
    private object ParseRequestGetCompass(NameValueCollection query)
    {
        // Angle and error come straight from the last compass sample, or from a default object
        // before any sample exists.
        var data = _historyService.Last.Compass ?? new GetCompassAnswerReceivedEventArgs();

        return new GetCompassAnswer()
        {
            angle = data.Angle,
            error = data.Error,
        };
    }

    /// <summary>
    /// GET /getnucstatus
    /// 
    /// Request:
    /// - none
    /// 
    /// Answer:
    /// - result: "OK" or "KO"
    /// - status: int (0 on, 1 off, 2 standby)
    /// </summary>
    /// <returns></returns>
    private object ParseRequestGetNucStatus(NameValueCollection query)
    {
        try
        {
            // Blocks the listener thread until the board answers, so no other request is served
            // meanwhile; any exception, including one from a null result, is returned as error
            // text with KO.
            var data = _eagleBoardService.GetNucStatusAsync().GetAwaiter().GetResult()!;

            return new GetNucStatusAnswer()
            {
                status = (int)data.NucStatus,
            };
        }
        catch (Exception ex)
        {
            return new ErrorAnswer() { error = ex.Message };
        }
    }

    /// <summary>
    /// GET /setnucstatus
    /// 
    /// Request:
    /// - ms: int (how long the NUC power button is pressed)
    /// 
    /// Answer:
    /// - result: "OK" or "KO"
    /// </summary>
    /// <returns></returns>
    private object ParseRequestSetNucStatus(NameValueCollection query)
    {
        var arg_time = query["ms"];

        if (arg_time == null) return new ErrorAnswer() { error = "Missing 'ms' param" };

        // Unlike most handlers, unparsable and negative ms are both rejected with "Invalid time"
        // instead of falling back to a default.
        if (!int.TryParse(arg_time, InvariantFormat, out var time) || time < 0) return new ErrorAnswer() { error = "Invalid time" };

        _ = _eagleBoardService.SetNucPowerButtonAsync(time);

        return new SetNucStatusAnswer();
    }

    private object ParseRequestGetMotion(NameValueCollection query)
    {
        // Each record becomes Unix seconds plus its value. The Select is lazy, so the history is
        // enumerated during serialization in OnRequestReceived, not here. new
        // DateTimeOffset(DateTime) treats an unspecified or local Kind as local time, so
        // timestamps depend on the record's Kind.
        return new GetMotionAnswer
        {
            motions = _historyService.Motions.Select(record => new GetMotionAnswer.Motion
            {
                timestamp = new DateTimeOffset(record.DateTime).ToUnixTimeSeconds(),
                value = record.Value,
            })
        };
    }

	/// <summary>
	/// With offs, sets that offset directly, and negative or unparsable values give "Invalid
	/// offset". Without it, recalibrates from the cached sensitivity so the threshold becomes 50.
	/// Board calls are not awaited, so OK comes back before they finish.
	/// </summary>
	private object ParseRequestCalMotion(NameValueCollection query)
    {
        var arg_off = query["offs"];

        if (arg_off != null)
        {
            int offset;

            try
            {
                offset = int.Parse(arg_off, InvariantFormat);
            }
            catch (Exception ex) when (ex is FormatException or OverflowException)
            {
                offset = -1;
            }

            if (offset < 0)
            {
                return new ErrorAnswer() { error = "Invalid offset" };
            }            

            _eagleBoardService.SetMotionSensitivityOffsetAsync(offset);
        }
        else
        {
        	var sensitivity = _historyService.Last.MotionSensitivity;

        	var treshold = sensitivity.AccelerationThreshold;
        	var duration = sensitivity.MaxDuration;

        	// Example: a threshold of 80 gives offset 30, and once that write finishes the
        	// sensitivity is set to 50 with the unchanged max duration. A threshold of 50 or below
        	// only resets the offset to 0.
        	if (treshold > 50)
        	{
        		var offset = treshold - 50;

            	_eagleBoardService.SetMotionSensitivityOffsetAsync(offset)
                   .ContinueWith(_=> _eagleBoardService.SetMotionSensitivityAsync(50, duration));
        	}
        	else
        	{
        		_eagleBoardService.SetMotionSensitivityOffsetAsync(0);
        	}
        }

    	return new CalMotionAnswer();
	}

    /// <summary>
    /// Replaces NaN and positive or negative infinity with defaultValue (0 unless given) so the
    /// value can be serialized; finite values, including 0 and negatives, pass unchanged.
    /// </summary>
    internal static double ui(double value, double defaultValue = 0)
    {
        if (double.IsFinite(value) == false) return defaultValue;

        return value;
    }

    private object ParseRequestGetAcceleration(NameValueCollection query)
    {
        // Axes come from the last acceleration sample, or from a default object before any sample
        // exists.
        var data = _historyService.Last.Acceleration ?? new GetAccelerationAnswerReceivedEventArgs();

        return new GetAccelerationAnswer()
        {
            x = data.X,
            y = data.Y,
            z = data.Z,
        };
    }

    private object ParseRequestGetCtrlIn(NameValueCollection query)
    {
        return GetCtrlIn();
    }

    /// <summary>
    /// Shared by /getctrlin and /getall; as in /getmotion, the projection to Unix seconds is lazy
    /// and runs during serialization.
    /// </summary>
    private GetControlPortAnswer GetCtrlIn()
    {
        return new GetControlPortAnswer
        {
            states = _historyService.InputPortActives.Select(record => new GetControlPortAnswer.State
            {
                timestamp = new DateTimeOffset(record.DateTime).ToUnixTimeSeconds(),
                active = record.Value,
            })
        };
    }

    private object ParseRequestGetCtrlOut(NameValueCollection query)
    {
        var arg_idx = query["idx"];

        if (arg_idx == null) return new ErrorAnswer() { error = "Missing 'idx' param" };

        var idx = 0;

        try
        {
            idx = int.Parse(arg_idx, InvariantFormat);
        }
        catch (Exception ex) when (ex is FormatException or OverflowException)
        {
            idx = -1;
        }

        // Only control output 1 is accepted, so idx must be exactly 1.
        if (idx < 1 || idx > 1) return new ErrorAnswer() { error = "Invalid index" };

        return GetCtrlOut(idx);
    }

    private GetControlPortAnswer GetCtrlOut(int index)
    {
        return new GetControlPortAnswer
        {
            states = _historyService.OutputPortActives.Select(record => new GetControlPortAnswer.State
            {
                timestamp = new DateTimeOffset(record.DateTime).ToUnixTimeSeconds(),
                active = record.Value,
            })
        };
    }

    /// <summary>
    /// Builds one combined answer by calling the separate handlers with fixed queries, so each
    /// section keeps its endpoint's JSON shape, including a nested KO object if a section fails
    /// validation. The caller's own query goes to the parameterless sections and to /geteye, so
    /// /getall?idx=1 selects the second eye. An exception in any section fails the whole request.
    /// </summary>
    private object ParseRequestGetAll(NameValueCollection query)
    {
        return new GetAllAnswer
        {
            info = ParseRequestGetInfo(query),
            supply = ParseRequestGetSupply(query),

            regout5 = ParseRequestGetRegOut(new NameValueCollection() { { "idx", "5" } }),
            regout6 = ParseRequestGetRegOut(new NameValueCollection() { { "idx", "6" } }),
            regout7 = ParseRequestGetRegOut(new NameValueCollection() { { "idx", "7" } }),

            pwrout1 = ParseRequestGetPwrOut(new NameValueCollection() { { "idx", "1" } }),
            pwrout2 = ParseRequestGetPwrOut(new NameValueCollection() { { "idx", "2" } }),
            pwrout3 = ParseRequestGetPwrOut(new NameValueCollection() { { "idx", "3" } }),
            pwrout4 = ParseRequestGetPwrOut(new NameValueCollection() { { "idx", "4" } }),

            pwrhub1 = ParseRequestGetPwrHub(new NameValueCollection() { { "idx", "1" } }),
            pwrhub2 = ParseRequestGetPwrHub(new NameValueCollection() { { "idx", "2" } }),
            pwrhub3 = ParseRequestGetPwrHub(new NameValueCollection() { { "idx", "3" } }),
            pwrhub4 = ParseRequestGetPwrHub(new NameValueCollection() { { "idx", "4" } }),

            darkmode = ParseRequestGetDarkMode(query),

            eye = ParseRequestGetEye(query),

            ecco = ParseRequestGetEcco(query),

            gps = ParseRequestGetGps(query),
            inclination = ParseRequestGetInclination(query),
            motion = ParseRequestGetMotion(query),
            acceleration = ParseRequestGetAcceleration(query),

            ctrlin = GetCtrlIn(),
            ctrlout1 = GetCtrlOut(1),

            // add COM inside answer
            com = ParseRequestPhyCOM(query),
            virtualcom = ParseRequestVirtualCOM(query),
        };
    }

    private object ParseRequestPressPowerButton(NameValueCollection query)
    {
        // ExecuteAsync is not awaited, so OK is answered as soon as the action has started, and
        // its failures are not reported here.
        _powerButtonService.ExecuteAsync();

        return new PressPowerButtonAnswer();
    }

    /// <summary>
    /// Common failure shape: result is "KO" and error holds the reason. Every other answer class
    /// defaults result to "OK", so a client can branch on result alone.
    /// </summary>
    private class ErrorAnswer
    {
        public string? error { get; set; }

        public string result { get; set; } = "KO";
    }

    private class GetInfoAnswer
    {
        public string? managerversion { get; set; }
        public string? firmwareversion { get; set; }
        public string? serialnumber { get; set; }

        public string result { get; set; } = "OK";
    }

    private class GetSupplyAnswer
    {
        public double supply { get; set; }

        public string result { get; set; } = "OK";
    }

    private class GetRegOutAnswer
    {
        public double voltage { get; set; }
        public double voltage_measured { get; set; }
        public double current { get; set; }
        public double power { get; set; }
        public int status { get; set; }
        public string? label { get; set; }

        public string result { get; set; } = "OK";
    }

    private class GetPwrOutAnswer
    {
        public double voltage { get; set; }
        public double current { get; set; }
        public double power { get; set; }
        public string? label { get; set; }

        public string result { get; set; } = "OK";
    }

    private class GetPwrHubAnswer
    {
        public int status { get; set; }
        public string? label { get; set; }

        public string result { get; set; } = "OK";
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
    /// Temperatures appear in both Celsius and Fahrenheit (_F) fields; auto5 to auto7 hold the 0, 1
    /// or 2 probe states from GetStatus.
    /// </summary>
    private class GetEccoAnswer
    {
        public string? ecco { get; set; }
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
        public int isCelsius { get; set; }

        public string result { get; set; } = "OK";
    }

    /// <summary>
    /// ecco is always "Searching" because the connection attempt has only been started.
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
        public int darkModeActive { get; set; }

        public string result { get; set; } = "OK";
    }

    private class GetEyeAnswer
    {
        public int index { get; set; }
        public double value { get; set; }

        public string result { get; set; } = "OK";
    }

    private class GetGpsAnswer
    {
        public double latitude { get; set; }
        public double longitude { get; set; }
        public int altitude { get; set; }
        public string? date { get; set; }
        public string? time { get; set; }
        public int numsat { get; set; }

        public string result { get; set; } = "OK";
    }

    private class GetInclinationAnswer
    {
        public double angle { get; set; }
        public double angle_raw { get; set; }

        public string result { get; set; } = "OK";
    }

    private class GetCompassAnswer
    {
        public double angle { get; set; }
        public double error { get; set; }

        public string result { get; set; } = "OK";
    }

    private class GetNucStatusAnswer
    {
        public int status { get; set; }

        public string result { get; set; } = "OK";
    }

    private class SetNucStatusAnswer
    {
        public string result { get; set; } = "OK";
    }

    /// <summary>
    /// motions defaults to an empty sequence, which serializes as [].
    /// </summary>
    private class GetMotionAnswer
    {
        public string result { get; set; } = "OK";

        public IEnumerable<Motion> motions { get; set; } = Enumerable.Empty<Motion>();

        public struct Motion
        {
            public long timestamp { get; set; }
            public double value { get; set; }
        }
    }


	private class CalMotionAnswer
    {
        public string result { get; set; } = "OK";
    }

    private class GetAccelerationAnswer
    {
        public double x { get; set; }
        public double y { get; set; }
        public double z { get; set; }

        public string result { get; set; } = "OK";
    }

    /// <summary>
    /// Same shape for input and output control ports: a series of timestamped on/off states.
    /// </summary>
    private class GetControlPortAnswer
    {
        public string result { get; set; } = "OK";

        public IEnumerable<State> states { get; set; } = Array.Empty<State>();

        public struct State
        {
            public long timestamp { get; set; }
            public bool active { get; set; }
        }
    }

    /// <summary>
    /// Sections are typed object so each nested answer is serialized by its runtime type rather
    /// than as an empty object.
    /// </summary>
    private class GetAllAnswer
    {
        public object? info { get; set; }
        public object? supply { get; set; }

        public object? regout5 { get; set; }
        public object? regout6 { get; set; }
        public object? regout7 { get; set; }

        public object? pwrout1 { get; set; }
        public object? pwrout2 { get; set; }
        public object? pwrout3 { get; set; }
        public object? pwrout4 { get; set; }

        public object? pwrhub1 { get; set; }
        public object? pwrhub2 { get; set; }
        public object? pwrhub3 { get; set; }
        public object? pwrhub4 { get; set; }

        public object? darkmode { get; set; }

        public object? eye { get; set; }

        public object? ecco { get; set; }

        public object? gps { get; set; }
        public object? inclination { get; set; }
        public object? motion { get; set; }
        public object? acceleration { get; set; }

        public GetControlPortAnswer? ctrlin { get; set; }
        public GetControlPortAnswer? ctrlout1 { get; set; }

        //add COM
        public object? com { get; set; }
        public object? virtualcom { get; set; }

        public string result { get; set; } = "OK";
    }

    private class PressPowerButtonAnswer
    {
        public string result { get; set; } = "OK";
    }
}
