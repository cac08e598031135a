/*
 * Exposes whether a connection is active, its IPv4 address and WLAN details, plus a StatusChanged
 * event to watch for updates.
 */
namespace EagleManager.Contracts.Services;

public interface IConnectivityInfoService
{
    bool IsActive { get; }
    string? Ipv4 { get; }
    bool? IsWlan { get; }
    string? WlanSsid { get; }
    byte? WlanSignalBars { get; }

    event EventHandler StatusChanged;
}
