/*
 * Contract for a WiFi access point. Callers read or set IsEnabled and Password, control it with
 * Start, Stop and Reset, and follow StatusChanged and ConnectedDevicesChanged to learn its state
 * and the list of connected WiFiDirectDevice objects.
 */
using System.Net.NetworkInformation;
using Microsoft.Windows.Management.Deployment;
using Windows.Devices.WiFi;
using Windows.Devices.WiFiDirect;

namespace EagleManager.Contracts.Services;

public interface IAccessPointService
{
    bool IsEnabled { get; set; }
    string Ssid { get; }
    string Password { get; set; }
    string Ipv4 { get; }
    AccessPointStatus Status { get; }

    event EventHandler<AccessPointStatus>? StatusChanged;
    event EventHandler<List<WiFiDirectDevice>> ConnectedDevicesChanged;

    void Start();
    void Stop();
    void Reset();
}
