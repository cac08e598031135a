/*
 * Builds the view model for one board page: the child view models for its current, voltage and USB
 * ports, plus the Ecco, power source, access point, connectivity and device panels. It also wires
 * board, interface-lock and ghost-device firmware events. Once InitializeAsync runs, two UI-thread
 * timers poll the board every 1 s and 5 s. A disconnect arms a thread-pool timer that retries the
 * connection every 1.5 s until Connected disarms it. Firmware alerts and software-update findings
 * become message properties with matching open flags, while ghost mode state is read from and
 * written back to the entity service. FinalizeAsync stops the polling and the HTTP server, and
 * Dispose unhooks the events and disposes the children.
 */
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Input;
using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;
using EagleManager.Controls;
using EagleManager.Data;
using EagleManager.Extensions;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using System.Collections.Generic;
using System.Text;

namespace EagleManager.ViewModels;

public class Eagle3ViewModel : ViewModel, IDisposable
{
    /// <summary>
    /// Read once when the instance is created and never refreshed afterwards.
    /// </summary>
    public bool IsGhostModeAvailable { get;  } = JALLETIXUtils.IsGhostModeAvailable;
    protected readonly ILogService _logService;
    protected readonly IPreferencesService _preferencesService;
    protected readonly IEagleBoardService _eagleBoardService;
    protected readonly IHttpServerService _httpServerService;
    protected readonly IAccessPointService _wiFiAccessPointService;
    protected readonly IInterfaceLockService _interfaceLockService;
    protected readonly IButtonsConfigurationService _buttonsConfigurationService;
    protected readonly IPowerButtonService _powerButtonService;
    protected readonly IHistoryService _historyService;
    protected readonly ICOMGhostDevicesSearcherService _comGhostDevicesSearcherService;
    protected readonly IEntityService _entityService;
    /// <summary>
    /// Captured in the field initializer, so it belongs to the thread that constructs the view
    /// model; work enqueued here only reaches the UI if that thread is the UI thread.
    /// </summary>
    protected readonly DispatcherQueue _dispatcherQueue = DispatcherQueue.GetForCurrentThread();
    /// <summary>
    /// DispatcherTimer ticks on the dispatcher thread, so the polls may set bound port properties
    /// directly.
    /// </summary>
    private readonly DispatcherTimer _eagleShortPollTimer;
    private readonly DispatcherTimer _eaglePollTimer;
    /// <summary>
    /// A System.Threading.Timer callback runs on the thread pool, not the UI thread.
    /// </summary>
    private readonly Timer _reconnectTimer;
    /// <summary>
    /// Starts at DateTime.MinValue, so the first reset click always passes the 15 second check.
    /// </summary>
    private DateTime _lastResetButtonClickedTime;

    private WindowsUpdateCheckStatus _windowsUpdateCheckStatus;
    private bool _isGhostModeFWInfoOpen;
    private string _ghostModeFWInfoMessage;
    private bool _isGhostModeDriverInfoOpen;
    private string _ghostModeDriverInfoMessage;
    /// <summary>
    /// Devices covered by the firmware alert currently shown; DiscardNotification walks this list.
    /// </summary>
    private List<JALLETIXType> FirmwareAlertList = [];

