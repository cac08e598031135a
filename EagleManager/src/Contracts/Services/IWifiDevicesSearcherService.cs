/*
 * Searches for external access-point devices between Start and Stop and reports the network list
 * through an event. It also runs the SetAp2Sta process with an SSID and password, reporting status
 * through WiFiSetAp2StaEvent.
 */
using EagleManager.Services;

using ManagedNativeWifi;

namespace EagleManager.Contracts.Services;

public interface IWifiDevicesSearcherService
{

    event EventHandler<List<WiFiNetwork>>? WiFiExtAPDeviceChanged;
    event EventHandler<AP2GhostProcessingStatus>? WiFiSetAp2StaEvent;


    void Start();
    void Stop();

    void Reset();
    void SetAp2StaStart(string ssid, string password);
}
