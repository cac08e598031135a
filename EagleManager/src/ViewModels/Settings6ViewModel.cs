/*
 * Backs a settings page. Most properties mirror a preference loaded in the constructor, and they
 * write a new value back to IPreferencesService only when SetProperty reports a change. Ethernet
 * values are sent to the board service as they change. Enum choices are exposed both as values and
 * as list indices for selector controls, and each value setter raises the matching index
 * notification. OnPageOpen reads the board's Ethernet state into a snapshot and into the view
 * properties, and OnPageClose compares against that snapshot to decide whether to ask the board to
 * save storage.
 */
using EagleManager.ViewModels;
using CommunityToolkit.Mvvm.Input;
using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;
using EagleManager.Data;
using EagleManager.Extensions;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EagleManager.ViewModels
{
    public partial class Settings6ViewModel : ViewModel, IDisposable
    {
        private readonly IPreferencesService _preferencesService;
        private readonly IAccessPointService _wiFiAccessPointService;
        private readonly IEagleBoardService _eagleBoardService;
        private readonly IEccoBoardService _eccoBoardService;

        //basic network settings variables to initialize the page correct when going back to it
        private bool _initEthEnInit;
        private bool _initisDHCP;
        private string? _initip;
        private string? _initmask;
        private string? _initgateway;

        private PowerButtonFunction _powerButtonFunction;

        private bool _autoConnectEcco;
        private double _ambientTemperatureOffset;

        /// <summary>
        /// The live Ethernet fields start at their defaults. The constructor does not load them;
        /// only OnPageOpen, GetEthernetEnableAsync, GetNetworkModeAsync and GetNetworkAddressAsync
        /// fill them.
        /// </summary>
        private bool _isEthDHCP;
        private bool _IsEthEnabled;
        private string? _IPaddr;
        private string? _Maskaddr;
        private string? _Gatewayaddr;

        private string? _magdecllat;
        private string? _magdecllong;
        private string? _magdeclalt;
        private string? _magdeclmanual;

        private bool _isSilentModeActive;

        private bool _isGpsEnabled;
        private bool _isGpsTimeSyncActive;

        private AngleFormat _angleFormat;
        private DateFormat _dateFormat;
        private LengthFormat _lengthFormat;
        private TemperatureFormat _temperatureFormat;
        private EnergyFormat _energyFormat;
        private Language _language;
        private MagneticDeclination _magdeclmode;
        /// <summary>
        /// These two visibility flags change only through the MagDeclinationModeIndex setter, never
        /// through MagDeclMode directly.
        /// </summary>
        private bool _isMagDecLatLongAltVisibile;
        private bool _isMagDecManualVisibile;

        private string? _exportPath;

        private bool _isAccessPointEnabled;
        private string? _accessPointPassword;

        private ButtonsConfiguration _selectedButtonsConfiguration;

        private string? _firmwareVersion;

        /// <summary>
        /// These bounds are exposed for the view. The MotionAccelerationThreshold setter stores
        /// whatever value arrives.
        /// </summary>
        public int MotionAccelerationThresholdMin { get; } = 1;
        public int MotionAccelerationThresholdMax { get; } = 200;
        /// <summary>
        /// Held in view units, which are a thousand times the stored preference value.
        /// </summary>
        private double _motionAccelerationThreshold;

        private bool _isRestartRequiredInfoOpen;
        private bool _isUSBHUBResetDoneInfoOpen;

        /// <summary>
        /// Captured on the thread that constructs the view model, so the Ecco event handlers post
        /// their notifications back to that thread.
        /// </summary>
        private readonly DispatcherQueue _dispatcherQueue = DispatcherQueue.GetForCurrentThread();

        /// <summary>
        /// Preferences are copied into backing fields directly rather than through the properties.
        /// This avoids writing them back or raising change notifications while constructing.
        /// </summary>
        public Settings6ViewModel(IPreferencesService preferencesService, IAccessPointService wiFiAccessPointService, IEagleBoardService eagleBoardService, IEccoBoardService eccoBoardService, IEntityService entityService)
        {
            _preferencesService = preferencesService;
            _wiFiAccessPointService = wiFiAccessPointService;
            _powerButtonFunction = _preferencesService.PowerButtonFunction;
            _autoConnectEcco = _preferencesService.AutoConnectEcco;
            _ambientTemperatureOffset = _preferencesService.AmbientTemperatureOffset;

            _isSilentModeActive = _preferencesService.IsSilentModeActive;
            _isGpsEnabled = _preferencesService.IsGpsEnabled;
            _isGpsTimeSyncActive = _preferencesService.IsGpsTimeSyncActive;

            _angleFormat = _preferencesService.AngleFormat;
            _dateFormat = _preferencesService.DateFormat;
            _lengthFormat = _preferencesService.LengthFormat;
            _temperatureFormat = _preferencesService.TemperatureFormat;
            _energyFormat = _preferencesService.EnergyFormat;
            _language = _preferencesService.Language;
            _magdeclmode = _preferencesService.MagDeclMode;
            _exportPath = _preferencesService.ExportPath;
            // The preference is scaled by 1000 and rounded for display. For example, a stored
            // 0.0504 becomes 50.
            _motionAccelerationThreshold = Math.Round(_preferencesService.MotionAccelerationThreshold * 1000.0);

            _magdecllat = _preferencesService.MagDeclLat;
            _magdecllong = _preferencesService.MagDeclLong;
            _magdeclalt = _preferencesService.MagDeclAlt;
            _magdeclmanual = _preferencesService.MagDeclManual;
            // Access point state comes from the access point service, not from preferences, and
            // its setters write back there too.
            _isAccessPointEnabled = _wiFiAccessPointService.IsEnabled;
            _accessPointPassword = _wiFiAccessPointService.Password;

            _eagleBoardService = eagleBoardService;
            _eccoBoardService = eccoBoardService;
            // These subscriptions keep this instance referenced by the board service until Dispose
            // removes them.
            _eccoBoardService.Connected += OnEccoBoardServiceConnected;
            _eccoBoardService.Disconnected += OnEccoBoardServiceDisconnected;
            // Each port's data service is inserted at the position given by its numeric id, so
            // lookups such as CurrentPorts[(int)id] in ApplyMaxCurrents find the matching port.
            CurrentPorts = new();
            foreach (CurrentPortId currentPortId in Eagle.CurrentPorts)
            {
                CurrentPorts.Insert((int)currentPortId, entityService.GetCurrentPortDataService(currentPortId));
            }
            VoltagePorts = new();
            foreach (VoltagePortId voltagePortId in Eagle.VoltagePorts)
            {
                VoltagePorts.Insert((int)voltagePortId, entityService.GetVoltagePortDataService(voltagePortId));
            }
            // Probes are keyed by the voltage port ids, one probe service per voltage port.
            Probes = new();
            foreach (VoltagePortId voltagePortId in Eagle.VoltagePorts)
            {
                Probes.Insert((int)voltagePortId, entityService.GetEccoProbeDataService(voltagePortId));
            }
            OutputPorts = new();
            foreach (OutputPortId outputPortId in Eagle.OutputPorts)
            {
                OutputPorts.Insert((int)outputPortId, entityService.GetOutputPortDataService(outputPortId));
            }
            InputPorts = new();
            foreach (InputPortId inputPortId in Eagle.InputPorts)
            {
                InputPorts.Insert((int)inputPortId, entityService.GetInputPortDataService(inputPortId));
            }
            // Startup and shutdown each get their own ButtonsConfigurationViewModel over the same
            // preferences and entity services.
            StartupButtonsConfiguration = new ButtonsConfigurationViewModel(ButtonsConfiguration.Startup, preferencesService, entityService);
            ShutdownButtonsConfiguration = new ButtonsConfigurationViewModel(ButtonsConfiguration.Shutdown, preferencesService, entityService);
            // Assigning through the index setter also initializes the two magnetic declination
            // visibility flags. MagDeclMode is unchanged, so no preference is written. The stored
            // mode must be in the available list, because an index of -1 would be used to index
            // that list.
            MagDeclinationModeIndex = AvailableMagDeclinations.IndexOf(MagDeclMode);
            // Not awaited, so construction finishes before the version arrives. FirmwareVersion
            // raises its change later, or stays null if the read throws.
            GetFirmwareVersionAsync();
        }

        /// <summary>
        /// Removes both Ecco handlers so the board service no longer calls into this instance after
        /// disposal.
        /// </summary>
        public void Dispose ()
        {
            _eccoBoardService.Connected -= OnEccoBoardServiceConnected;
            _eccoBoardService.Disconnected -= OnEccoBoardServiceDisconnected;
            GC.SuppressFinalize(this);
        }

        private void OnEccoBoardServiceConnected(object? sender, EventArgs e)
        {
            // Only a change notification is queued. Bindings then read IsEccoConnected again from
            // the service on the dispatcher thread.
            _dispatcherQueue.TryEnqueue(() => OnPropertyChanged(nameof(IsEccoConnected)));
        }

        private void OnEccoBoardServiceDisconnected(object? sender, EventArgs e)
        {
            _dispatcherQueue.TryEnqueue(() => OnPropertyChanged(nameof(IsEccoConnected)));
        }

        public EntityList<ICurrentPortDataService> CurrentPorts { get; }
        public EntityList<IVoltagePortDataService> VoltagePorts { get; }
        public EntityList<IOutputPortDataService> OutputPorts { get; }
        public EntityList<IInputPortDataService> InputPorts { get; }
        public EntityList<IEccoProbeDataService> Probes { get; }

        public PowerButtonFunction PowerButtonFunction
        {
            get => _powerButtonFunction;
            set
            {
                // The preference is written only when the value actually changed, so rebinding the
                // same value causes no write.
                if (SetProperty(ref _powerButtonFunction, value))
                {
                    _preferencesService.PowerButtonFunction = value;
                }
            }
        }

        /// <summary>
        /// This property has no backing field. Its value is read from the service on each get, and
        /// the UI learns of changes only through the Connected and Disconnected handlers.
        /// </summary>
        public bool IsEccoConnected => _eccoBoardService.IsConnected;
        /// <summary>
        /// The toolkit generates CalibrateEccoCommand from this method. Because the method is async
        /// void, callers cannot await it, and any exception from calibration is caught and
        /// discarded.
        /// </summary>
        [RelayCommand] public async void CalibrateEcco() { try { await _eccoBoardService.CalibrateAsync(); } catch (Exception) { } }
        [RelayCommand] public void DisconnectEcco() { _eccoBoardService.Disconnect(); }

        public bool AutoConnectEcco
        {
            get => _autoConnectEcco;
            set { if (SetProperty(ref _autoConnectEcco, value)) { _preferencesService.AutoConnectEcco = value; } }
        }
        public double AmbientTemperatureOffset
        {
            get => _ambientTemperatureOffset;
            set { if (SetProperty(ref _ambientTemperatureOffset, value)) { _preferencesService.AmbientTemperatureOffset = value; } }
        }

        //here start the basic network settings
        public bool IsEthDHCP
        {
            get => _isEthDHCP;
            set
            {
                // The board call is started without awaiting and then the preference is written.
                // Any failure in the returned task is not observed here.
                if (SetProperty(ref _isEthDHCP, value))
                {
                    SetNetworkModeAsync(value);
                    _preferencesService.IsDHCPModeActive = value;
                }
            }
        }
        public bool IsEthEnabled
        {
            get => _IsEthEnabled;
            set
            {
                if (SetProperty(ref _IsEthEnabled, value))
                {
                    SetEthernetEnableAsync(value);
                    _preferencesService.IsEthEnabled = value;
                }
            }
        }
        public string? IPaddr
        {
            get => _IPaddr;
            set
            {
                if (SetProperty(ref _IPaddr, value))
                {
                    // The null-forgiving operator only silences nullable analysis, so a cleared
                    // field passes null to the board call. The same holds for the mask and gateway
                    // setters below.
                    SetNetworkAddressAsync(NetworkAddresses.ip, value!);
                    _preferencesService.IPaddr = value;
                }
            }
        }
        public string? Maskaddr
        {
            get => _Maskaddr;
            set
            {
                if (SetProperty(ref _Maskaddr, value))
                {
                    SetNetworkAddressAsync(NetworkAddresses.mask, value!);
                    _preferencesService.Maskaddr = value;
                }
            }
        }
        public string? Gatewayaddr
        {
            get => _Gatewayaddr;
            set
            {
                if (SetProperty(ref _Gatewayaddr, value))
                {
                    SetNetworkAddressAsync(NetworkAddresses.gateway, value!);
                    _preferencesService.Gatewayaddr = value;
                }
            }
        }

        public string? MagDeclLat//latitude
        {
            get => _magdecllat;
            set
            {
                if (SetProperty(ref _magdecllat, value))
                {
                    // The latitude, longitude and altitude values are kept and stored as raw
                    // strings. No parsing or range check happens here.
                    _preferencesService.MagDeclLat = value;
                }
            }
        }
        public string? MagDeclLong // longitude
        {
            get => _magdecllong;
            set
            {
                if (SetProperty(ref _magdecllong, value))
                {
                    _preferencesService.MagDeclLong = value;
                }
            }
        }
        public string? MagDeclAlt//altitude
        {
            get => _magdeclalt;
            set
            {
                if (SetProperty(ref _magdeclalt, value))
                {
                    _preferencesService.MagDeclAlt = value;
                }
            }
        }
        public string? MagDeclManual
        {
            get => _magdeclmanual;
            set
            {
                if (SetProperty(ref _magdeclmanual, value))
                {
                    _preferencesService.MagDeclManual = value;
                }
            }
        }

        public bool IsSilentModeActive
        {
            get => _isSilentModeActive;
            set
            {
                if (SetProperty(ref _isSilentModeActive, value))
                {
                    _preferencesService.IsSilentModeActive = value;
                }
            }
        }

        public bool IsGpsEnabled
        {
            get => _isGpsEnabled;
            set
            {
                if (SetProperty(ref _isGpsEnabled, value))
                {
                    _preferencesService.IsGpsEnabled = value;
                }
            }
        }

        public bool IsGpsTimeSyncActive
        {
            get => _isGpsTimeSyncActive;
            set
            {
                if (SetProperty(ref _isGpsTimeSyncActive, value))
                {
                    _preferencesService.IsGpsTimeSyncActive = value;
                }
            }
        }

        public AngleFormat AngleFormat
        {
            get => _angleFormat;
            set
            {
                if (SetProperty(ref _angleFormat, value))
                {
                    _preferencesService.AngleFormat = value;
                    // Raising the index notification keeps a selector bound to AngleFormatIndex in
                    // step when AngleFormat is set directly. The other format setters follow the
                    // same pattern.
                    OnPropertyChanged(nameof(AngleFormatIndex));
                }
            }
        }
        public int AngleFormatIndex
        {
            // IndexOf returns -1 when the current value is not in the available list.
            get => AvailableAngleFormats.IndexOf(AngleFormat);
            // An index outside the list throws from the list indexer before AngleFormat is
            // touched.
            set => AngleFormat = AvailableAngleFormats[value];
        }
        /// <summary>
        /// The list is fetched from the preferences service on every read, so the index getter and
        /// setter use whatever that service returns at the time.
        /// </summary>
        public IList<AngleFormat> AvailableAngleFormats => _preferencesService.AvailableAngleFormats;

        public DateFormat DateFormat
        {
            get => _dateFormat;
            set
            {
                if (SetProperty(ref _dateFormat, value))
                {
                    _preferencesService.DateFormat = value;
                    OnPropertyChanged(nameof(DateFormatIndex));
                }
            }
        }
        public int DateFormatIndex
        {
            get => AvailableDateFormats.IndexOf(DateFormat);
            set => DateFormat = AvailableDateFormats[value];
        }
        public IList<DateFormat> AvailableDateFormats => _preferencesService.AvailableDateFormats;

        public LengthFormat LengthFormat
        {
            get => _lengthFormat;
            set
            {
                if (SetProperty(ref _lengthFormat, value))
                {
                    _preferencesService.LengthFormat = value;
                    OnPropertyChanged(nameof(LengthFormatIndex));
                }
            }
        }
        public int LengthFormatIndex
        {
            get => AvailableLengthFormats.IndexOf(LengthFormat);
            set => LengthFormat = AvailableLengthFormats[value];
        }
        public IList<LengthFormat> AvailableLengthFormats => _preferencesService.AvailableLengthFormats;

        public TemperatureFormat TemperatureFormat
        {
            get => _temperatureFormat;
            set
            {
                if (SetProperty(ref _temperatureFormat, value))
                {
                    _preferencesService.TemperatureFormat = value;
                    OnPropertyChanged(nameof(TemperatureFormatIndex));
                }
            }
        }
        public int TemperatureFormatIndex
        {
            get => AvailableTemperatureFormats.IndexOf(TemperatureFormat);
            set => TemperatureFormat = AvailableTemperatureFormats[value];
        }
        public IList<TemperatureFormat> AvailableTemperatureFormats => _preferencesService.AvailableTemperatureFormats;

        public EnergyFormat EnergyFormat
        {
            get => _energyFormat;
            set
            {
                if (SetProperty(ref _energyFormat, value))
                {
                    _preferencesService.EnergyFormat = value;
                    OnPropertyChanged(nameof(EnergyFormatIndex));
                }
            }
        }
        public int EnergyFormatIndex
        {
            get => AvailableEnergyFormats.IndexOf(EnergyFormat);
            set => EnergyFormat = AvailableEnergyFormats[value];
        }
        public IList<EnergyFormat> AvailableEnergyFormats => _preferencesService.AvailableEnergyFormats;

        public Language Language
        {
            get => _language;
            set
            {
                if (SetProperty(ref _language, value))
                {
                    _preferencesService.Language = value;
                    OnPropertyChanged(nameof(LanguageIndex));

                    // A language change opens the restart-required info bar, which stays open
                    // until something sets this flag back to false.
                    IsRestartRequiredInfoOpen = true;
                }
            }
        }
        public int LanguageIndex
        {
            get => AvailableLanguages.IndexOf(Language);
            set => Language = AvailableLanguages[value];
        }
        public IList<Language> AvailableLanguages => _preferencesService.AvailableLanguages;

        public MagneticDeclination MagDeclMode
        {
            get => _magdeclmode;
            set
            {
                if (SetProperty(ref _magdeclmode, value))
                {
                    _preferencesService.MagDeclMode = value;
                    OnPropertyChanged(nameof(MagDeclinationModeIndex));
                }
            }
        }
        public int MagDeclinationModeIndex
        {
            get => AvailableMagDeclinations.IndexOf(MagDeclMode);
            set
            {
                MagDeclMode = AvailableMagDeclinations[value];
                // The visibility flags follow list position, not the mode value. Index 1 shows the
                // latitude, longitude and altitude fields, index 2 shows the manual field, and any
                // other index hides both.
                isMagDecLatLongAltVisibile = value == 1;
                isMagDecManualVisibile = value == 2;
            }
        }
        public IList<MagneticDeclination> AvailableMagDeclinations => _preferencesService.AvailableMagneticDeclinationModes;
        /// <summary>
        /// This only raises a change for the view. Nothing is persisted.
        /// </summary>
        public bool isMagDecLatLongAltVisibile
        {
            get => _isMagDecLatLongAltVisibile;
            set => SetProperty(ref _isMagDecLatLongAltVisibile, value);
        }

        public bool isMagDecManualVisibile
        {
            get => _isMagDecManualVisibile;
            set => SetProperty(ref _isMagDecManualVisibile, value);
        }

        public string? ExportPath
        {
            get => _exportPath;
            set
            {
                if (SetProperty(ref _exportPath, value))
                {
                    _preferencesService.ExportPath = value;
                }
            }
        }

        [RelayCommand]
        public async void ChangeExportPath()
        {
            // A desktop WinUI picker has to be tied to a window handle before it can be shown,
            // which the next two lines do using the main window.
            var folderPicker = new Windows.Storage.Pickers.FolderPicker();
            System.IntPtr windowHandle = WinRT.Interop.WindowNative.GetWindowHandle(MainWindow.Current);
            WinRT.Interop.InitializeWithWindow.Initialize(folderPicker, windowHandle);
            // A named SettingsIdentifier lets the picker keep its own last-used location for this
            // purpose.
            folderPicker.SettingsIdentifier = "ExportPath";
            folderPicker.SuggestedStartLocation = Windows.Storage.Pickers.PickerLocationId.Downloads;
            folderPicker.FileTypeFilter.Add("*");
            var file = await folderPicker.PickSingleFolderAsync();
            // A cancelled picker returns null, which leaves ExportPath unchanged.
            if (file != null)
            {
                // Assigning through the property also persists the path to preferences.
                ExportPath = file.Path;
            }
        }
        /// <summary>
        /// Resets through the property, so the default path is also written as the stored
        /// preference.
        /// </summary>
        [RelayCommand] public void ResetExportPath() { ExportPath = _preferencesService.DefaultExportPath; }
        /// <summary>
        /// Starts Explorer with the current path as its argument.
        /// </summary>
        [RelayCommand] public void OpenExportPath() { System.Diagnostics.Process.Start("explorer.exe", ExportPath); }
        public bool IsAccessPointEnabled
        {
            get => _isAccessPointEnabled;
            // Only a real change is forwarded to the access point service; the same applies to the
            // password below.
            set { if (SetProperty(ref _isAccessPointEnabled, value)) { _wiFiAccessPointService.IsEnabled = value; } }
        }
        public string? AccessPointPassword
        {
            get => _accessPointPassword;
            set { if (SetProperty(ref _accessPointPassword, value)) { _wiFiAccessPointService.Password = value; } }
        }

        public ButtonsConfigurationViewModel StartupButtonsConfiguration { get; }
        public ButtonsConfigurationViewModel ShutdownButtonsConfiguration { get; }
        /// <summary>
        /// Only tracks which configuration is selected in the view. It writes no preference.
        /// </summary>
        public ButtonsConfiguration SelectedButtonsConfiguration { get => _selectedButtonsConfiguration; set => SetProperty(ref _selectedButtonsConfiguration, value); }

        /// <summary>
        /// The ports are processed one at a time in the order of Eagle.CurrentPorts, each awaited
        /// before the next. A failing port is skipped, and the loop continues with the remaining
        /// ports.
        /// </summary>
        public async void ApplyMaxCurrents()
        {
            foreach (CurrentPortId currentPortId in Eagle.CurrentPorts)
            {
                // Sends the limit currently held by that port's data service, found by its numeric
                // id.
                try { await _eagleBoardService.SetOutputCurrentLimitAsync((int)currentPortId, CurrentPorts[(int)currentPortId].CurrentLimit); }
                catch (Exception) { }
            }
        }

        public void SetSettingsTimestamp()
        {
            // Records local time, not UTC.
            _preferencesService.Timestamp = DateTime.Now;
        }

        public string? FirmwareVersion { get => _firmwareVersion; set => SetProperty(ref _firmwareVersion, value); }

        public async Task GetFirmwareVersionAsync()
        {
            // On success, the version string raises a change. On failure, the previous value is
            // kept.
            try { FirmwareVersion = (await _eagleBoardService.GetFirmwareVersionAsync()).FirmwareVersion; }
            catch (Exception) { }
        }

        public double MotionAccelerationThreshold
        {
            get => _motionAccelerationThreshold;
            // View units are scaled back down before storing. For example, 120 becomes 0.12 in
            // preferences.
            set { if (SetProperty(ref _motionAccelerationThreshold, value)) { _preferencesService.MotionAccelerationThreshold = value * 0.001; } }
        }

        public Task SetSaveStorageAsync(Boolean reboot)
        {
        
            // The task is returned without awaiting, so the catch covers only exceptions thrown
            // while starting the call. Faults inside the task reach whoever awaits it.
            try { return _eagleBoardService.SetSaveStorageAsync(false, reboot); }
            catch (Exception) { return Task.CompletedTask; }
        }

        public async Task GetEthernetEnableAsync()
        {
            // Assigning through the property means that a value differing from the current field
            // is also sent back to the board and stored in preferences.
            try { IsEthEnabled = (await _eagleBoardService.GetEthernetEnableAsync()).Enabled; }
            catch (Exception) { }
        }

        public Task SetEthernetEnableAsync (Boolean enabled)
        {
            try { return _eagleBoardService.SetEthernetEnableAsync(enabled, false); }
            catch (Exception) { return Task.CompletedTask; }
        }

        /// <summary>
        /// As with the Ethernet enable read, a changed DHCP flag goes through its setter and is
        /// sent back to the board.
        /// </summary>
        public async Task GetNetworkModeAsync ()
        {
            try { IsEthDHCP = (await _eagleBoardService.GetNetworkModeAsync()).isDHCP; }
            catch (Exception) { }
        }
        
        public Task SetNetworkModeAsync (Boolean isdhcp)
        {
            try { return _eagleBoardService.SetNetworkModeAsync(isdhcp, false); }
            catch (Exception) { return Task.CompletedTask; }
        }

        public Task SetNetworkAddressAsync (NetworkAddresses addtype, String address)
        {
        try { return _eagleBoardService.SetStaticNetworkSettingsAsync(addtype, address, false); }
            catch (Exception) { return Task.CompletedTask; }
        }

        public async Task GetNetworkAddressAsync() 
        {
            try {
                // The three reads run in order. If one throws, the ones after it are skipped and
                // the earlier assignments remain.
                IPaddr = (await _eagleBoardService.GetStaticNetworkSettingsAsync(NetworkAddresses.ip)).address;
                Maskaddr = (await _eagleBoardService.GetStaticNetworkSettingsAsync(NetworkAddresses.mask)).address;
                Gatewayaddr = (await _eagleBoardService.GetStaticNetworkSettingsAsync(NetworkAddresses.gateway)).address;
            }
            catch (Exception) { }
        }

        public Task ResetUSBHUBAsync()
        {
            try {
                // The info bar is opened before the reset is requested, so it shows even if
                // starting the reset throws.
                IsUSBHUBResetDoneInfoOpen = true;
                // The returned task is not awaited, and the method reports completion at once.
                _eagleBoardService.ResetUSBHUBAsync();
                return Task.CompletedTask;
            }
            catch (Exception) { return Task.CompletedTask; }
        }

        public bool IsRestartRequiredInfoOpen
        {
            get => _isRestartRequiredInfoOpen;
            set => SetProperty(ref _isRestartRequiredInfoOpen, value);
        }

        public bool IsUSBHUBResetDoneInfoOpen
        {
            get => _isUSBHUBResetDoneInfoOpen;
            set => SetProperty(ref _isUSBHUBResetDoneInfoOpen, value);
        }

        /// <summary>
        /// The localized string is looked up on each read of these two properties.
        /// </summary>
        public string USBHUBResetTitle => StringExtensions.GetLocalized("ResetHubInfobarTitle");
        public string USBHUBResetMessage => StringExtensions.GetLocalized("ResetHubInfobarMessage");

        //initialize the variable for the network data when the page is open
        public async void OnPageOpen(object sender, RoutedEventArgs e)
        {
            try {
            // All five board values are read into the snapshot before any property is set. The
            // snapshot therefore holds the board's state even though the setters below then push
            // those values back.
            _initEthEnInit = (await _eagleBoardService.GetEthernetEnableAsync()).Enabled;
            _initisDHCP = (await _eagleBoardService.GetNetworkModeAsync()).isDHCP;
            _initip = (await _eagleBoardService.GetStaticNetworkSettingsAsync(NetworkAddresses.ip)).address;
            _initmask = (await _eagleBoardService.GetStaticNetworkSettingsAsync(NetworkAddresses.mask)).address;
            _initgateway = (await _eagleBoardService.GetStaticNetworkSettingsAsync(NetworkAddresses.gateway)).address;

            // Each setter that sees a value different from its field sends it to the board and
            // writes the preference. On the first open the fields still hold defaults, so
            // differing board values are echoed back this way.
            IsEthEnabled = _initEthEnInit;
            IsEthDHCP = _initisDHCP;
            IPaddr = _initip;
            Maskaddr = _initmask;
            Gatewayaddr = _initgateway;
            }
            catch (Exception)
            {
                // A failed read leaves the current values as the snapshot, so closing the page
                // saves only a real edit.
                _initEthEnInit = IsEthEnabled;
                _initisDHCP = IsEthDHCP;
                _initip = IPaddr;
                _initmask = Maskaddr;
                _initgateway = Gatewayaddr;
            }
        }

        public void OnPageClose(object sender, RoutedEventArgs e)
        {
            //check if any of the variables are not the same and only then change them
                try
                {
                    // The enable and DHCP flags are compared directly. An address counts as
                    // changed only when both the current value and the snapshot are non-null and
                    // differ, so a null on either side is not treated as an edit.
                    if (IsEthEnabled != _initEthEnInit ||
                        IsEthDHCP != _initisDHCP ||
                        (IPaddr != null && _initip != null && IPaddr != _initip) ||
                        (Maskaddr != null && _initmask != null && Maskaddr != _initmask) ||
                        (Gatewayaddr != null && _initgateway != null && Gatewayaddr != _initgateway))
                    { 
                    // Passes true as the reboot flag without awaiting. The individual settings
                    // were already sent by the property setters, and this call only requests the
                    // save.
                    SetSaveStorageAsync(true);
                }
                }
                catch { }
        }
    }
}
