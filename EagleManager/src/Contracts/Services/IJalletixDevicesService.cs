/*
 * Keeps devices in observable collections for binding and lists nearby Wi-Fi networks as candidate
 * devices. Ghost-mode removal progress and worker pipe status are reported through events.
 */
using System.Collections.ObjectModel;

using EagleManager.Services.Entities;

using ManagedNativeWifi;

namespace EagleManager.Contracts.Services;

public interface IJalletixDevicesService
{
    int Count { get; }

    ObservableCollection<JalletixDeviceFull> JalletixAllDevices { get; }
    ObservableCollection<JalletixDevice> JalletixDevices { get; }


    ObservableCollection<WiFiNetwork> AvailableJalletixDevices { get;  }
    event EventHandler<GhostModeRemoveProcessingStatus>? GhostRemoveEvent;
    event EventHandler<bool>? WorkerPipeStatusChanged;
    void ghostModeRemoveStart(string DevID);
    bool setCOMPort(string devID, bool v);
    bool isPipeWorkerAvailable();
    /// <summary>
    /// Shared Mutex for COM scanning; a holder must release it on the same thread, since Mutex
    /// ownership is per-thread.
    /// </summary>
    Mutex comScanMutex { get; }
    /// <summary>
    /// Dispose is declared directly rather than through IDisposable, so a using statement will not
    /// accept this interface.
    /// </summary>
    void Dispose();
}
