using System.Net.NetworkInformation;
using System.Net.Sockets;

using EagleManager.Contracts.Services;

using Windows.Devices.WiFiDirect;
using Windows.Security.Credentials;

namespace EagleManager.Services;

/// <summary>
/// Hosts a Wi-Fi Direct legacy access point named after the unit, for devices that join it. The
/// enabled flag and the passphrase are kept in the "AccessPoint" settings; with no stored
/// passphrase the one the system generates is kept.
/// </summary>
public class AccessPointService : IAccessPointService
{
    private readonly ISettingsService _settingsService;
    private readonly ILogService _logService;
    private readonly List<WiFiDirectDevice> _connectedDevices = [];
    private WiFiDirectAdvertisementPublisher? _publisher;
    private WiFiDirectConnectionListener? _listener;
    private bool _isEnabled = true;
    private string _password = string.Empty;

    public event EventHandler<AccessPointStatus>? StatusChanged;
    public event EventHandler<List<WiFiDirectDevice>>? ConnectedDevicesChanged;

    public AccessPointService(ISettingsService settingsService, ILogService logService)
    {
        _settingsService = settingsService.GetCompositeSetting("AccessPoint");
        _logService = logService;
        _settingsService.GetSetting(ref _isEnabled, nameof(IsEnabled));
        _settingsService.GetSetting(ref _password, nameof(Password));
        if (_isEnabled) Start();
    }

    public bool IsEnabled
    {
        get => _isEnabled;
        set
        {
            if (_isEnabled == value) return;
            _isEnabled = value;
            _settingsService.SetSetting(value, nameof(IsEnabled));
            if (value) Start();
            else Stop();
        }
    }

    public string Ssid => Eagle.SerialNumber;

    /// <summary>
    /// A new passphrase restarts a running access point so joining devices must use it.
    /// </summary>
    public string Password
    {
        get => _password;
        set
        {
            if (_password == value) return;
            _password = value;
            _settingsService.SetSetting(value, nameof(Password));
            if (_publisher is not null) Reset();
        }
    }

    /// <summary>
    /// The address of the Wi-Fi Direct adapter that hosts the access point, or empty while none is
    /// up.
    /// </summary>
    public string Ipv4 => NetworkInterface.GetAllNetworkInterfaces()
        .Where(n => n.OperationalStatus == OperationalStatus.Up && n.Description.Contains("Wi-Fi Direct", StringComparison.OrdinalIgnoreCase))
        .SelectMany(n => n.GetIPProperties().UnicastAddresses)
        .FirstOrDefault(a => a.Address.AddressFamily == AddressFamily.InterNetwork)?.Address.ToString() ?? string.Empty;

    public AccessPointStatus Status { get; private set; }

    public void Start()
    {
        if (_publisher is not null) return;
        try
        {
            _publisher = new WiFiDirectAdvertisementPublisher();
            _publisher.Advertisement.IsAutonomousGroupOwnerEnabled = true;
            var legacySettings = _publisher.Advertisement.LegacySettings;
            legacySettings.IsEnabled = true;
            legacySettings.Ssid = Ssid;
            if (!string.IsNullOrEmpty(_password))
                legacySettings.Passphrase = new PasswordCredential { Password = _password };
            _publisher.StatusChanged += OnPublisherStatusChanged;

            _listener = new WiFiDirectConnectionListener();
            _listener.ConnectionRequested += OnListenerConnectionRequested;

            _publisher.Start();
            if (string.IsNullOrEmpty(_password))
            {
                _password = legacySettings.Passphrase.Password;
                _settingsService.SetSetting(_password, nameof(Password));
            }
        }
        catch (Exception ex)
        {
            _logService.Write($"Access point could not start: {ex.Message}", nameof(AccessPointService));
            SetStatus(AccessPointStatus.Error);
        }
    }

    public void Stop()
    {
        if (_listener is not null) _listener.ConnectionRequested -= OnListenerConnectionRequested;
        _listener = null;
        if (_publisher is not null)
        {
            _publisher.StatusChanged -= OnPublisherStatusChanged;
            if (_publisher.Status == WiFiDirectAdvertisementPublisherStatus.Started) _publisher.Stop();
            _publisher = null;
        }
        lock (_connectedDevices)
        {
            foreach (var device in _connectedDevices) device.Dispose();
            _connectedDevices.Clear();
        }
        ConnectedDevicesChanged?.Invoke(this, []);
        SetStatus(AccessPointStatus.Offline);
    }

    /// <summary>
    /// Restarts the access point when it is enabled; devices have to join again.
    /// </summary>
    public void Reset()
    {
        Stop();
        if (_isEnabled) Start();
    }

    private void OnPublisherStatusChanged(WiFiDirectAdvertisementPublisher sender, WiFiDirectAdvertisementPublisherStatusChangedEventArgs args)
    {
        if (args.Status == WiFiDirectAdvertisementPublisherStatus.Aborted)
            _logService.Write($"Access point aborted: {args.Error}", nameof(AccessPointService));
        SetStatus(args.Status switch
        {
            WiFiDirectAdvertisementPublisherStatus.Started => AccessPointStatus.Online,
            WiFiDirectAdvertisementPublisherStatus.Aborted => AccessPointStatus.Error,
            _ => AccessPointStatus.Offline
        });
    }

    private async void OnListenerConnectionRequested(WiFiDirectConnectionListener sender, WiFiDirectConnectionRequestedEventArgs args)
    {
        try
        {
            using var request = args.GetConnectionRequest();
            var device = await WiFiDirectDevice.FromIdAsync(request.DeviceInformation.Id);
            device.ConnectionStatusChanged += OnDeviceConnectionStatusChanged;
            List<WiFiDirectDevice> devices;
            lock (_connectedDevices)
            {
                _connectedDevices.Add(device);
                devices = [.. _connectedDevices];
            }
            ConnectedDevicesChanged?.Invoke(this, devices);
        }
        catch (Exception ex)
        {
            _logService.Write($"Access point connection failed: {ex.Message}", nameof(AccessPointService));
        }
    }

    private void OnDeviceConnectionStatusChanged(WiFiDirectDevice sender, object args)
    {
        if (sender.ConnectionStatus != WiFiDirectConnectionStatus.Disconnected) return;
        List<WiFiDirectDevice> devices;
        lock (_connectedDevices)
        {
            _connectedDevices.Remove(sender);
            devices = [.. _connectedDevices];
        }
        sender.ConnectionStatusChanged -= OnDeviceConnectionStatusChanged;
        sender.Dispose();
        ConnectedDevicesChanged?.Invoke(this, devices);
    }

    private void SetStatus(AccessPointStatus status)
    {
        if (Status == status) return;
        Status = status;
        StatusChanged?.Invoke(this, status);
    }
}
