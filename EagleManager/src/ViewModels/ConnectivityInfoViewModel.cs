/*
 * Exposes connectivity details from a connectivity info service to the UI: whether it is active,
 * the IPv4 address, and for WLAN the SSID and signal bars, with IsWlan nullable. Each
 * StatusChanged event is forwarded on the dispatcher queue captured at construction as change
 * notifications for all five properties. Dispose removes the handler.
 */
using EagleManager.Contracts.Services;

using Microsoft.UI.Dispatching;

namespace EagleManager.ViewModels;

public class ConnectivityInfoViewModel : ViewModel, IDisposable
{
    private readonly IConnectivityInfoService _connectivityInfoService;
    private readonly DispatcherQueue _dispatcherQueue = DispatcherQueue.GetForCurrentThread();

    public ConnectivityInfoViewModel(IConnectivityInfoService connectivityInfoService)
    {
        _connectivityInfoService = connectivityInfoService;
        _connectivityInfoService.StatusChanged += OnConnectivityInfoServiceStatusChanged;
    }

    public void Dispose()
    {
        _connectivityInfoService.StatusChanged -= OnConnectivityInfoServiceStatusChanged;
        GC.SuppressFinalize(this);
    }

    public bool IsActive => _connectivityInfoService.IsActive;

    public string Ipv4 => _connectivityInfoService.Ipv4;

    public bool? IsWlan => _connectivityInfoService.IsWlan;

    public string WlanSsid => _connectivityInfoService.WlanSsid;

    public byte? WlanSignalBars => _connectivityInfoService.WlanSignalBars;

    private void OnConnectivityInfoServiceStatusChanged(object? sender, EventArgs e)
    {
        // One status event re-raises every property, since the plain EventArgs carries no detail
        // of what changed.
        _dispatcherQueue.TryEnqueue(() =>
        {
            OnPropertyChanged(nameof(IsActive));
            OnPropertyChanged(nameof(Ipv4));
            OnPropertyChanged(nameof(IsWlan));
            OnPropertyChanged(nameof(WlanSsid));
            OnPropertyChanged(nameof(WlanSignalBars));
        });
    }
}
