/*
 * Serves a small JSON HTTP API on port 1380. It reads device state from the history, entity and
 * board services and forwards commands to the board, power-button, interface-lock and Ecco
 * services. An HttpListener accepts one request at a time: OnRequestReceived finishes the pending
 * accept, routes the path to a ParseRequest handler that turns query parameters into an answer
 * object, serializes it to UTF-8 JSON, and only then posts the next accept. Handlers return small
 * private answer classes whose result field is OK, or an ErrorAnswer whose result is KO. A cached
 * map of physical COM ports is kept current by a collection-changed handler and shared with the
 * request path under a lock; nothing is served until Start is called.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Principal;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Threading.Tasks;
using System.Web;
using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;
using EagleManager.Data;
using EagleManager.Extensions;
using Microsoft.UI.Dispatching;

namespace EagleManager.Services;

public class HttpServer5Service : IHttpServerService
{
    #region Fields

    /// <summary>
    /// Both invariant providers make number parsing and date formatting independent of the
    /// machine's culture, so "1.5" always parses with a dot and GPS dates always use the invariant
    /// month/day/year pattern.
    /// </summary>
    private static readonly IFormatProvider InvariantFormat = CultureInfo.InvariantCulture;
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
    private readonly ICOMGhostDevicesSearcherService _ghostAvailableDevicesService;

    private readonly HttpListener _listener;
    private readonly JsonSerializerOptions _jsonSerializerOptions;
    private readonly Encoding _encoding;
    /// <summary>
    /// The localhost prefix accepts only requests addressed to localhost, while the wildcard prefix
    /// accepts requests for any host name on port 1380; the constructor registers exactly one of
    /// the two, depending on the process token.
    /// </summary>
    private const string Url = "http://localhost:1380/";
    private const string AdminUrl = "http://*:1380/";

    /// <summary>
    /// One shared instance is returned for every unmatched path; it is never modified here, only
    /// serialized.
    /// </summary>
    private static readonly ErrorAnswer UnknownRequestError = new() { error = "Unknown request" };

    /// <summary>
    /// Set asynchronously by GetFirmwareVersionAsync, which the constructor starts; until the board
    /// answers, /getinfo reports firmwareversion as null.
    /// </summary>
    private string _firmwareVersion;

    /// <summary>
    /// Cached identifier of the second eye, checked by ParseRequestGetInclination to decide whether
    /// the reported angle is negated.
    /// </summary>
    private static readonly EyeId _eye2Id = new EyeId(Eye.Eye2);

    //Pour la vue CAP
    private readonly Dictionary<string, string> _physicalCOMFullDeviceList;

    #endregion
        
    #region Constructors

    /// <summary>
    /// Stores the services, builds the COM cache, chooses the listener prefix and fires two board
    /// requests without waiting for them; the listener is only created here, not started.
    /// </summary>
    public HttpServer5Service(ILogService logService, IEagleBoardService eagleBoardService, IEccoBoardService eccoBoardService, IHistoryService historyService, IEntityService entityService, IInterfaceLockService interfaceLockService, IPowerButtonService powerButtonService, IPreferencesService preferencesService, IJalletixDevicesService jalletixDevicesService, ICOMGhostDevicesSearcherService ghostAvailableDevicesService)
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


        // The COM cache maps port name to device ID. The snapshot is taken before subscribing, so
        // later Add and Remove events update it incrementally. ToDictionary throws if two devices
        // share a port name, which makes construction fail.
        _physicalCOMFullDeviceList = _ghostAvailableDevicesService.physicalCOMFullDeviceList.ToDictionary(d => d.PortName, d => d.deviceID);
        _ghostAvailableDevicesService.physicalCOMFullDeviceList.CollectionChanged += PhysicalCOMFullDeviceList_CollectionChanged;

        _listener = new HttpListener();

        WindowsIdentity currentIdentity = WindowsIdentity.GetCurrent();
        // The token owner is compared with the built-in Administrators SID. When it matches, the
        // wildcard prefix is registered so other hosts can reach the listener; otherwise only
        // localhost is bound.
        bool isAdmin = currentIdentity.Owner.IsWellKnown(WellKnownSidType.BuiltinAdministratorsSid);
        if (isAdmin)
        {
            _listener.Prefixes.Add(AdminUrl);
        }
        else
        {
            _listener.Prefixes.Add(Url);
        }

        _jsonSerializerOptions = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
        _encoding = Encoding.UTF8;

        // Started without awaiting, so the constructor returns at once and _firmwareVersion is
        // filled in whenever the board replies.
        GetFirmwareVersionAsync();

        // Get Motion Sensitivy from EagleBoard
        _eagleBoardService.GetMotionSensitivityAsync();
    }

    #endregion
        
    #region Methods

    /// <summary>
    /// Starts listening and posts the first asynchronous accept. Each handled request posts the
    /// next one at the end of OnRequestReceived, so at most one accept is outstanding.
    /// </summary>
    public void Start()
    {
        _listener.Start();
            
        _listener.BeginGetContext(OnRequestReceived, _listener);
    }
        
    /// <summary>
    /// Stops the listener. When EndGetContext then fails with an HttpListenerException, the accept
    /// loop in OnRequestReceived ends, because that path returns without posting a new accept.
    /// </summary>
    public void Stop()
    {
        _listener.Stop();
    }

    #endregion

    #region Query handlers

    /// <summary>
    /// Handles one request end to end: it ends the accept, dispatches on the path, writes the JSON
    /// body and then posts the next accept. Because the next BeginGetContext comes only at the end,
    /// a slow handler delays every later request.
    /// </summary>
    private void OnRequestReceived(IAsyncResult result)
    {
        HttpListener httpListener = result.AsyncState as HttpListener;
        HttpListenerContext context;
        try
        {
            // If EndGetContext throws HttpListenerException, the method returns without calling
            // BeginGetContext, and no further requests are accepted until Start is called again.
            context = httpListener.EndGetContext(result);
        }
        catch (HttpListenerException)
        {
            return;
        }

        HttpListenerRequest request = context.Request;
        HttpListenerResponse response = context.Response;

        // Only the query string is read and any request body is ignored, whatever the HTTP method.
        // ParseQueryString decodes percent escapes, so label=My%20Port arrives as "My Port", and
        // /setregout?idx=5&volt=12 yields idx "5" and volt "12".
        NameValueCollection parameters = HttpUtility.ParseQueryString(request.Url.Query);

        object answer;
        try
        {
        // Dispatch is on the exact, case-sensitive absolute path, so "/GetInfo" or "/getinfo/"
        // falls through to UnknownRequestError. The root path yields null, which is sent as an
        // empty body. Any exception a handler throws, such as a duplicate key while building
        // GetCOMVirtualAnswer, is logged and replaced by a "Request failed" error answer.
        answer = request.Url.AbsolutePath switch
        {
            #region Default

            "/" => null,

            #endregion

            #region Synchronized services

            // Eagle information services
            "/getinfo"        => ParseRequestGetInfo(parameters),
            "/getsupply"      => ParseRequestGetSupply(parameters),

            // Voltage outputs services
            "/getregout"      => ParseRequestGetRegOut(parameters),

            // Current outputs services
            "/getpwrout"      => ParseRequestGetPwrOut(parameters),

            // USB ports services
            "/getpwrhub"      => ParseRequestGetPwrHub(parameters),

            // Set voltage outputs services
            "/setregout"      => ParseRequestSetRegOut(parameters),

            // Set current outputs services
            "/setpwrout"      => ParseRequestSetPwrOut(parameters),
                
            // Set USB ports services
            "/setpwrhub"      => ParseRequestSetPwrHub(parameters),

            // Power button services
            "/presspowerbutton" => ParseRequestPressPowerButton(parameters),

            // Ecco environment services
            "/getecco"        => ParseRequestGetEcco(parameters),
            "/connectecco"    => ParseRequestConnectEcco(parameters),
                
            // Interface services
            "/lockinterface"  => ParseRequestLockInterface(parameters),
            "/beep"           => ParseRequestBeep(parameters),
            "/setdarkmode"    => ParseRequestSetDarkMode(parameters),
            "/getdarkmode"    => ParseRequestGetDarkMode(parameters),
            "/getcom"         => ParseRequestPhyCOM(parameters),
            "/getvirtualcom"  => ParseRequestVirtualCOM(parameters),

            #endregion
                
            #region Fetchmybox services

            // Sky brightness services
            "/geteye"         => ParseRequestGetEye(parameters),

            // Gps services
            "/getgps"         => ParseRequestGetGps(parameters),

            // Inclination services
            "/getinclination" => ParseRequestGetInclination(parameters),
            "/getmotion"      => ParseRequestGetMotion(parameters),
            "/calmotion"      => ParseRequestCalMotion(parameters),

            // Acceleration services
            "/getacceleration" => ParseRequestGetAcceleration(parameters),
            "/getall"          => ParseRequestGetAll(parameters),
                
            #endregion

            // All other requests
            _ => UnknownRequestError
        };
        }
        catch (Exception ex)
        {
            _logService.Write(ex, GetType().Name);
            // The client gets a fixed message; the exception details go only to the log.
            answer = new ErrorAnswer { error = "Request failed" };
        }

        try
        {
            // Starts empty, so a null answer from the root path produces a zero-length body with
            // the default 200 status and the JSON content type still set.
            byte[] data = Array.Empty<byte>();

            if (answer != null)
            {
                // Serialization runs here, outside the handler's try block, so lazily built values
                // such as the motions sequence are enumerated at this point. A failure here is
                // caught below, logged, and the response is closed without a body.
                string serializedAnswer = JsonSerializer.Serialize(answer, _jsonSerializerOptions);
                data = _encoding.GetBytes(serializedAnswer);
            }

            response.ContentEncoding = _encoding;
            // The length is the UTF-8 byte count, not the string length; the two differ as soon as
            // a label contains a multi-byte character.
            response.ContentLength64 = data.Length;
            response.ContentType = "application/json";
                
            // For HEAD, the headers, including the real Content-Length, are sent but the body is
            // not written, because HTTP forbids a body in a HEAD response.
            if (request.HttpMethod != HttpMethod.Head.Method)
            {
                response.OutputStream.Write(data, 0, data.Length);
            }

            response.Close();
        }
        catch (HttpListenerException e)
        {
            // An HttpListenerException while writing is only logged; unlike the general case
            // below, response.Close is not called on this path.
            _logService.Write(e, GetType().Name);
        }
        catch (Exception ex)
        {
            _logService.Write(ex, GetType().Name);
            response.Close();
        }

        // Posting the next accept last makes request handling strictly sequential. This line is
        // reached whether the handler and the write succeed or fail, since both blocks catch
        // Exception.
        httpListener.BeginGetContext(OnRequestReceived, httpListener);
    }

    /// <summary>
    /// Asks the board for its firmware version and caches the string for /getinfo; the field stays
    /// null until the awaited call completes.
    /// </summary>
    private async Task GetFirmwareVersionAsync()
    {
        GetFirmwareVersionAnswerReceivedEventArgs firmwareVersionAnswer = await _eagleBoardService.GetFirmwareVersionAsync();

        _firmwareVersion = firmwareVersionAnswer.FirmwareVersion;
    }
        
    /// <summary>
    /// Combines static values from Eagle with the cached firmware version; the query is not read.
    /// </summary>
    private object ParseRequestGetInfo(NameValueCollection query)
    {
        GetInfoAnswer answer = new()
        {
            managerversion = Eagle.ManagerVersion,
            firmwareversion = _firmwareVersion,
            serialnumber = Eagle.SerialNumber
        };

        return answer;
    }

    /// <summary>
    /// Returns the most recent supply voltage from history; no parameters are read.
    /// </summary>
    private object ParseRequestGetSupply(NameValueCollection query)
    {
        double supplyVoltage = _historyService.SupplyVoltages.LatestValueOrDefault();

        GetSupplyAnswer answer = new()
        {
            supply = supplyVoltage
        };

        return answer;
    }

    /// <summary>
    /// Reports regulated output 5, 6 or 7. The configured setting and the measured voltage are both
    /// rounded to one decimal, power to two, and current is left unrounded; status is 1 or 0 from
    /// the last PortActives snapshot. Example: setting 11.47 and reading 11.52 both give 11.5.
    /// History arrays are indexed by port number, so indexes 1 to 4 belong to the power outputs.
    /// </summary>
    private object ParseRequestGetRegOut(NameValueCollection query)
    {
        string indexText = query["idx"];

        if (indexText == null)
        {
            return new ErrorAnswer { error = "Missing 'idx' param" };
        }

        int index;
        try
        {
            // Text that cannot be parsed or overflows int, such as "abc" or "99999999999", becomes
            // -1, so it lands in the "Invalid index" branch instead of throwing.
            index = int.Parse(indexText, InvariantFormat);
        }
        catch (Exception ex) when (ex is FormatException or OverflowException)
        {
            index = -1;
        }

        // Only 5, 6 and 7 are regulated outputs; anything else, including the -1 from a failed
        // parse, returns an error before any array is read.
        if (index is < 5 or > 7)
        {
            return new ErrorAnswer { error = "Invalid index" };
        }

        double voltage = _historyService.OutputVoltages[index].LatestValueOrDefault();
        double current = _historyService.OutputCurrents[index].LatestValueOrDefault();
        double power = _historyService.OutputPowers[index].LatestValueOrDefault();
        string label = _entityService.GetVoltagePortDataService((VoltagePortId)index).DisplayName;
        double voltageSetting = _entityService.GetVoltagePortDataService((VoltagePortId)index).VoltageSetting;
        // This snapshot flag is written directly by ParseRequestSetRegOut, ParseRequestSetPwrOut
        // and ParseRequestSetPwrHub, so a read right after a set already shows the requested
        // state.
        int status = _historyService.Last.PortActives[index] ? 1 : 0;


        GetRegOutAnswer answer = new()
        {
            voltage = Math.Round(voltageSetting, 1),
            voltage_measured = Math.Round(voltage, 1),
            current = current,
            power = Math.Round(power, 2),
            status = status,
            label = label,
        };

        return answer;
    }

    /// <summary>
    /// Same parsing and range check as ParseRequestGetRegOut, but for current outputs 1 to 4.
    /// Voltage and current are reported as stored, only power is rounded to two decimals, and there
    /// is no status field.
    /// </summary>
    private object ParseRequestGetPwrOut(NameValueCollection query)
    {
        string indexText = query["idx"];

        if (indexText == null)
        {
            return new ErrorAnswer { error = "Missing 'idx' param" };
        }

        int index;
        try
        {
            index = int.Parse(indexText, InvariantFormat);
        }
        catch (Exception ex) when (ex is FormatException or OverflowException)
        {
            index = -1;
        }

        if (index is < 1 or > 4)
        {
            return new ErrorAnswer { error = "Invalid index" };
        }

        double voltage = _historyService.OutputVoltages[index].LatestValueOrDefault();
        double current = _historyService.OutputCurrents[index].LatestValueOrDefault();
        double power = _historyService.OutputPowers[index].LatestValueOrDefault();
        string label = _entityService.GetCurrentPortDataService((CurrentPortId)index).DisplayName;
            
        GetPwrOutAnswer answer = new()
        {
            voltage = voltage,
            current = current,
            power = Math.Round(power, 2),
            label = label,
        };

        return answer;
    }
        
    /// <summary>
    /// Reports USB port 1 to 4 as 1 or 0 from the last UsbActives snapshot, together with its
    /// display name.
    /// </summary>
    private object ParseRequestGetPwrHub(NameValueCollection query)
    {
        string indexText = query["idx"];

        if (indexText == null)
        {
            return new ErrorAnswer { error = "Missing 'idx' param" };
        }

        int index;
        try
        {
            index = int.Parse(indexText, InvariantFormat);
        }
        catch (Exception ex) when (ex is FormatException or OverflowException)
        {
            index = -1;
        }

        if (index is < 1 or > 4)
        {
            return new ErrorAnswer { error = "Invalid index" };
        }

        bool status = _historyService.Last.UsbActives[index];
        string label = _entityService.GetUsbPortDataService((UsbId)index).DisplayName;

        GetPwrHubAnswer answer = new()
        {
            status = Convert.ToInt32(status),
            label = label,
        };

        return answer;
    }
        
    /// <summary>
    /// Applies label, volt and state to regulated output 5 to 7 in that order, in any combination,
    /// and answers OK if at least one of them was acted on. If none is present, or only a
    /// non-numeric state is given, the error answer is returned. Board commands are started without
    /// awaiting, so OK means the request was accepted, not that the board applied it.
    /// </summary>
    private object ParseRequestSetRegOut(NameValueCollection query)
    {
        int index;
        bool success = false;

        string indexText = query["idx"];
        if (indexText == null)
        {
            return new ErrorAnswer { error = "Missing 'idx' param" };
        }

        try
        {
            index = int.Parse(indexText, InvariantFormat);
        }
        catch (Exception ex) when (ex is FormatException or OverflowException)
        {
            index = -1;
        }

        if (index is < 5 or > 7)
        {
            return new ErrorAnswer { error = "Invalid index" };
        }

        string labelText = query["label"];

        if (labelText != null)
        {
            _entityService.GetVoltagePortDataService((VoltagePortId)index).DisplayName = labelText;
            success = true;
        }

        string voltText = query["volt"];

        if (voltText != null)
        {
            double volt;
            try
            {
                // Only FormatException is caught; unparsable text becomes 0 and so takes the
                // switch-off branch below.
                volt = double.Parse(voltText, InvariantFormat);
            }
            catch (FormatException)
            {
                volt = 0;
            }

            // Below 3 V, including text that failed to parse, the port is switched off and the
            // stored VoltageSetting is left unchanged. From 3 V up the value is capped at 11.5:
            // volt=13 stores and sends 11.5, volt=5 sends 5. The port is switched on only after
            // the voltage command's task completes, through ContinueWith.
            if (volt < 3)
            {
                _eagleBoardService.SetPortActiveAsync(index, false);
            }
            else
            {
                double appliedVolt = Math.Min(11.5, volt);
                // The stored setting is updated before the board command is sent, so /getregout
                // reports the new target immediately.
                _entityService.GetVoltagePortDataService((VoltagePortId)index).VoltageSetting = appliedVolt;
                _eagleBoardService.SetOutputVoltageAsync(index, Math.Min(11.5, volt)).ContinueWith(_ => _eagleBoardService.SetPortActiveAsync(index, true));
            }

            success = true;
        }

        string stateText = query["state"];
        if (stateText != null)
        {
            // A state that is not a number is ignored without an error. Any positive value means
            // on, so state=2 switches the port on and state=-1 switches it off.
            int state = 1;
            if (int.TryParse(stateText, out state))
            {
                bool portState = (state > 0);
                // The snapshot flag is set before the board call, so an immediate /getregout
                // already shows the new status.
                _historyService.Last.PortActives[index] = portState;
                success = true;

                _eagleBoardService.SetPortActiveAsync(index, portState);
            }
        }
        if (success)
        {
            return new SetRegOutAnswer();
        }
        return new ErrorAnswer { error = "Missing 'volt' or 'label' or 'status' param" };
    }

    /// <summary>
    /// Handles either the label or the state of current output 1 to 4, not both. A label is stored
    /// and the method returns at once, so a state in the same request is ignored. Unparsable state
    /// text counts as 0, which means off.
    /// </summary>
    private object ParseRequestSetPwrOut(NameValueCollection query)
    {
        string indexText = query["idx"];

        if (indexText == null)
        {
            return new ErrorAnswer { error = "Missing 'idx' param" };
        }

        int index;
        try
        {
            index = int.Parse(indexText, InvariantFormat);
        }
        catch (Exception ex) when (ex is FormatException or OverflowException)
        {
            index = -1;
        }

        if (index is < 1 or > 4)
        {
            return new ErrorAnswer { error = "Invalid index" };
        }

        string labelText = query["label"];
        if (labelText != null)
        {
            _entityService.GetCurrentPortDataService((CurrentPortId)index).DisplayName = labelText;
            return new SetPwrOutAnswer();
        }

        string stateText = query["state"];
        if (stateText != null)
        {
            int state;
            try
            {
                state = int.Parse(stateText, InvariantFormat);
            }
            catch (Exception ex) when (ex is FormatException or OverflowException)
            {
                state = 0;
            }

            // Besides the board command, placeholder readings are pushed into history so reads
            // right after this call match the new state: off records 0 V, 0 A and 0 W, and on
            // records 12 V with 0 A and 0 W.
            if (state == 0)
            {
                _historyService.OutputVoltages[index].Add(0);
                _historyService.OutputCurrents[index].Add(0);
                _historyService.OutputPowers[index].Add(0);
                _historyService.Last.PortActives[index] = false;
            }
            else
            {
                _historyService.OutputVoltages[index].Add(12);
                _historyService.OutputCurrents[index].Add(0);
                _historyService.OutputPowers[index].Add(0);
                _historyService.Last.PortActives[index] = true;
            }

            _eagleBoardService.SetPortActiveAsync(index, state != 0);

            return new SetPwrOutAnswer();
        }

        return new ErrorAnswer { error = "Missing 'state' or 'label' param" };
    }

    /// <summary>
    /// Follows the same label-or-state rule as ParseRequestSetPwrOut, for USB ports 1 to 4. A state
    /// change is written to both UsbActives and PortActives at the same index before the board
    /// call. Any nonzero state, including a negative one, means on; unparsable text means off.
    /// </summary>
    private object ParseRequestSetPwrHub(NameValueCollection query)
    {
        string indexText = query["idx"];

        if (indexText == null)
        {
            return new ErrorAnswer { error = "Missing 'idx' param" };
        }

        int index;
        try
        {
            index = int.Parse(indexText, InvariantFormat);
        }
        catch (Exception ex) when (ex is FormatException or OverflowException)
        {
            index = -1;
        }

        if (index is < 1 or > 4)
        {
            return new ErrorAnswer { error = "Invalid index" };
        }

        string labelText = query["label"];
        if (labelText != null)
        {
            _entityService.GetUsbPortDataService((UsbId)index).DisplayName = labelText;
            return new SetPwrHubAnswer();
        }

        string stateText = query["state"];
        if (stateText != null)
        {
            int state;
            try
            {
                state = int.Parse(stateText, InvariantFormat);
            }
            catch (Exception ex) when (ex is FormatException or OverflowException)
            {
                state = 0;
            }

            _historyService.Last.UsbActives[index] = state != 0;
            _historyService.Last.PortActives[index] = state != 0;
            _eagleBoardService.SetUsbActiveAsync(index, state != 0);
            return new SetPwrHubAnswer();
        }

        return new ErrorAnswer { error = "Missing 'state' or 'label' param" };
    }

    /// <summary>
    /// When the Ecco board is not connected, only the "Not connected" marker is sent and every
    /// numeric field, isCelsius included, stays 0. Otherwise values come from the last sensor
    /// snapshot. Each reading passes through ug, which turns NaN or infinity into 0 so
    /// serialization does not fail.
    /// </summary>
    private object ParseRequestGetEcco(NameValueCollection query)
    {
        // Maps the board's error flags for one probe to a status code: 2 when differentProbeError
        // or NoCalibration is set, otherwise 0 when disconnectedProbeError is set, otherwise 1.
        // The 2 check runs first, so a probe that is both disconnected and uncalibrated reports 2.
        int GetStatus(EccoBoardError error, EccoBoardError disconnectedProbeError, EccoBoardError differentProbeError) 
        {
            if (error.HasFlag(differentProbeError) || error.HasFlag(EccoBoardError.NoCalibration))
            {
                return 2;
            }

            if (error.HasFlag(disconnectedProbeError))
            {
                return 0;
            }
            
            return 1;
        }
        
        if (!_eccoBoardService.IsConnected)
        {
            GetEccoAnswer ecco_answer = new()
            {
                ecco = "Not connected"
            };
            return ecco_answer;
        }

        // A null snapshot is replaced by a default-constructed instance, so every reading falls
        // back to that instance's values instead of throwing.
        GetSensorsDataAnswerReceivedEventArgs eccoSensorsData = _historyService.Last.EccoSensorsData ?? new GetSensorsDataAnswerReceivedEventArgs();
        // Celsius and Fahrenheit values are both sent, rounded to two decimals; isCelsius only
        // reflects the user's temperature preference. Humidity and pressure are not rounded.
        GetEccoAnswer answer = new()
        {
            ecco = "Connected",
            temp = Math.Round(ug(eccoSensorsData.AmbientTemperature), 2),
            temp_F = Math.Round(ug(eccoSensorsData.AmbientTemperature).Celsius2Fahrenheit(), 2),
            hum = ug(eccoSensorsData.AmbientHumidity),
            dew = Math.Round(ug(eccoSensorsData.DewPointTemperature), 2),
            dew_F = Math.Round(ug(eccoSensorsData.DewPointTemperature.Celsius2Fahrenheit()), 2),
            pressure = ug(eccoSensorsData.AmbientPressure),
            temp5 = Math.Round(ug(eccoSensorsData.Port5Temperature), 2),
            temp5_F = Math.Round(ug(eccoSensorsData.Port5Temperature.Celsius2Fahrenheit()), 2),
            temp6 = Math.Round(ug(eccoSensorsData.Port6Temperature), 2),
            temp6_F = Math.Round(ug(eccoSensorsData.Port6Temperature.Celsius2Fahrenheit()), 2),
            temp7 = Math.Round(ug(eccoSensorsData.Port7Temperature), 2),
            temp7_F = Math.Round(ug(eccoSensorsData.Port7Temperature.Celsius2Fahrenheit()), 2),
            auto5 = GetStatus(eccoSensorsData.Status, EccoBoardError.Temperature5, EccoBoardError.Position3), // Position3 is intentionally checked for Temperature5
            auto6 = GetStatus(eccoSensorsData.Status, EccoBoardError.Temperature6, EccoBoardError.Position2), // Position2 is intentionally checked for Temperature6
            auto7 = GetStatus(eccoSensorsData.Status, EccoBoardError.Temperature7, EccoBoardError.Position1), // Position1 is intentionally checked for Temperature7
            isCelsius = _preferenceService.TemperatureFormat == TemperatureFormat.Celsius ? 1 : 0
        };

        return answer;
    }

    /// <summary>
    /// Starts a connection attempt without waiting and answers at once with ecco "Searching"; a
    /// later /getecco shows whether the attempt succeeded.
    /// </summary>
    private object ParseRequestConnectEcco(NameValueCollection query)
    {
        _eccoBoardService.TryConnectAsync();
        ConnectEccoAnswer answer = new ();
        return answer;
    }

    /// <summary>
    /// Sets the interface lock duration from 't'. Unparsable text becomes 0 rather than an error,
    /// so t=abc passes 0 to SetLockDuration, while any negative number is rejected.
    /// </summary>
    private object ParseRequestLockInterface(NameValueCollection query)
    {
        string timeText = query["t"];

        if (timeText == null)
        {
            return new ErrorAnswer { error = "Missing 't' param" };
        }

        int time;
        try
        {
            time = int.Parse(timeText, InvariantFormat);
        }
        catch (Exception ex) when (ex is FormatException or OverflowException)
        {
            time = 0;
        }

        if (time < 0)
        {
            return new ErrorAnswer { error = "Invalid time" };
        }

        _interfaceLockService.SetLockDuration(time);
        LockInterfaceAnswer answer = new ();
        return answer;
    }
        
    /// <summary>
    /// Plays a beep of 'ms' milliseconds on the board without awaiting it. Unparsable text falls
    /// back to 200, so ms=abc beeps for 200 ms; negative values are rejected and 0 is passed
    /// through unchanged.
    /// </summary>
    private object ParseRequestBeep(NameValueCollection query)
    {
        string timeMs = query["ms"];

        if (timeMs == null)
        {
            return new ErrorAnswer { error = "Missing 'ms' param" };
        }

        int time;
        try
        {
            time = int.Parse(timeMs, InvariantFormat);
        }
        catch (Exception ex) when (ex is FormatException or OverflowException)
        {
            time = 200;
        }

        if (time < 0)
        {
            return new ErrorAnswer { error = "Invalid time" };
        }

        _eagleBoardService.PlayBeepAsync(time);
        BeepAnswer answer = new ();
        return answer;
    }

    /// <summary>
    /// Only active=0 or 1 is accepted and other numbers return "Invalid value". Unparsable text
    /// becomes 0 and therefore turns dark mode off.
    /// </summary>
    private object ParseRequestSetDarkMode(NameValueCollection query)
    {
        string activeText = query["active"];

        if (activeText == null)
        {
            return new ErrorAnswer { error = "Missing 'active' param" };
        }

        int active;
        try
        {
            active = int.Parse(activeText, InvariantFormat);
        }
        catch (Exception ex) when (ex is FormatException or OverflowException)
        {
            active = 0;
        }

        if (active is < 0 or > 1)
        {
            return new ErrorAnswer { error = "Invalid value" };
        }

        _eagleBoardService.SetDarkModeActiveAsync(active != 0);

        SetDarkModeAnswer answer = new ();
        return answer;
    }

    /// <summary>
    /// Reads the dark-mode flag from the last history snapshot and returns it as 1 or 0, without
    /// asking the board.
    /// </summary>
    private object ParseRequestGetDarkMode(NameValueCollection query)
    {
        var isActivated = _historyService.Last.IsDarkModeActive;

        GetDarkModeAnswer answer = new()
        {
            darkModeActive = Convert.ToInt32(isActivated)
        };

        return answer;
    }

    /// <summary>
    /// Lists virtual COM ports only while the ghost data service is active. Otherwise a null list
    /// is passed and the answer carries an empty virtualCOM map. ToList copies the devices, so
    /// later changes to the service's collection do not affect this answer.
    /// </summary>
    private object ParseRequestVirtualCOM(NameValueCollection query)
    {
        List<JalletixDevice> activeJalletixDevicesList = null;

        if (_entityService.GetGhostDataService().IsActive)
        {
            activeJalletixDevicesList = _jalletixDevicesService.JalletixDevices.ToList();
        }

        GetCOMVirtualAnswer answer = new(activeJalletixDevicesList);

        return answer;
    }

    /// <summary>
    /// Keeps the cached port-to-device map in step with the searcher's collection. Only Add and
    /// Remove actions are applied; Replace, Move and Reset events leave the cache unchanged. The
    /// lock pairs with the one in ParseRequestPhyCOM, and adding a port name that is already cached
    /// makes Dictionary.Add throw ArgumentException.
    /// </summary>
    private void PhysicalCOMFullDeviceList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        lock (_physicalCOMFullDeviceList)
        {
            if(e.Action == NotifyCollectionChangedAction.Remove)
            {
                // Remove un device qui ne touche plus a rien physiquement
                foreach(COMGhostDevicesSearcherService.COMGhostAvailableDevice d in e.OldItems)
                {
                    _physicalCOMFullDeviceList.Remove(d.PortName);
                }
            }

            if(e.Action == NotifyCollectionChangedAction.Add)
            {
                // Ajoute un device physique avec ses PID
                foreach (COMGhostDevicesSearcherService.COMGhostAvailableDevice d in e.NewItems)
                {
                    _physicalCOMFullDeviceList.Add(d.PortName, d.deviceID);
                }
            }
        }
    }

    /// <summary>
    /// Copies the cache under the lock, so the answer owns its own dictionary and serialization,
    /// which runs after the lock is released, is unaffected by later collection events.
    /// </summary>
    private object ParseRequestPhyCOM(NameValueCollection query)
    {
        // Sort de la cache et converti pour le http la liste de port physiques
        Dictionary<string, string> devlist;
        lock (_physicalCOMFullDeviceList)
        {
            devlist = new Dictionary<string, string>(_physicalCOMFullDeviceList);
        }
        GetCOMPhyAnswer answer = new () { COM = devlist };
        return answer;
    }

    /// <summary>
    /// Returns the latest sky brightness for one eye. A given idx is shifted up by one before the
    /// check against the Eye1 and Eye2 values, and the answer's index is shifted back down, so the
    /// returned index equals the requested one. Without idx, the first active eye in Eagle.Eyes is
    /// used, or Eye1 if none is active.
    /// </summary>
    private object ParseRequestGetEye(NameValueCollection query)
    {
        string idxText = query["idx"];

        int index = (int) Eye.Eye1;

        if (idxText != null)
        {
            try
            {
                index = int.Parse(idxText, InvariantFormat);
            }
            catch (Exception ex) when (ex is FormatException or OverflowException)
            {
                index = -1;
            }

            index++;

            if (index is < (int) Eye.Eye1 or > (int) Eye.Eye2)
            {
                return new ErrorAnswer { error = "Invalid index" };
            }
        }
        else
        {
            foreach (EyeId eyeId in Eagle.Eyes)
            {
                if (_entityService.GetEyeDataService(eyeId).IsActive)
                {
                    // The eye's enum value is used directly as the history index, the same
                    // numbering the idx path produces after its increment.
                    index = (int) eyeId;
                    break;
                }
            }
        }

        double value = _historyService.SkyBrightnesses[index].LatestValueOrDefault();

        GetEyeAnswer answer = new ()
        {
            index = index - 1,
            value = value,
        };
        return answer;
    }

    /// <summary>
    /// Returns the last GPS fix, or a default-constructed one when none exists. Date and time use
    /// the invariant short-date "d" and long-time "T" patterns, giving month/day/year and 24-hour
    /// hours:minutes:seconds whatever the machine's locale.
    /// </summary>
    private object ParseRequestGetGps(NameValueCollection query)
    {
        GetGpsDataAnswerReceivedEventArgs gps = _historyService.Last.GpsData ?? new GetGpsDataAnswerReceivedEventArgs();

        GetGpsAnswer answer = new()
        {
            latitude = gps.Latitude,
            longitude = gps.Longitude,
            altitude = gps.Altitude,
            date = gps.DateTime.ToString("d", InvariantDateTimeFormat),
            time = gps.DateTime.ToString("T", InvariantDateTimeFormat),
            numsat = gps.Satellites
        };

        return answer;
    }

    /// <summary>
    /// angle_raw is the stored sensor value; angle is the same value negated while the second eye
    /// is active. For example, a stored 30.5 is reported as angle -30.5 and angle_raw 30.5.
    /// </summary>
    private object ParseRequestGetInclination(NameValueCollection query)
    {
        GetInclinationAnswerReceivedEventArgs inclination = _historyService.Last.Inclination ?? new GetInclinationAnswerReceivedEventArgs();
        double angle = inclination.Angle;
        double angle_raw = inclination.Angle;


        if (_entityService.GetEyeDataService(_eye2Id).IsActive)
        {
            angle = -angle;
        }

        GetInclinationAnswer answer = new()
        {
            angle = angle,
            angle_raw = angle_raw
        };

        return answer;
    }

    /// <summary>
    /// Each motion record becomes a Unix timestamp in seconds plus its value. The Select is lazy,
    /// so the history is enumerated only when OnRequestReceived serializes the answer. new
    /// DateTimeOffset uses the local offset for non-UTC DateTime values and zero for UTC ones.
    /// </summary>
    private object ParseRequestGetMotion(NameValueCollection query)
    {
        GetMotionAnswer answer = new()
        {
            motions = _historyService.Motions.Select(record => new GetMotionAnswer.Motion { timestamp = new DateTimeOffset(record.DateTime).ToUnixTimeSeconds(), value = record.Value })
        };

        return answer;
    }

    /// <summary>
    /// With 'offs', a nonnegative integer offset is sent to the board, and unparsable or negative
    /// values are rejected. Without it, the last recorded sensitivity decides: a threshold above 50
    /// is split into an offset equal to the excess and a threshold of 50, keeping the max duration.
    /// Example: threshold 65 sends offset 15 and then sensitivity 50; threshold 40 only sends
    /// offset 0.
    /// </summary>
    private object ParseRequestCalMotion(NameValueCollection query)
    {
        string offsetString = query["offs"];

        if (offsetString != null)
        {
            // New method : sets the offset to the angle device
            int offset;
            try
            {
                offset = int.Parse(offsetString, InvariantFormat);
            }
            catch (Exception ex) when (ex is FormatException or OverflowException)
            {
                offset = -1;
            }

            if (offset < 0)
            {
                return new ErrorAnswer { error = "Invalid offset" };
            }

            _eagleBoardService.SetMotionSensitivityOffsetAsync(offset);
        } 
        else {
            // Param missing : Flattens the angle from 50° to 0°
            GetMotionSensitivityAnswerReceivedEventArgs motionSensitivity = _historyService.Last.MotionSensitivity;
            int accelerationThreshold = motionSensitivity.AccelerationThreshold;
            int maxDuration = motionSensitivity.MaxDuration;

            if (accelerationThreshold > 50)
            {
                int newOffset = accelerationThreshold - 50;

                // ContinueWith makes the threshold change wait until the offset command's task has
                // finished; the answer is returned without waiting for either call.
                _eagleBoardService.SetMotionSensitivityOffsetAsync(newOffset).ContinueWith(_ => _eagleBoardService.SetMotionSensitivityAsync(50, maxDuration));
            }
            else
            {
                _eagleBoardService.SetMotionSensitivityOffsetAsync(0);
            }
        }

        CalMotionAnswer answer = new ();
        return answer;
    }

    /// <summary>
    /// Returns the axes of the last acceleration snapshot, or default-constructed values when none
    /// has been recorded.
    /// </summary>
    private object ParseRequestGetAcceleration(NameValueCollection query)
    {
        GetAccelerationAnswerReceivedEventArgs acceleration = _historyService.Last.Acceleration ?? new GetAccelerationAnswerReceivedEventArgs();

        GetAccelerationAnswer answer = new()
        {
            x = acceleration.X,
            y = acceleration.Y,
            z = acceleration.Z
        };

        return answer;
    }

    /// <summary>
    /// Builds one combined answer by calling the individual handlers directly. Port handlers get
    /// fresh collections with fixed idx values, and the incoming query goes to the rest, so
    /// /getall?idx=1 also selects the eye. Each part keeps its own result field: an error in one
    /// part appears as an embedded KO object while the outer result stays OK. An exception in any
    /// part fails the whole request.
    /// </summary>
    private object ParseRequestGetAll(NameValueCollection query)
    {
        GetAllAnswer answer = new()
        {
            // eagle answers
            info = ParseRequestGetInfo(query),
            supply = ParseRequestGetSupply(query),
            regout5 = ParseRequestGetRegOut(new NameValueCollection()
            {
                ["idx"] = "5"
            }),
            regout6 = ParseRequestGetRegOut(new NameValueCollection()
            {
                ["idx"] = "6"
            }),
            regout7 = ParseRequestGetRegOut(new NameValueCollection()
            {
                ["idx"] = "7"
            }),
            pwrout1 = ParseRequestGetPwrOut(new NameValueCollection()
            {
                ["idx"] = "1"
            }),
            pwrout2 = ParseRequestGetPwrOut(new NameValueCollection()
            {
                ["idx"] = "2"
            }),
            pwrout3 = ParseRequestGetPwrOut(new NameValueCollection()
            {
                ["idx"] = "3"
            }),
            pwrout4 = ParseRequestGetPwrOut(new NameValueCollection()
            {
                ["idx"] = "4"
            }),
            pwrhub1 = ParseRequestGetPwrHub(new NameValueCollection()
            {
                ["idx"] = "1"
            }),
            pwrhub2 = ParseRequestGetPwrHub(new NameValueCollection()
            {
                ["idx"] = "2"
            }),
            pwrhub3 = ParseRequestGetPwrHub(new NameValueCollection()
            {
                ["idx"] = "3"
            }),
            pwrhub4 = ParseRequestGetPwrHub(new NameValueCollection()
            {
                ["idx"] = "4"
            }),
            darkmode = ParseRequestGetDarkMode(query), // Env states
            eye = ParseRequestGetEye(query),
            ecco = ParseRequestGetEcco(query),

            // fetchmybox answers
            gps = ParseRequestGetGps(query),
            inclination = ParseRequestGetInclination(query), // Inclination states
            motion = ParseRequestGetMotion(query),
            acceleration = ParseRequestGetAcceleration(query), // Acceleration states

            com = ParseRequestPhyCOM(query), // Args COM et virtualport
            virtualcom = ParseRequestVirtualCOM(query)
        };

        return answer;
    }

    /// <summary>
    /// Triggers the power-button action without awaiting it, so OK only means the action was
    /// started.
    /// </summary>
    private object ParseRequestPressPowerButton(NameValueCollection query)
    {
        _powerButtonService.ExecuteAsync();
        PressPowerButtonAnswer answer = new();
        return answer;
    }

    /// <summary>
    /// Returns finite values unchanged and replaces NaN, positive infinity and negative infinity
    /// with defaultValue, which is 0 unless given. System.Text.Json throws on non-finite doubles by
    /// default, so passing readings through here keeps serialization from failing. Example:
    /// ug(double.NaN) is 0 and ug(21.4) is 21.4.
    /// </summary>
    internal static double ug(double value, double defaultValue = 0d)
    {
        if (double.IsFinite(value))
        {
            return value;
        }

        return defaultValue;
    }

    #endregion
        
    #region Class ErrorAnswer

    /*
     * {
     * "error" : "Error message"
     * } / Response.färor = KO
     */
    private class ErrorAnswer
    {
        /// <summary>
        /// Defaults to KO while every other answer class defaults to OK, so the result field alone
        /// separates failures from successes.
        /// </summary>
        public string result { get; set; } = "KO";

        /// <summary>
        /// The serializer options set no naming policy, so property names such as this lowercase
        /// error are written verbatim as JSON keys in every answer.
        /// </summary>
        public string error { get; set; }
    }

    #endregion

    #region Class GetInfoAnswer

    /*
     * {
     * "managerversion" : "1.0.2.4",
     * "firmwareversion" : "1.0.3.0"
     * } / Response.färor = OK
     */
    private class GetInfoAnswer
    {
        public string result { get; set; } = "OK";

        public string managerversion { get; set; }

        public string firmwareversion { get; set; }

        public string serialnumber { get; set; }
    }

    #endregion

    #region Class GetSupplyAnswer

    /*
     * {
     * "supply" : 12.3
     * } / Response.färor = OK
     */
    private class GetSupplyAnswer
    {
        public string result { get; set; } = "OK";

        public double supply { get; set; }
    }

    #endregion

    #region Class GetRegOutAnswer

    /*
     * {
     * "voltage" : 12.0,
     * "voltage_measured" : 12.3, 
     * "current" : 1.5,
     * "power" : 18.12,
     * "status" : 1,
     * "label" : P1
     * } / Response.färor = OK
     */
    private class GetRegOutAnswer
    {
        public string result { get; set; } = "OK";

        /// <summary>
        /// Holds the rounded configured setting, while voltage_measured holds the rounded reading
        /// from history.
        /// </summary>
        public double voltage { get; set; }

        public double voltage_measured { get; set; }

        public double current { get; set; }

        public double power { get; set; }

        /// <summary>
        /// 1 when the port is recorded as active, otherwise 0.
        /// </summary>
        public int status { get; set; }

        public string label { get; set; }
    }

    #endregion

    #region Class GetPwrOutAnswer

    /*
     * {
     * "voltage" : 12.0,
     * "current" : 1.5,
     * "power" : 18.12,
     * "label" : P1
     * } / Response.färor = OK
     */
    private class GetPwrOutAnswer
    {
        public string result { get; set; } = "OK";

        public double voltage { get; set; }

        public double current { get; set; }

        public double power { get; set; }

        public string label { get; set; }
    }

    #endregion
        
    #region Class GetPwrHubAnswer

    /*
     * {
     * "status" : 1,
     * "label" : Eagle P1
     * } / Response.färor = OK
     */
    private class GetPwrHubAnswer
    {
        public string result { get; set; } = "OK";

        public int status { get; set; }

        public string label { get; set; }
    }

    #endregion

    #region Class SetRegOutAnswer

    /*
     * { 
     * "result" : "OK"
     * } / Response.färor = OK (volt or/and label set succesfully)
     */
    private class SetRegOutAnswer
    {
        public string result { get; set; } = "OK";
    }

    #endregion

    #region Class SetPwrOutAnswer

    /*
     * { 
     * "result" : "OK"
     * } / Response.färor = OK (state or/and label set succesfully)
     */
    private class SetPwrOutAnswer
    {
        public string result { get; set; } = "OK";
    }

    #endregion

    #region Class SetPwrHubAnswer

    /*
     * { 
     * "result" : "OK"
     * } / Response.färor = OK (state or/and label set succesfully)
     */
    private class SetPwrHubAnswer
    {
        public string result { get; set; } = "OK";
    }

    #endregion

    #region Class GetEccoAnswer

    /*
     * {
     * "ecco" : "Connected",
     * "temp" : 1.23,
     * "temp_F": 32.1,
     * "hum" : 56.78,
     * "pressure" : 999.9,
     * "dew" : 2.31,
     * "temp5" : 3.132,
     * "dew_F": 43.2,
     * "temp5_F": 42.2,
     * "temp6" : 4.313,
     * "temp6_F": 54.2,
     * "temp7" : 2.431,
     * "temp7_F": 22.2,
     * "auto5" : 1,
     * "auto6" : 0,
     * "auto7" : 1,
     * "isCelsius": 0
     * } / Response.färor = OK
         */
    private class GetEccoAnswer
    {
        public string result { get; set; } = "OK";

        /// <summary>
        /// Set to "Connected" or "Not connected" by ParseRequestGetEcco; ConnectEccoAnswer uses the
        /// same key with "Searching".
        /// </summary>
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

        /// <summary>
        /// Probe status codes from GetStatus: 2 for the different-probe flag or NoCalibration, 0
        /// for the disconnected flag, 1 otherwise.
        /// </summary>
        public int auto5 { get; set; }
        public int auto6 { get; set; }
        public int auto7 { get; set; }

        /// <summary>
        /// 1 when the temperature preference is Celsius, otherwise 0.
        /// </summary>
        public int isCelsius { get; set; }
    }

    #endregion

    #region Class ConnectEccoAnswer

    /*
     * {
     * "ecco" : "Searching",
     * } / Response.färor = OK
     */
    private class ConnectEccoAnswer
    {
        public string result { get; set; } = "OK";

        public string ecco { get; set; } = "Searching";
    }

    #endregion

    #region Class LockInterfaceAnswer

    /*
     * { 
     * "result" : "OK"
     * } / Response.färor = OK (seconds set succesfully)
     */
    private class LockInterfaceAnswer
    {
        public string result { get; set; } = "OK";
    }

    #endregion

    #region Class BeepAnswer

    /*
     * { 
     * "result" : "OK"
     * } / Response.färor = OK (beep played succesfully)
     */
    private class BeepAnswer
    {
        public string result { get; set; } = "OK";
    }

    #endregion

    #region Class SetDarkModeAnswer
    private class SetDarkModeAnswer
    {
        public string result { get; set; } = "OK";
    }
    #endregion

    #region Class GetDarkModeAnswer
    private class GetDarkModeAnswer
    {
        public string result { get; set; } = "OK";
        /// <summary>
        /// 1 when the last snapshot records dark mode as active, otherwise 0.
        /// </summary>
        public int darkModeActive { get; set; }
    }
    #endregion

    #region Class GetCOMVirtualAnswer

    /*
     * { 
     * "virtualCOM" : "public virtual COM" -> "serial number"
     * } / Response.färor = OK
     */
    private class GetCOMVirtualAnswer
    {
        public string result { get; set; } = "OK";

        /// <summary>
        /// A private field, so it is not serialized itself; its contents reach the JSON through the
        /// public virtualCOM property.
        /// </summary>
        Dictionary<string, string> vports;

        public GetCOMVirtualAnswer(List<JalletixDevice> devlist)
        {
            vports = new Dictionary<string, string>();

            if (devlist != null)
            {
                foreach (JalletixDevice pdev in devlist)
                {
                    // Maps public COM name to serial number. Two devices with the same publicCOM
                    // make Add throw, which OnRequestReceived reports as "Request failed".
                    vports.Add(pdev.publicCOM, pdev.SN);
                }
            }
        }
        /// <summary>
        /// A getter-only public property; System.Text.Json still serializes it, so the JSON key is
        /// virtualCOM.
        /// </summary>
        public Dictionary<string, string> virtualCOM
        {
            get
            {
                return vports;
            }
        }
    }

    #endregion

    #region Class GetCOMPhyAnswer

    /*
     * { 
     * "COM" : "port name" -> "device ID"
     * } / Response.färor = OK
     */
    private class GetCOMPhyAnswer
    {
        public string result { get; set; } = "OK";

        /// <summary>
        /// Port name to device ID map, copied from the cache in ParseRequestPhyCOM.
        /// </summary>
        public Dictionary<string, string> COM { get; set; }
    }

    #endregion

    #region Class GetEyeAnswer

    /*
     * { 
     * "index" : 0,
     * "value" : 123.45
     * } / Response.färor = OK
     */
    private class GetEyeAnswer
    {
        public string result { get; set; } = "OK";
            
        /// <summary>
        /// The index the client requested, or the index of the chosen default eye minus one.
        /// </summary>
        public int index { get; set; }
            
        public double value { get; set; }
    }

    #endregion
        
    #region Class GetGpsAnswer

    /*
     * { 
     * "latitude" : 48.20849,
     * "longitude" : 16.37208,
     * "altitude" : 171,
     * "date" : "10/31/2008",
     * "time" : "19:54:35",
     * "numsat" : 8
     * } / Response.färor = OK
     */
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

    #endregion

    #region Class GetInclinationAnswer

    /*
     * {
     * "angle" : 67.121 / 90.000,
     * "angle_raw" : 67.121
     * } / Response.färor = OK
     */
    private class GetInclinationAnswer
    {
        public string result { get; set; } = "OK";

        public double angle { get; set; }

        public double angle_raw { get; set; }
    }

    #endregion

    #region Class GetMotionAnswer

    /*
     * {
     * "motions" : [
     * {
     * "timestamp" : 123456, 
     * "value" : 10.0
     * }, {
     * "timestamp" : 123457, 
     * "value" : 12.3
     * }, {
     * "timestamp" : 123458, 
     * "value" : 11.12}
     * ]
     * } / Response.färor = OK
     */
    private class GetMotionAnswer
    {
        public string result { get; set; } = "OK";

        /// <summary>
        /// Defaults to an empty sequence, so an answer built without motions serializes as an empty
        /// array rather than null.
        /// </summary>
        public IEnumerable<Motion> motions { get; set; } = Enumerable.Empty<Motion>();

        public struct Motion
        {
            /// <summary>
            /// Unix time in seconds, derived from the record's DateTime using the local offset
            /// unless that DateTime is UTC.
            /// </summary>
            public long timestamp { get; set; }

            public double value { get; set; }
        }
    }

    #endregion

    #region Class CalMotionAnswer

    /*
     * { 
     * "result" : "OK"
     * } / Response.färor = OK (offset set succesfully)
     */
    private class CalMotionAnswer
    {
        public string result { get; set; } = "OK";
    }

    #endregion

    #region Class GetAccelerationAnswer

    /*
     *  {
     * "x" : 1.234,
     * "y" : -0.123,
     * "z" : 2.543
     * } / Response.färor = OK
     */
    private class GetAccelerationAnswer
    {
        public string result { get; set; } = "OK";

        public double x { get; set; }

        public double y { get; set; }

        public double z { get; set; }
    }

    #endregion

    #region Class GetAllAnswer

    /*
     * {
     *  "info": { ... },
     *  "supply": { ... },
     *  "regout5" / "regout6" / "regout7": { ... },
     *  "pwrout1" / "pwrout2" / "pwrout3" / "pwrout4": { ... },
     *  "pwrhub1" / "pwrhub2" / "pwrhub3" / "pwrhub4": { ... },
     *  "darkmode": { ... },
     *  "eye": { ... },
     *  "ecco": { ... },
     *  "gps": { ... },
     *  "inclination": { ... },
     *  "motion": { ... },
     *  "acceleration": { ... },
     *  "com": { ... },
     *  "virtualcom": { ... }
     * } / Response.färor = OK
     */
    private class GetAllAnswer
    {
        public string result { get; set; } = "OK";

        /// <summary>
        /// Typed as object because the handlers return object. System.Text.Json serializes an
        /// object-typed property by its runtime type, so each nested answer keeps all its fields.
        /// </summary>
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

        public object inclination { get; set; }
            
        public object motion { get; set; }

        public object acceleration { get; set; }

        public object com { get; set; }

        public object virtualcom { get; set; }
    }

    #endregion

    #region Class PressPowerButtonAnswer

    /// <summary>
    /// Answer for /presspowerbutton; only the result field is sent.
    /// </summary>
    private class PressPowerButtonAnswer
    {
        public string result { get; set; } = "OK";
    }

    #endregion
}
