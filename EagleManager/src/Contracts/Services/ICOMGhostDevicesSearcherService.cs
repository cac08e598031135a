/*
 * Contract for a service that searches for COM ghost devices and keeps them in AvailableDevices
 * and physicalCOMFullDeviceList. It reports list changes, AP2Ghost progress, firmware checks and
 * Bluetooth status through separate events.
 */
using System.Collections.ObjectModel;
using Windows.Devices.Enumeration;
using InTheHand.Net.Sockets;
using static EagleManager.Services.COMGhostDevicesSearcherService;

namespace EagleManager.Contracts.Services;

public interface ICOMGhostDevicesSearcherService
{
    List<COMGhostAvailableDevice> AvailableDevices { get; }
    /// <summary>
    /// This collection is observable, so a bound view sees items added and removed, while
    /// AvailableDevices is a plain List that raises no such notifications.
    /// </summary>
    public ObservableCollection<COMGhostAvailableDevice> physicalCOMFullDeviceList { get; }

    event EventHandler<List<COMGhostAvailableDevice>> comGhostAvailableDeviceChanged;
    event EventHandler<ObservableCollection<DeviceInformation>> BTconnectedDevicesChanged;
    event EventHandler<AP2GhostProcessingStatus> comGhostSetAp2GhostEvent;
    event EventHandler<GhostModeFwAlertEventArgs> comGhostDevFirmwareCheckEvent;
    event EventHandler<BluetoothDeviceInfo> comGhostBTVirtualStatusChangedEvent;

    /// <summary>
    /// This is a method, not an event. Its sender-and-list signature lets it subscribe to an
    /// EventHandler&lt;ObservableCollection&lt;JalletixDeviceFull&gt;&gt;.
    /// </summary>
    void ghostFullListChangedEvent(object sender, ObservableCollection<JalletixDeviceFull> list);
    /// <summary>
    /// Start, Stop and Reset control the search lifecycle, and comGhostNewDevicesSearch starts a
    /// new search.
    /// </summary>
    void Start();
    void Stop();
    void Reset();
    void comGhostNewDevicesSearch();
    void SetAp2GhostStart(string devID);
}
