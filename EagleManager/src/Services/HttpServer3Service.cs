/*
 * Serves a small JSON API over HttpListener. Read requests are answered from the history, entity
 * and preferences services, and write requests forward on/off, voltage, beep, lock and
 * power-button commands to device services. Start arms one asynchronous accept. OnRequestReceived
 * picks a ParseRequest method from the URL path, serializes the object it returns as UTF-8 JSON,
 * and then re-arms the accept, so requests are handled one after another. Each ParseRequest method
 * returns either an answer object with result "OK" or an ErrorAnswer with result "KO". Setters
 * update the cached history snapshot at once and start board commands without awaiting them.
 */
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Web;

using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;
using EagleManager.Data;
using EagleManager.Extensions;

namespace EagleManager.Services;

public class HttpServer3Service: IHttpServerService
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

    private readonly ICOMGhostDevicesSearcherService _ghostAvailableDevicesService;

    /// <summary>
    /// Used for every numeric parse so "12.5" is read with a dot as separator whatever the machine
    /// culture; a comma form such as "12,5" raises FormatException and falls into each parser's
    /// fallback value.
    /// </summary>
    private static readonly IFormatProvider InvariantFormat = CultureInfo.InvariantCulture;
    private readonly HttpListener _listener;
    private readonly JsonSerializerOptions _jsonSerializerOptions;
    private readonly Encoding _encoding;

    /// <summary>
    /// Prefix used when the process is not elevated; only requests addressed to localhost on port
    /// 1380 are accepted.
    /// </summary>
    private const string Url = "http://localhost:1380/";
    /// <summary>
    /// Wildcard-host prefix; HttpListener needs elevated rights or a URL reservation to bind it, so
    /// it is chosen only for an administrator-owned process.
    /// </summary>
    private const string AdminUrl = "http://*:1380/";

    /// <summary>
    /// Maps physical COM port name to device ID; written by the collection-changed handler and
    /// copied by /getcom, both under a lock on this dictionary itself.
    /// </summary>
    private readonly Dictionary<string, string> _physicalCOMFullDeviceList;


    public HttpServer3Service(ILogService logService, IEagleBoardService eagleBoardService, IEccoBoardService eccoBoardService,
        IHistoryService historyService, IEntityService entityService, IInterfaceLockService interfaceLockService, IPowerButtonService powerButtonService,
        IPreferencesService preferencesService, IJalletixDevicesService jalletixDevicesService,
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
        // Snapshot of the searcher's list at construction; ToDictionary throws if two entries
        // share a PortName, and later changes arrive only through the handler subscribed next.
        _physicalCOMFullDeviceList = _ghostAvailableDevicesService.physicalCOMFullDeviceList.ToDictionary(d => d.PortName, d => d.deviceID);
        _ghostAvailableDevicesService.physicalCOMFullDeviceList.CollectionChanged += PhysicalCOMFullDeviceList_CollectionChanged;


        _listener = new();
        var identity = System.Security.Principal.WindowsIdentity.GetCurrent();
        // Compares the owner SID of the current Windows token with the built-in Administrators
        // group to decide which prefix the listener can bind.
        if (identity.Owner.IsWellKnown(System.Security.Principal.WellKnownSidType.BuiltinAdministratorsSid))
        {
            _listener.Prefixes.Add(AdminUrl);
        }
        else
        {
            _listener.Prefixes.Add(Url);
        }

        _jsonSerializerOptions = new()
        {
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
        };

        _encoding = Encoding.UTF8;
    }

    public void Start()
    {
        _listener.Start();
        // Only one accept is pending at a time; OnRequestReceived queues the next one after it has
        // answered, which keeps the loop alive until Stop.
        _listener.BeginGetContext(OnRequestReceived, _listener);
    }


    public void Stop()
    {
        // After Stop, the pending accept completes with HttpListenerException in EndGetContext,
        // which OnRequestReceived treats as the end of the loop.
        _listener.Stop();
    }

    /// <summary>
    /// Callback for each accepted connection: resolves the context, builds content by path, writes
    /// the JSON body and always re-queues the accept in the finally block, even if writing failed.
    /// </summary>
    private void OnRequestReceived(IAsyncResult result)
    {
        if (result.AsyncState is not HttpListener listener)
            return;

        HttpListenerContext context;
        try
        {
            // EndGetContext throws once the listener is stopped; returning here without re-queuing
            // is what ends the accept loop.
            context = listener.EndGetContext(result);
        }
        catch (HttpListenerException) // stacked Listener Warning
        {
            return;
        }

        var request = context.Request;
        var response = context.Response;

        // Extract the paramters
        NameValueCollection query = HttpUtility.ParseQueryString(request.Url.Query);

        object? content;
        try
        {
        // Path matching is exact and case-sensitive on AbsolutePath, so "/GetInfo" or "/getinfo/"
        // fall to the unknown-request error; "/" yields no content and thus an empty body.
        content = request.Url.AbsolutePath switch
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
            "/getall" => ParseRequestGetAll(query),
            "/presspowerbutton" => ParseRequestPressPowerButton(query),
            "/getvirtualcom" => ParseRequestVirtualCOM(query),
            "/getcom" => ParseRequestPhyCOM(query),
            _ => UnknownRequestError,
        };
        }
        catch (Exception ex)
        {
            // Any exception from a parser, for example a null history snapshot or an index outside
            // a history array, is logged and turned into a generic "Request failed" answer, so the
            // client always gets JSON.
            _logService.Write(ex, GetType().Name);
            content = new ErrorAnswer { error = "Request failed" };
        }

        // Preparing the response
        try
        {
            // Starts empty so a null content (path "/") sends Content-Length 0 with no body.
            byte[] buffer = Array.Empty<byte>();

            if (content != null)
            {
                var serializedContent = JsonSerializer.Serialize(content, _jsonSerializerOptions);
                buffer = _encoding.GetBytes(serializedContent);
            }


            response.ContentEncoding = _encoding;
            // Content length must be set before the first write to OutputStream; HEAD requests
            // still report the length the GET body would have.
            response.ContentLength64 = buffer.Length;
            response.ContentType = "application/json";

            if (request.HttpMethod != HttpMethod.Head.Method)
                response.OutputStream.Write(buffer, 0, buffer.Length);

            response.Close();
        }
        catch (HttpListenerException ex) // stacked listener error
        {
            // Raised when the client has gone away while writing; the response is not closed again
            // here.
            _logService.Write(ex, GetType().Name);
        }
        catch (Exception e)
        {
            _logService.Write(e, GetType().Name); // should not happen
            response.Close();
        }
        finally
        {
            // Re-stack a listener's pending request
            listener.BeginGetContext(OnRequestReceived, listener);
        }
    }


    /// <summary>
    /// The query is not read; returns the manager version and serial number from Eagle. The
    /// firmwareversion field is left unset, so it serializes as null.
    /// </summary>
    private object? ParseRequestGetInfo(NameValueCollection query)
    {
        return new GetInfoAnswer()
        {
            managerversion = Eagle.ManagerVersion,
            serialnumber = Eagle.SerialNumber
        };
    }

    private object? ParseRequestGetSupply(NameValueCollection query)
    {
        // Latest recorded supply voltage, or 0 when the history holds no sample yet.
        var supply = _historyService.SupplyVoltages.LatestValueOrDefault(0);
        return new GetSupplyAnswer()
        {
            supply = supply
        };
    }

    /// <summary>
    /// Reports one regulated output, indices 5 to 7 only. A missing idx gives a distinct error,
    /// while a non-numeric or overflowing one becomes -1 and is rejected as "Invalid index".
    /// </summary>
    private object? ParseRequestGetRegOut(NameValueCollection query)
    {
        var index = query["idx"];
        if (index == null)
        {
            return new ErrorAnswer() { error = "Missing 'idx' param" };
        }

        int iindex;
        try
        {
            iindex = int.Parse(index, InvariantFormat);
        }
        catch (Exception ex) when (ex is FormatException or OverflowException)
        {
            iindex = -1;
        }

        if (iindex is < 5 or > 7)
        {
            return new ErrorAnswer() { error = "Invalid index" };
        }

        // The same index selects the history arrays and, cast to VoltagePortId, the entity data,
        // so both must share one numbering.
        var voltage = _historyService.OutputVoltages[iindex].LatestValueOrDefault(0);
        var current = _historyService.OutputCurrents[iindex].LatestValueOrDefault(0);
        var power = _historyService.OutputPowers[iindex].LatestValueOrDefault(0);
        var label = _entityService.GetVoltagePortDataService((VoltagePortId)iindex).DisplayName;
        var voltageSetting = _entityService.GetVoltagePortDataService((VoltagePortId)iindex).VoltageSetting;
        var state = _historyService.Last!.PortActives[iindex] ? 1 : 0;

        // voltage is the configured setting rounded to one decimal (11.47 becomes 11.5) and
        // voltage_measured is the last reading; current is passed through unrounded.
        return new GetRegOutAnswer()
        {
            voltage = Math.Round(voltageSetting, 1), 
            voltage_measured = Math.Round(voltage, 1),
            current = current,
            power = Math.Round(power, 2),
            status = state,
            label = label
        };
    }

    /// <summary>
    /// Reports one power output, indices 1 to 4. Its voltage is the current supply voltage while
    /// the port is active and 0 when it is off, not a per-port measurement.
    /// </summary>
    private object? ParseRequestGetPwrOut(NameValueCollection query)
    {
        var index = query["idx"];
        if (index == null)
        {
            return new ErrorAnswer() { error = "Missing 'idx' param" };
        }

        int iindex;
        try
        {
            iindex = int.Parse(index, InvariantFormat);
        }
        catch (Exception ex) when (ex is FormatException or OverflowException)
        {
            iindex = -1;
        }

        if (iindex is < 1 or > 4)
        {
            return new ErrorAnswer() { error = "Invalid index" };
        }

        var voltage = _historyService.Last!.PortActives[iindex] ? _historyService.SupplyVoltages.LatestValueOrDefault(0) : 0;
        var current = _historyService.OutputCurrents[iindex].LatestValueOrDefault(0);
        var power = _historyService.OutputPowers[iindex].LatestValueOrDefault(0);
        var label = _entityService.GetCurrentPortDataService((CurrentPortId)iindex).DisplayName;

        return new GetPwrOutAnswer()
        {
            voltage = voltage,
            current = current,
            power = Math.Round(power, 2),
            label = label
        };
    }

    /// <summary>
    /// Reports one USB hub port, indices 1 to 4; status is 1 when UsbActives is true and 0
    /// otherwise.
    /// </summary>
    private object? ParseRequestGetPwrHub(NameValueCollection query)
    {
        var index = query["idx"];
        if (index == null)
        {
            return new ErrorAnswer() { error = "Missing 'idx' param" };
        }

        int iindex;
        try
        {
            iindex = int.Parse(index, InvariantFormat);
        }
        catch (Exception ex) when (ex is FormatException or OverflowException)
        {
            iindex = -1;
        }

        if (iindex is < 1 or > 4)
        {
            return new ErrorAnswer() { error = "Invalid index" };
        }

        var state = _historyService.Last!.UsbActives[iindex];
        var label = _entityService.GetUsbPortDataService((UsbId)iindex).DisplayName;

        return new GetPwrHubAnswer()
        {
            status = Convert.ToInt32(state),
            label = label
        };
    }

    /// <summary>
    /// Applies label, volt and state in that order when each is present, so one request can change
    /// several. It fails only when none of them was applied.
    /// </summary>
    private object? ParseRequestSetRegOut(NameValueCollection query)
    {
        int index;

        var hasParam = false;

        var param_index = query["idx"];
        if (param_index == null)
        {
            return new ErrorAnswer() { error = "Missing 'idx' param" };
        }

        try
        {
            index = int.Parse(param_index, InvariantFormat);
        }
        catch (Exception ex) when (ex is FormatException or OverflowException)
        {
            index = -1;
        }

        if (index is < 5 or > 7)
        {
            return new ErrorAnswer() { error = "Invalid index" };
        }

        // Set Output Voltage Port Label
        var param_label = query["label"];
        if (param_label != null)
        {
            var voltagePortData = _entityService.GetVoltagePortDataService((VoltagePortId)index);
            voltagePortData.DisplayName = param_label;

            hasParam = true;
        }

        // Set Output Voltage
        var param_volt = query["volt"];
        if (param_volt != null)
        {
            double voltage;
            try
            {
                // A non-numeric volt falls back to 0, which takes the below-3 branch and switches
                // the port off instead of returning an error.
                voltage = double.Parse(param_volt, InvariantFormat);
            }
            catch (FormatException)
            {
                voltage = 0;
            }

            // Any request below 3 V is handled as an off command and the stored voltage setting is
            // left unchanged.
            if (voltage < 3)
            {
                _ = _eagleBoardService.SetPortActiveAsync(index, false);
            }
            else
            {
                var voltagePortData = _entityService.GetVoltagePortDataService((VoltagePortId)index);
                // Requests are capped at 11.5 V, so volt=12.3 stores and sends 11.5. The port is
                // switched on only after the voltage command's task completes, and neither task is
                // awaited before answering OK.
                double safeVoltage = Math.Min(11.5, voltage);
                
                voltagePortData.VoltageSetting = safeVoltage; // ensure everything's matching;
                _ = _eagleBoardService.SetOutputVoltageAsync(index, Math.Min(11.5, voltage))
                    .ContinueWith(_ => _eagleBoardService.SetPortActiveAsync(index, true));
            }

            hasParam = true;
        }

        // VOP/VOA state
        var param_state = query["state"];
        if (param_state != null)
        {
            var code = 1;
            // int.TryParse overwrites code, so the initial 1 is never used. A state that does not
            // parse is ignored and does not count as a parameter, so "state=x" alone gets the
            // missing-param error.
            if (int.TryParse(param_state, out code))
            {
                bool isactive = (code > 0);
                _historyService.Last!.PortActives[index] = isactive; // changes the UI behavior immediately, instead of waiting for reader.s periodic check
                hasParam = true;

                _ = _eagleBoardService.SetPortActiveAsync(index, isactive);
            }
        }


        if (!hasParam)
        {
            return new ErrorAnswer() { error = "Missing 'volt' or 'label' or 'status' param" };
        }

        return new SetRegOutAnswer();
    }

    /// <summary>
    /// A label, when present, is stored and the request returns immediately, so a state sent in the
    /// same request is ignored.
    /// </summary>
    private object? ParseRequestSetPwrOut(NameValueCollection query)
    {
        var index = query["idx"];
        if (index == null)
        {
            return new ErrorAnswer() { error = "Missing 'idx' param" };
        }

        int iindex;
        try
        {
            iindex = int.Parse(index, InvariantFormat);
        }
        catch (Exception ex) when (ex is FormatException or OverflowException)
        {
            iindex = -1;
        }

        if (iindex is < 1 or > 4)
        {
            return new ErrorAnswer() { error = "Invalid index" };
        }

        var label = query["label"];

        if (label != null)
        {
            var currentPortData = _entityService.GetCurrentPortDataService((CurrentPortId)iindex);
            currentPortData.DisplayName = label;

            return new SetPwrOutAnswer();
        }

        // Set Board State
        var paramState = query["state"];

        if (paramState != null)
        {
            int intState;
            try
            {
                intState = int.Parse(paramState, InvariantFormat);
            }
            catch (Exception ex) when (ex is FormatException or OverflowException)
            {
                // A non-numeric state counts as 0 and switches the output off.
                intState = 0;
            }

            // Pushes placeholder samples so readers see the new state before the board is polled:
            // 0 V when turned off, 12 V with 0 A and 0 W when turned on.
            if (intState == 0)
            {
                _historyService.OutputVoltages[iindex].Add(0); // changes the UI behavior immediately, instead of waiting for reader.s periodic check
                _historyService.OutputCurrents[iindex].Add(0); // changes the UI behavior immediately, instead of waiting for reader.s periodic check
                _historyService.OutputPowers[iindex].Add(0); // changes the UI behavior immediately, instead of waiting for reader.s periodic check
                _historyService.Last!.PortActives[iindex] = false;
            }
            else
            {
                _historyService.OutputVoltages[iindex].Add(12); // changes the UI behavior immediately, instead of waiting for reader.s periodic check
                _historyService.OutputCurrents[iindex].Add(0); // changes the UI behavior immediately, instead of waiting for reader.s periodic check
                _historyService.OutputPowers[iindex].Add(0); // changes the UI behavior immediately, instead of waiting for reader.s periodic check
                _historyService.Last!.PortActives[iindex] = true;
            }

            // Board command is started and not awaited, so OK only means the command was issued.
            _ = _eagleBoardService.SetPortActiveAsync(iindex, intState != 0);
            return new SetPwrOutAnswer();
        }


        return new ErrorAnswer() { error = "Missing 'state' or 'label' param" };
    }

    /// <summary>
    /// Same flow as the power-output setter: a label wins and returns early; otherwise state sets
    /// the hub port, with an unparseable value counting as off.
    /// </summary>
    private object? ParseRequestSetPwrHub(NameValueCollection query)
    {
        var index = query["idx"];
        if (index == null)
        {
            return new ErrorAnswer() { error = "Missing 'idx' param" };
        }

        int iindex;
        try
        {
            iindex = int.Parse(index, InvariantFormat);
        }
        catch (Exception ex) when (ex is FormatException or OverflowException)
        {
            iindex = -1;
        }

        if (iindex is < 1 or > 4)
        {
            return new ErrorAnswer() { error = "Invalid index" };
        }

        var label = query["label"];
        if (label != null)
        {
            var usbPortData = _entityService.GetUsbPortDataService((UsbId)iindex);
            usbPortData.DisplayName = label;

            return new SetPwrHubAnswer();
        }

        // Set Board State
        var paramState = query["state"];

        if (paramState != null)
        {
            int intState;
            try
            {
                intState = int.Parse(paramState, InvariantFormat);
            }
            catch (Exception ex) when (ex is FormatException or OverflowException)
            {
                intState = 0;
            }


            _historyService.Last!.UsbActives[iindex] = intState != 0; // changes the UI behavior immediately, instead of waiting for reader.s periodic check
            // The hub index is also written into PortActives at the same position, so both arrays
            // show the new state.
            _historyService.Last.PortActives[iindex] = intState != 0; // changes the UI behavior immediately, instead of waiting for reader.s periodic check
            _ = _eagleBoardService.SetUsbActiveAsync(iindex, intState != 0);

            return new SetPwrHubAnswer();
        }


        return new ErrorAnswer() { error = "Missing 'state' or 'label' param" };
    }

    private object? ParseRequestGetEcco(NameValueCollection query)
    {
        // Returns 2 when the probe's position flag or NoCalibration is set, otherwise 0 when its
        // disconnected flag is set, else 1. For example, a Status with only Temperature6 set gives
        // auto6 = 0 and auto5 = auto7 = 1; NoCalibration makes all three 2.
        static int GetStatus(EccoBoardError error, EccoBoardError disconnectedProbeError, EccoBoardError differentProbeError)
            => error.HasFlag(differentProbeError) || error.HasFlag(EccoBoardError.NoCalibration) ? 2 :
               error.HasFlag(disconnectedProbeError) ? 0 : 1;

        // When the board is not connected, only the ecco text is filled and every numeric field
        // stays 0.
        if (!_eccoBoardService.IsConnected)
        {
            return new GetEccoAnswer() { ecco = "Not connected" };
        }

        // Without sensor data in the snapshot, a fresh event-args instance supplies the values, so
        // the answer still serializes.
        var eccoData = _historyService.Last!.EccoSensorsData ?? new GetSensorsDataAnswerReceivedEventArgs();

        return new GetEccoAnswer()
        {
            ecco = "Connected",
            temp = Math.Round(ue(eccoData.AmbientTemperature), 2),
            temp_F = Math.Round(JALLETIXUtils.Celsius2Fahrenheit(ue(eccoData.AmbientTemperature)), 2),
            hum = (ue(eccoData.AmbientHumidity)),
            dew = Math.Round(ue(eccoData.DewPointTemperature), 2),
            dew_F = Math.Round(ue(JALLETIXUtils.Celsius2Fahrenheit(eccoData.DewPointTemperature)), 2),
            pressure = ue(eccoData.AmbientPressure),

            temp5 = Math.Round(ue(eccoData.Port5Temperature), 2),
            temp5_F = Math.Round(ue(JALLETIXUtils.Celsius2Fahrenheit(eccoData.Port5Temperature)), 2),

            temp6 = Math.Round(ue(eccoData.Port6Temperature), 2),
            temp6_F = Math.Round(ue(JALLETIXUtils.Celsius2Fahrenheit(eccoData.Port6Temperature)), 2),

            temp7 = Math.Round(ue(eccoData.Port7Temperature), 2),
            temp7_F = Math.Round(ue(JALLETIXUtils.Celsius2Fahrenheit(eccoData.Port7Temperature)), 2),

            auto5 = GetStatus(eccoData.Status, EccoBoardError.Temperature5, EccoBoardError.Position3),
            auto6 = GetStatus(eccoData.Status, EccoBoardError.Temperature6, EccoBoardError.Position2),
            auto7 = GetStatus(eccoData.Status, EccoBoardError.Temperature7, EccoBoardError.Position1),

            isCelsius = _preferenceService.TemperatureFormat == TemperatureFormat.Celsius ? 1 : 0
        };
    }


    /// <summary>
    /// Starts the connection attempt without awaiting it; the answer only reports "Searching", and
    /// the outcome is seen through later /getecco calls.
    /// </summary>
    private object ParseRequestConnectEcco(NameValueCollection query)
    {
        _eccoBoardService.TryConnectAsync();

        return new ConnectEccoAnswer();
    }


    /// <summary>
    /// Missing t is an error, an unparseable t becomes 0, and negative values are rejected; any
    /// other integer is passed unchanged to SetLockDuration.
    /// </summary>
    private object? ParseRequestLockInterface(NameValueCollection query)
    {
        var param_time = query["t"];
        if (param_time == null)
        {
            return new ErrorAnswer() { error = "Missing 't' param" };
        }

        int time;
        try
        {
            time = int.Parse(param_time, InvariantFormat);
        }
        catch (Exception ex) when (ex is FormatException or OverflowException)
        {
            time = 0;
        }

        if (time < 0)
        {
            return new ErrorAnswer() { error = "Invalid time" };
        }

        _interfaceLockService.SetLockDuration(time);

        return new LockInterfaceAnswer();
    }


    /// <summary>
    /// An unparseable ms falls back to 200 ms instead of failing, but a missing ms is still an
    /// error; the beep is started without awaiting it.
    /// </summary>
    private object? ParseRequestBeep(NameValueCollection query)
    {
        const int DefaultBeepDuration = 200;

        var param_time = query["ms"];
        if (param_time == null)
        {
            return new ErrorAnswer() { error = "Missing 'ms' param" };
        }

        int time;
        try
        {
            time = int.Parse(param_time, InvariantFormat);
        }
        catch (Exception ex) when (ex is FormatException or OverflowException)
        {
            time = DefaultBeepDuration;
        }

        if (time < 0)
        {
            return new ErrorAnswer() { error = "Invalid time" };
        }

        _eagleBoardService.PlayBeepAsync(time);

        return new BeepAnswer();
    }


    /// <summary>
    /// When the ghost data service is not active, devlist stays null and the answer carries an
    /// empty virtualCOM map.
    /// </summary>
    private GetCOMVirtualAnswer ParseRequestVirtualCOM(NameValueCollection? query)
    {
        List<JalletixDevice>? allDevList = null;

        if (_entityService.GetGhostDataService().IsActive) // active here == enable in UI, not activated as in psa as in jalletix active by psa...
        {
            allDevList = _jalletixDevicesService.JalletixDevices.ToList();
        }

        return new GetCOMVirtualAnswer(allDevList);
    }

    /// <summary>
    /// Keeps the port dictionary in step with the searcher's collection. Only Add and Remove
    /// actions are applied, so Replace or Reset leave it unchanged. Adding a port name already
    /// present throws from Dictionary.Add.
    /// </summary>
    private void PhysicalCOMFullDeviceList_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        lock (_physicalCOMFullDeviceList)
        {
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (COMGhostDevicesSearcherService.COMGhostAvailableDevice? dev in e.OldItems)
                {
                    _physicalCOMFullDeviceList.Remove(dev.PortName);
                }
            }

            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (COMGhostDevicesSearcherService.COMGhostAvailableDevice? dev in e.NewItems)
                {
                    _physicalCOMFullDeviceList.Add(dev.PortName, dev.deviceID);
                }
            }
        }
    }

    private object ParseRequestPhyCOM(NameValueCollection? query)
    {
        Dictionary<string, string> copy;
        // Copying under the lock lets serialization run on a private snapshot while the change
        // handler may update the shared dictionary.
        lock (_physicalCOMFullDeviceList)
        {
            copy = new Dictionary<string, string>(_physicalCOMFullDeviceList);
        }

        return new GetCOMPhyAnswer() { COM = copy };
    }

    /// <summary>
    /// One shared instance is serialized for every unmatched path; it is never modified.
    /// </summary>
    private static readonly ErrorAnswer UnknownRequestError = new() { error = "Unknown request" };

    /// <summary>
    /// Combines every read endpoint into one answer by calling each parser with a synthetic idx
    /// query. If any of these calls throws, the whole response becomes "Request failed", while a
    /// per-port error stays inside its own field.
    /// </summary>
    private object ParseRequestGetAll(NameValueCollection query)
    {
        return new GetAllAnswer()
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

            ecco = ParseRequestGetEcco(query)
        };
    }

    /// <summary>
    /// Starts the power-button action without awaiting it and answers OK at once.
    /// </summary>
    private object ParseRequestPressPowerButton(NameValueCollection query)
    {
        _powerButtonService.ExecuteAsync();

        return new PressPowerButtonAnswer();
    }

    /// <summary>
    /// No naming policy is set on the serializer, so property names in this and the other answer
    /// classes are sent exactly as written and form the JSON keys.
    /// </summary>
    private class ErrorAnswer
    {
        public string result { get; set; } = "KO";
        public string? error { get; set; }
    }

    private class GetInfoAnswer
    {
        public string result { get; set; } = "OK";
        public string? managerversion { get; set; }
        public string? firmwareversion { get; set; }
        public string? serialnumber { get; set; }
    }

    private class GetSupplyAnswer
    {
        public string result { get; set; } = "OK";
        public double supply { get; set; }
    }

    private class GetRegOutAnswer
    {
        public string result { get; set; } = "OK";
        public double voltage { get; set; }
        public double voltage_measured { get; set; }
        public double current { get; set; }
        public double power { get; set; }
        public int status { get; set; }
        public string? label { get; set; }
    }

    private class GetPwrOutAnswer
    {
        public string result { get; set; } = "OK";
        public double voltage { get; set; }
        public double current { get; set; }
        public double power { get; set; }
        public string? label { get; set; }
    }

    private class GetPwrHubAnswer
    {
        public string result { get; set; } = "OK";
        public int status { get; set; }
        public string? label { get; set; }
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

    private class GetEccoAnswer
    {
        public string result { get; set; } = "OK";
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
    }

    private class ConnectEccoAnswer
    {
        public string result { get; set; } = "OK";
        public string? ecco { get; set; } = "Searching";
    }

    private class LockInterfaceAnswer
    {
        public string result { get; set; } = "OK";
    }

    private class BeepAnswer
    {
        public string result { get; set; } = "OK";
    }

    /// <summary>
    /// vports is private and not serialized itself; it reaches the JSON through the get-only
    /// virtualCOM property. Two devices with the same publicCOM make Dictionary.Add throw, which
    /// ends the request as "Request failed".
    /// </summary>
    private class GetCOMVirtualAnswer
    {
        public string result { get; set; } = "OK";

        Dictionary<string, string> vports;

        public GetCOMVirtualAnswer(List<JalletixDevice>? devlist)
        {
            vports = new Dictionary<string, string>();

            if (devlist != null)
            {
                foreach (var dev in devlist)
                {
                    vports.Add(dev.publicCOM, dev.SN);
                }
            }
        }

        public Dictionary<string, string> virtualCOM => vports;
    }

    /// <summary>
    /// COM maps each physical port name to its device ID, copied from the shared dictionary at
    /// request time.
    /// </summary>
    private class GetCOMPhyAnswer
    {
        public string result { get; set; } = "OK";

        public Dictionary<string, string>? COM { get; set; }
    }

    /// <summary>
    /// Each field holds whatever its parser returned, either a normal answer object or an
    /// ErrorAnswer, and is serialized as that runtime type.
    /// </summary>
    private class GetAllAnswer
    {
        public string result { get; set; } = "OK";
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
        public object? ecco { get; set; }
    }

    private class PressPowerButtonAnswer
    {
        public string result { get; set; } = "OK";
    }


    // Used on answer values (voltage, current, etc...) that may contain NaN value(s):
    // NaN value are refused by PSA request by design.
    internal static double ue(double value, double defaultValue = 0)
    {
        // Keeps only finite numbers: NaN, positive infinity and negative infinity all return
        // defaultValue, which is 0 unless a caller passes another value.
        if (double.IsFinite(value))
        {
            return value;
        }

        return defaultValue;
    }
}