    public Eagle3ViewModel(
        ILogService logService,
        IPreferencesService preferencesService,
        IEagleBoardService eagleBoardService,
        IEccoBoardService eccoBoardService,
        IHttpServerService httpServerService,
        IAccessPointService wiFiAccessPointService,
        IInterfaceLockService interfaceLockService,
        IButtonsConfigurationService buttonsConfigurationService,
        IPowerButtonService powerButtonService,
        IHistoryService historyService,
        IEntityService entityService,
        PowerSourceViewModel powerSourceViewModel,
        AccessPointViewModel accessPointViewModel,
        ConnectivityInfoViewModel connectivityInfoViewModel,
        JalletixDevicesViewModel jalletixDevicesViewModel,
        ICOMGhostDevicesSearcherService comGhostDevicesSearcherService)
    {
        _logService = logService;
        _preferencesService = preferencesService;
        _eagleBoardService = eagleBoardService;
        _httpServerService = httpServerService;
        _wiFiAccessPointService = wiFiAccessPointService;
        _interfaceLockService = interfaceLockService;
        _buttonsConfigurationService = buttonsConfigurationService;
        _powerButtonService = powerButtonService;
        _historyService = historyService;
        _comGhostDevicesSearcherService = comGhostDevicesSearcherService;

        _entityService = entityService;

        Version = Eagle.ManagerVersionDisplay;
        Serial = Eagle.SerialNumber;

        Ports = [];
        // Current and voltage ports share one list and are inserted at their ids; the poll loops
        // later index it with Eagle.Ports.
        foreach (CurrentPortId id in Eagle.CurrentPorts)
        {
            Ports.Insert(id, new CurrentPortViewModel(entityService.GetCurrentPortDataService(id), eagleBoardService, historyService));
        }
        foreach (VoltagePortId id in Eagle.VoltagePorts)
        {
            Ports.Insert(id, new VoltagePortViewModel(entityService.GetVoltagePortDataService(id), eagleBoardService, historyService));
        }

        Usbs = [];
        foreach (UsbId id in Eagle.Usbs)
        {
            Usbs.Insert(id, new UsbPortViewModel(entityService.GetUsbPortDataService(id), eagleBoardService, historyService, eccoBoardService));
        }
        foreach (UsbId id in Eagle.OtherUsbs)
        {
            Usbs.Insert(id, new UsbPortViewModel(entityService.GetUsbPortDataService(id), eagleBoardService, historyService, eccoBoardService));
        }

        // The devices service is resolved from the Ioc container here instead of arriving through
        // the constructor; Ecco also gets the shared Ports list.
        Ecco = new EccoViewModel(eccoBoardService, preferencesService,  entityService, Ports, Ioc.Default.GetRequiredService<IJalletixDevicesService>());

        PowerSource = powerSourceViewModel;
        AccessPoint = accessPointViewModel;
        ConnectivityInfo = connectivityInfoViewModel;
        JalletixDevices = jalletixDevicesViewModel;
        _eagleShortPollTimer = new()
        {
            Interval = TimeSpan.FromMilliseconds(1000)
        };
        _eagleShortPollTimer.Tick += EagleShortPollTimer_Tick;
        _eaglePollTimer = new()
        {
            Interval = TimeSpan.FromMilliseconds(5000)
        };
        _eaglePollTimer.Tick += EaglePollTimer_Tick;
        // The callback-only Timer constructor leaves the timer idle until Disconnected arms it.
        _reconnectTimer = new(ReconnectTimer_Elapsed);
        _eagleBoardService.Connected += EagleBoardService_Connected;
        _eagleBoardService.Disconnected += EagleBoardService_Disconnected;
        _eagleBoardService.ResetButtonClicked += EagleBoardService_ResetButtonClicked;
        _interfaceLockService.Locked += InterfaceLockService_LockStatusChanged;
        _interfaceLockService.Unlocked += InterfaceLockService_LockStatusChanged;
        _comGhostDevicesSearcherService.comGhostDevFirmwareCheckEvent += COMGhostDeviceSearcherService_GhostModeFwAlert;
    }

