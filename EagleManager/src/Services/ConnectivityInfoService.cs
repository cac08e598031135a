/*
 * Tracks the machine's current internet connection and exposes its IPv4 address, whether it is
 * Wi-Fi, the SSID and the signal bars. The constructor captures the dispatcher queue of the
 * creating thread and queues the first read and the subscription onto it. Each later network
 * change is marshalled back to that queue, where GetCurrentConnection refreshes every property
 * before StatusChanged is raised, so readers see updated values.
 */
using Windows.Networking.Connectivity;
using Microsoft.UI.Dispatching;
using EagleManager.Contracts.Services;

namespace EagleManager.Services;

public class ConnectivityInfoService : IConnectivityInfoService
{
    private readonly DispatcherQueue _dispatcherQueue;
    private ConnectionProfile? _connectionProfile;

    public event EventHandler? StatusChanged;

    #region Properties

    public bool IsActive => _connectionProfile != null;

    public string? Ipv4 { get; private set; }

    public bool? IsWlan => _connectionProfile?.IsWlanConnectionProfile;

    public string? WlanSsid { get; private set; }

    public byte? WlanSignalBars { get; private set; }

    #endregion

    public ConnectivityInfoService()
    {
        // The service must be constructed on a thread that has a dispatcher queue, because all
        // later work is queued here.
        _dispatcherQueue = DispatcherQueue.GetForCurrentThread();
        _dispatcherQueue.TryEnqueue(() =>
        {
            GetCurrentConnection();
            NetworkInformation.NetworkStatusChanged += OnNetworkInformationNetworkStatusChanged;
        });
    }

    ~ConnectivityInfoService()
    {
        NetworkInformation.NetworkStatusChanged -= OnNetworkInformationNetworkStatusChanged;
    }

    private void GetCurrentConnection()
    {
        _connectionProfile = NetworkInformation.GetInternetConnectionProfile();

        if (_connectionProfile == null)
        {
            Ipv4 = null;
            WlanSsid = null;
            WlanSignalBars = null;
            return;
        }

        // Picks the first IPv4 host name bound to the same adapter as the connection profile; if
        // none matches, Ipv4 ends up null.
        var hostname =
            NetworkInformation.GetHostNames()
                .FirstOrDefault(hn =>
                    hn.Type == Windows.Networking.HostNameType.Ipv4
                    && hn.IPInformation != null
                    && hn.IPInformation.NetworkAdapter.NetworkAdapterId == _connectionProfile.NetworkAdapter.NetworkAdapterId);

        Ipv4 = hostname?.DisplayName;

        if (_connectionProfile.IsWlanConnectionProfile)
        {
            WlanSsid = _connectionProfile.WlanConnectionProfileDetails.GetConnectedSsid();
            WlanSignalBars = _connectionProfile.GetSignalBars();
        }
        else
        {
            // Clears the Wi-Fi fields so values from an earlier wireless connection do not linger.
            WlanSsid = null;
            WlanSignalBars = null;
        }
    }

    private void OnNetworkInformationNetworkStatusChanged(object? sender)
    {
        // The network callback can arrive off the dispatcher thread, so the refresh and event are
        // queued onto it.
        _dispatcherQueue.TryEnqueue(() =>
        {
            GetCurrentConnection();
            StatusChanged?.Invoke(this, EventArgs.Empty);
        });
    }
}