    public virtual void Dispose()
    {
        _eagleBoardService.Connected -= EagleBoardService_Connected;
        _eagleBoardService.Disconnected -= EagleBoardService_Disconnected;
        _eagleBoardService.ResetButtonClicked -= EagleBoardService_ResetButtonClicked;
        _interfaceLockService.Locked -= InterfaceLockService_LockStatusChanged;
        _interfaceLockService.Unlocked -= InterfaceLockService_LockStatusChanged;
        _comGhostDevicesSearcherService.comGhostDevFirmwareCheckEvent -= COMGhostDeviceSearcherService_GhostModeFwAlert;
        foreach (PortViewModel port in Ports)
        {
            port.Dispose();
        }
        foreach (UsbPortViewModel usbPort in Usbs)
        {
            usbPort.Dispose();
        }
        Ecco.Dispose();
        PowerSource.Dispose();
        AccessPoint.Dispose();
        ConnectivityInfo.Dispose();
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Ports are initialized one after another before the startup button configuration and Ecco
    /// run; the timers start only afterwards, so the first poll sees initialized ports.
    /// </summary>
    public virtual async Task InitializeAsync()
    {
        foreach (PortViewModel port in Ports)
        {
            await port.InitializeAsync();
        }
        await _buttonsConfigurationService.ApplyStartupAsync();
        await Ecco.InitializeAsync(); 
        _eagleShortPollTimer.Start();
        _eaglePollTimer.Start();
        // Runs synchronously despite its name, loading ghost mode state before the HTTP server
        // starts.
        GetGhostModeActiveAsync();
        _httpServerService.Start();
        CheckForJalletixSoftwareUpdates();
    }

    public virtual async Task FinalizeAsync()
    {
        _eagleShortPollTimer.Stop();
        _eaglePollTimer.Stop();
        _httpServerService.Stop();
        // Due time and period of -1 (Timeout.Infinite) disarm the reconnect timer.
        _reconnectTimer.Change(-1, -1);
        await Task.CompletedTask;
    }

    private void EagleBoardService_Connected(object sender, EventArgs e)
    {
        _reconnectTimer.Change(-1, -1);
    }

    private void EagleBoardService_Disconnected(object sender, EventArgs e)
    {
        // The first retry comes 1.5 s after the disconnect and repeats every 1.5 s until Connected
        // disarms the timer.
        _reconnectTimer.Change(1500, 1500);
    }

    /// <summary>
    /// Debounced to one handled click per 15 seconds: clicks at 0 s and 10 s run once, and a third
    /// at 15 s runs again. The timestamp is stored before any await, so clicks arriving during the
    /// Wi-Fi wait are ignored as well.
    /// </summary>
    private async void EagleBoardService_ResetButtonClicked(object sender, EventArgs e)
    {
        DateTime t = DateTime.Now;
        if (t - _lastResetButtonClickedTime >= TimeSpan.FromSeconds(15))
        {
            _lastResetButtonClickedTime = t;

            var radios = await Windows.Devices.Radios.Radio.GetRadiosAsync();

            bool atLeastOneSet = false;

            // Every Wi-Fi radio that is not already On is switched on, one at a time.
            foreach (var radio in radios.Where(r => (r.Kind == Windows.Devices.Radios.RadioKind.WiFi)
                               && (r.State != Windows.Devices.Radios.RadioState.On)))
            {
                await radio.SetStateAsync(Windows.Devices.Radios.RadioState.On);
                atLeastOneSet = true;
            }
            // Only wait if at least one Wi-Fi radio turned on.
            if (atLeastOneSet)
            {
                await Task.Delay(10000);
            }
            // The access point reset and the beep run on the dispatcher thread, after the optional
            // 10 second wait.
            _dispatcherQueue.TryEnqueue(async () =>
            {
                _wiFiAccessPointService.Reset();

                try
                {
                    // Let the user know the reset button was pressed
                    await _eagleBoardService.PlayBeepAsync(100);
                }
                catch (Exception)
                {
                    // Disregard.
                }
            });
        }
    }

    /// <summary>
    /// Locked and Unlocked share this handler; IsInterfaceLocked reads the service live, so only a
    /// change notification is needed, raised on the UI thread.
    /// </summary>
    private void InterfaceLockService_LockStatusChanged(object sender, EventArgs e)
    {
        _dispatcherQueue.TryEnqueue(() =>
        {
            OnPropertyChanged(nameof(IsInterfaceLocked));
        });
    }

    /// <summary>
    /// Runs on a thread-pool thread, and the connect task it starts is not awaited.
    /// </summary>
    private void ReconnectTimer_Elapsed(object a)
    {
        _eagleBoardService.TryConnectAsync();
    }

    /// <summary>
    /// The timer does not wait for this async handler, so a poll lasting longer than 1 s can
    /// overlap the next tick.
    /// </summary>
    private async void EagleShortPollTimer_Tick(object sender, object e)
    {
        await ShortPollAsync();
    }

    private async void EaglePollTimer_Tick(object sender, object e)
    {
        await PollAsync();
    }

    /// <summary>
    /// Requests run in sequence, each awaited before the next; PowerSource.Read is the only step
    /// without its own try/catch.
    /// </summary>
    protected virtual async Task ShortPollAsync()
    {
        await GetSupplyVoltageAsync();
        await GetOutputCurrentsAsync();
        await GetPortsActiveAsync();
        await GetOutputVoltageAsync();
        await GetUsbsActiveAsync();
        PowerSource.Read();
    }

    protected virtual async Task PollAsync()
    {
        await RequestLastLightSensorLightAsync();
        await SetStatusLedColorAsync();
    }

    /// <summary>
    /// The returned value is not read here, and failures are swallowed so the later steps still
    /// run.
    /// </summary>
    private async Task GetSupplyVoltageAsync()
    {
        try
        {
            await _eagleBoardService.GetSupplyVoltageAsync();
        }
        catch (Exception)
        {
            // Disregard.
        }
    }

    private async Task GetOutputCurrentsAsync()
    {
        try
        {
            // A single request returns currents for every port, which are copied into each port
            // view model by id.
            GetOutputCurrentsAnswerReceivedEventArgs args = await _eagleBoardService.GetOutputCurrentsAsync();
            foreach (PortId id in Eagle.Ports)
            {
                Ports[id].Current = args.PortsCurrents[id];
            }
        }
        catch (Exception)
        {
            // Disregard.
        }
    }

    private async Task GetPortsActiveAsync()
    {
        // Each port has its own try/catch, so one failing port does not stop the others from being
        // queried.
        foreach (PortId p in Eagle.Ports)
        {
            try
            {
                await Ports[p].GetActiveAsync();
            }
            catch (Exception)
            {
                // Disregard.
            }
        }
    }

    private async Task GetOutputVoltageAsync()
    {
        foreach (PortId p in Eagle.Ports)
        {
            try
            {
                // The voltage is stored under args.Port, the port named in the answer, not under
                // the loop variable.
                GetOutputVoltageAnswerReceivedEventArgs args = await _eagleBoardService.GetOutputVoltageAsync(p);
                Ports[args.Port].Voltage = args.Voltage;
            }
            catch (Exception)
            {
                // Disregard.
            }
        }
    }

    private async Task GetUsbsActiveAsync()
    {
        // Only Eagle.Usbs is polled; ports added from Eagle.OtherUsbs are not refreshed here.
        foreach (UsbId id in Eagle.Usbs)
        {
            try
            {
                await Usbs[id].GetActiveAsync();
            }
            catch (Exception)
            {
                // Disregard.
            }
        }
    }

    public async Task RequestLastLightSensorLightAsync()
    {
        try
        {
            await _eagleBoardService.RequestLastLightSensorLightAsync();
        }
        catch (Exception)
        {
            // Disregard.
        }
    }

    public async Task SetStatusLedColorAsync()
    {
        try
        {
            // Sent on every 5 second poll, setting the status LED to green each time.
            await _eagleBoardService.SetStatusLedColorAsync(EagleBoardStatusLedColor.Green);
        }
        catch (Exception)
        {
            // Disregard.
        }
    }

    public string Version { get; }

    public string Serial { get; }

    public EntityList<PortViewModel> Ports { get; }

    public EntityList<UsbPortViewModel> Usbs { get; }

    public EccoViewModel Ecco { get; }

    public PowerSourceViewModel PowerSource { get; }

    public AccessPointViewModel AccessPoint { get; }

    public ConnectivityInfoViewModel ConnectivityInfo { get; }

    /// <summary>
    /// Read straight from the lock service; changes surface through
    /// InterfaceLockService_LockStatusChanged.
    /// </summary>
    public bool IsInterfaceLocked => _interfaceLockService.IsLocked;

    public PowerButtonFunction PowerButtonFunction => _powerButtonService.Function;

    public WindowsUpdateCheckStatus WindowsUpdateCheckStatus
    {
        get => _windowsUpdateCheckStatus;
        // SetProperty raises PropertyChanged only when the value actually changes.
        set => SetProperty(ref _windowsUpdateCheckStatus, value);
    }

    public Task PressPowerButtonAsync()
    {
        return _powerButtonService.ExecuteAsync();
    }

    public bool IsGhostModeFWInfoOpen
    {
        get => _isGhostModeFWInfoOpen;
        set => SetProperty(ref _isGhostModeFWInfoOpen, value);
    }

    public string GhostModeFWInfoMessage
    {
        get => _ghostModeFWInfoMessage;
        set => SetProperty(ref _ghostModeFWInfoMessage, value);
    }

    public JalletixDevicesViewModel JalletixDevices { get; }

    /// <summary>
    /// Fixed layout offsets exposed for binding; none of them change at run time.
    /// </summary>
    public int swInfoTop => -80;

    public int TitleTop => -50;

    public int EagleRegion => -50;

    public int EccoRegion=> 150;

    public bool IsGhostModeDriverInfoOpen
    {
        get => _isGhostModeDriverInfoOpen;
        set => SetProperty(ref _isGhostModeDriverInfoOpen, value);
    }
    public string GhostModeDriverInfoMessage
    {
        get => _ghostModeDriverInfoMessage;
        set => SetProperty(ref _ghostModeDriverInfoMessage, value);
    }

    /// <summary>
    /// The firmware-check event may arrive off the UI thread, so SetFwMessage is deferred to the
    /// dispatcher.
    /// </summary>
    private void COMGhostDeviceSearcherService_GhostModeFwAlert(object? sender, GhostModeFwAlertEventArgs e)
    {
        // invoke so that UI elements can be manipulated.
        _dispatcherQueue.TryEnqueue(() =>
        {
            SetFwMessage(e);
        });
    }
    /// <summary>
    /// For a recognized device, a firmware different from the one last notified turns the alert
    /// back on and records that firmware. Otherwise the stored IsAlertEnabled decides. Example:
    /// NotifiedFW "1.0", incoming "1.1" gives an alert; after a discard, another "1.1" event shows
    /// nothing. UNKNOWN devices never alert.
    /// </summary>
    private void SetFwMessage(GhostModeFwAlertEventArgs e)
    {
        
        string watMsg = JALLETIXUtils.getRequiredPLAYRev();
        string message = StringExtensions.GetLocalized("GhostFWWarning");
        JALLETIXType ghostDevice = JALLETIXUtils.jalletixDeviceIdentify(e.DeviceName);

        // Display notification if FW alert is enabled and new FW was detected.
        bool showAlert = false;
        if (ghostDevice != JALLETIXType.UNKNOWN)
        {
            var fwAlertData = _entityService.GetFwAlertDataService(ghostDevice);
            if (!e.CurrentFw.Equals(fwAlertData.NotifiedFW))
            {
                fwAlertData.IsAlertEnabled = true;
                fwAlertData.NotifiedFW = e.CurrentFw;
                fwAlertData.Timestamp = DateTime.Now;
            }
            showAlert = fwAlertData.IsAlertEnabled;            
        }
        if(showAlert)
        {
            // While the alert is already open, each new device appends a line; otherwise the
            // message and the device list start fresh.
            if (IsGhostModeFWInfoOpen)
            {
                GhostModeFWInfoMessage += "\n";
                GhostModeFWInfoMessage += string.Format(message, e.DeviceName, e.RequiredFw);
                FirmwareAlertList.Add(ghostDevice);
            }
            else
            {
                GhostModeFWInfoMessage = string.Format(message, e.DeviceName, e.RequiredFw);
                FirmwareAlertList.Clear();
                FirmwareAlertList.Add(ghostDevice);
            }
            // Checked before IsGhostModeFWInfoOpen becomes true, so the log gets the message only
            // when the alert is first opened.
            if (!IsGhostModeFWInfoOpen)  // only log on first entry into list
            {
                _logService.Write(GhostModeFWInfoMessage);
            }
            IsGhostModeFWInfoOpen = true;
        }
    }
    /// <summary>
    /// Has a RoutedEventHandler signature; it disables and timestamps the alert for each listed
    /// device but leaves the list, the message and the open flag as they are.
    /// </summary>
    public void DiscardNotification(object sender, RoutedEventArgs e)
    {
        IFwAlertDataService data;
        foreach (JALLETIXType device in FirmwareAlertList)
        {
            if (device != JALLETIXType.UNKNOWN)
            {
                data = _entityService.GetFwAlertDataService(device);
                if (data.IsAlertEnabled)
                {
                    data.IsAlertEnabled = false;
                    data.Timestamp = DateTime.Now;
                }
            }
        }
    }
    /// <summary>
    /// Entries whose DriverName equals "PLAY" get the fixed update message; the others are
    /// formatted with driver name, current and required revision. A line break goes between entries
    /// but not after the last, so two entries read "A", newline, "B". An empty list leaves the
    /// message and flag untouched.
    /// </summary>
    private void CheckForJalletixSoftwareUpdates()
    {
        List<JalletixSoftwareUpdateVersionInfo> UpdateSWList = JALLETIXUtils.GetSoftwareUpdates();
        if (UpdateSWList.Count == 0)
        {
            return;
        }

        var ascomMessage = StringExtensions.GetLocalized("GhostASCOMWarning");
        var playMessage = StringExtensions.GetLocalized("PlayUpdateWarning");

        var sb = new StringBuilder();

        for (int i = 0; i < UpdateSWList.Count; i++)
        {
            var item = UpdateSWList[i];

            if (item.DriverName == "PLAY")
            {
                sb.Append(playMessage);
            }
            else
            {
                sb.AppendFormat(
                    ascomMessage,
                    item.DriverName,
                    item.CurrentRev,
                    item.RequiredRev);
            }
            if (i < UpdateSWList.Count - 1)
            {
                sb.AppendLine();
            }
        }

        var message = sb.ToString();

        // The header and the combined message go to the log as two separate writes.
        _logService.Write("JALLETIX software updates available:");
        _logService.Write(message);

        GhostModeDriverInfoMessage = message;
        IsGhostModeDriverInfoOpen = true;
    }

    public bool IsGhostModeActive
    {
        get => _isGhostModeActive;
        private set => SetProperty(ref _isGhostModeActive, value);
    }

    /// <summary>
    /// Despite its name this is synchronous; it updates the bound property and persists the value
    /// through the ghost data service.
    /// </summary>
    public void SetGhostModeActiveAsync(bool value)
    {
        IsGhostModeActive = value;
        _entityService.GetGhostDataService().IsActive = value;
    }

    public void HideGhostModeNotification()
    {
        // Only sets the flag to true; nothing here sets it back to false.
        _entityService.GetGhostDataService().IsNotificationHidden = true;
    }
    public bool getGhostModeNotificationHidden()
    {
        return _entityService.GetGhostDataService().IsNotificationHidden;
    }
    /// <summary>
    /// True only while GetGhostModeActiveAsync assigns IsGhostModeActive, so any handler of that
    /// PropertyChanged raised there sees it set.
    /// </summary>
    public bool IsGhostModeActiveInitializedByCode = false;
    private bool _isGhostModeActive;

    /// <summary>
    /// When ghost mode is unavailable, the persisted IsActive is forced to false, so a stored true
    /// cannot survive on a system without it.
    /// </summary>
    public void GetGhostModeActiveAsync()
    {
        IsGhostModeActiveInitializedByCode = true;
        if (IsGhostModeAvailable)
        {
            IsGhostModeActive = _entityService.GetGhostDataService().IsActive;
        }
        else
        {
            _entityService.GetGhostDataService().IsActive = false;
            IsGhostModeActive = false;
        }

        IsGhostModeActiveInitializedByCode = false;
    }
}
