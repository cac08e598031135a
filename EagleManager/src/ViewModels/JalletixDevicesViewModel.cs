/*
 * Mirrors the device lists of the Jalletix devices service into three UI-bound collections and
 * derives ghost-mode status text and an icon flag from them. The constructor subscribes to the
 * service's collection and status events and then seeds the lists. Each event handler queues its
 * work on the dispatcher queue captured at construction. That work runs a reconcile method, which
 * adds missing entries, removes stale ones and reorders the rest by a key. The public methods pass
 * ghost-mode and station-mode requests, and their progress handlers, straight through to the
 * searcher and devices services.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using EagleManager.CustomControls.Dialogs;
using EagleManager.Messages;
using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;
using EagleManager.Extensions;
using Microsoft.UI.Dispatching;
using System.Threading;
using EagleManager.CustomControls;
using Microsoft.UI.Xaml;
using InTheHand.Net.Sockets;


namespace EagleManager.ViewModels;

public class JalletixDevicesViewModel : ViewModel, IDisposable, INotifyPropertyChanged
{
    /// <summary>
    /// Captured from the constructing thread, so the view model must be created on the UI thread;
    /// GetForCurrentThread returns null on a thread without a dispatcher queue, and every handler
    /// below queues its work here.
    /// </summary>
    private readonly DispatcherQueue _dispatcherQueue = DispatcherQueue.GetForCurrentThread();
    private readonly IJalletixDevicesService _jalletixDevicesService;
    private readonly IWifiDevicesSearcherService _wifiDevicesSearcherService;
    private readonly ICOMGhostDevicesSearcherService _comGhostDevicesSearcherService;
    private readonly IEntityService _entityService;
    /// <summary>
    /// Keyed by DeviceID and kept sorted by SN through updateDeviceList.
    /// </summary>
    public ObservableCollection<JalletixDevice> DevicesVM { get; } = new();
    /// <summary>
    /// Keyed by SSID; updateAvailableDeviceList does not sort it, so entries stay in the order they
    /// were added.
    /// </summary>
    public ObservableCollection<WiFiNetwork> AvailableDevicesVM { get; } = new();
    /// <summary>
    /// Keyed by deviceName and sorted by it; only updateAllDeviceList changes it, and it does so
    /// while holding UpdListMutex.
    /// </summary>
    public ObservableCollection<JalletixDeviceFull> JalletixAllDevicesVM { get; } = new();

    /// <summary>
    /// A Mutex belongs to the thread that acquired it, so WaitOne and ReleaseMutex must run on the
    /// same thread, as they do inside updateAllDeviceList.
    /// </summary>
    private static Mutex UpdListMutex;
    private string _jalletixDevicesGhostEnabled = "-";
    public event PropertyChangedEventHandler? GhostEnabledPropertyChanged;

    /// <summary>
    /// Holds localized text, not a bool: "-" until the constructor's first ghostModeAvailableSet
    /// call, then one of the two localized strings.
    /// </summary>
    public string jalletixDevicesGhostEnabled
    {
        get => _jalletixDevicesGhostEnabled;
        private set
        {
            SetProperty(ref _jalletixDevicesGhostEnabled, value);
            // Raised after SetProperty on every assignment, so code that listens to
            // GhostEnabledPropertyChanged instead of PropertyChanged also sees the change.
            OnGhostEnabledPropertyChanged(nameof(jalletixDevicesGhostEnabled));
        }
    }

    private void ghostModeAvailableSet()
    {
        // Example: with no available networks and two entries in DevicesVM, the condition is true
        // and the text becomes the GhostModeAvailable string; GhostModeUnavailable appears only
        // when both collections are empty, and JalletixAllDevicesVM is not counted.
        jalletixDevicesGhostEnabled = (AvailableDevicesVM.Count > 0 || DevicesVM.Count > 0) ? "GhostModeAvailable".GetLocalized() : "GhostModeUnavailable".GetLocalized();
    }

    protected virtual void OnGhostEnabledPropertyChanged(string propertyName)
    {
        GhostEnabledPropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    private bool _jalletixDevicesIconGhostVisible;
    public bool jalletixDevicesIconGhostVisible
    {
        get => _jalletixDevicesIconGhostVisible;
        private set => SetProperty(ref _jalletixDevicesIconGhostVisible, value);
    }


    /// <summary>
    /// Changed only by the worker pipe status event, through the dispatcher queue; it stays false
    /// until the first such event.
    /// </summary>
    private bool _jalletixPipeServiceAvailable;
    public bool jalletixPipeServiceAvailable
    {
        get => _jalletixPipeServiceAvailable;
        private set => SetProperty(ref _jalletixPipeServiceAvailable, value);
    }

    private string _currentSSID;
    /// <summary>
    /// A plain get/set with no change notification, so a binding does not refresh when code assigns
    /// it.
    /// </summary>
    public string ApSsidName
    {
        get
        {
            return _currentSSID;
        }
        set
        {
            _currentSSID = value;
        }
    }


    /// <summary>
    /// The subscriptions come before the seeding, so a change raised in between is queued and
    /// reconciled again; that is harmless because each update method compares by key.
    /// JalletixAllDevicesVM is not seeded here and fills only on the first change to the service's
    /// full list.
    /// </summary>
    public JalletixDevicesViewModel(IJalletixDevicesService jalletixDevicesService, IWifiDevicesSearcherService wifiSearcherService, ICOMGhostDevicesSearcherService comGhostDevicesSearcherService, IEntityService entityService)
    {
        UpdListMutex = new Mutex();
        _jalletixDevicesService = jalletixDevicesService;
        _wifiDevicesSearcherService = wifiSearcherService;
        _comGhostDevicesSearcherService= comGhostDevicesSearcherService;
        _entityService = entityService;    
        // The constructor subscribes to JalletixAllDevices, but Dispose never unsubscribes from it or
        // from comGhostBTVirtualStatusChangedEvent.
        _jalletixDevicesService.JalletixAllDevices.CollectionChanged += JalletixAllDevices_CollectionChanged;
        _jalletixDevicesService.JalletixDevices.CollectionChanged += JalletixDevices_CollectionChanged;
        _jalletixDevicesService.AvailableJalletixDevices.CollectionChanged += AvailableJalletixDevices_CollectionChanged;
        _jalletixDevicesService.WorkerPipeStatusChanged += JalletixDevicesPipeService_StatusChanged;
        _comGhostDevicesSearcherService.comGhostBTVirtualStatusChangedEvent += _COMGhostDevicesSearcherService_BTVirtualCOMStatusChanged;

        // Null or empty service lists are skipped; the view-model lists already start empty.
        if (_jalletixDevicesService.JalletixDevices != null && _jalletixDevicesService.JalletixDevices.Count > 0)
        {
            updateDeviceList(_jalletixDevicesService.JalletixDevices);
        }

        if (_jalletixDevicesService.AvailableJalletixDevices is not null && _jalletixDevicesService.AvailableJalletixDevices.Count > 0)
        {
            updateAvailableDeviceList(_jalletixDevicesService.AvailableJalletixDevices);
        }
        // Runs even when neither list was seeded, so the initial "-" is replaced with the
        // unavailable text.
        ghostModeAvailableSet();
    }

    /// <summary>
    /// Updating All Devices List : COM, AP350 (STA mode), AP250
    /// </summary>
    private void updateAllDeviceList(ObservableCollection<JalletixDeviceFull> devs)
    {
        // Runs on the UI thread from the dispatcher queue. The finally block releases the Mutex
        // both on the normal path and after the catch's return. Any exception inside is swallowed
        // and can leave the collection partly updated.
        try
        {
            UpdListMutex.WaitOne();
            // lock pool (remove unexisting devices, added devices available changed)
            // Remove from JalletixAllDevicesVM devices that are not in the source list
            var devicesToRemove = JalletixAllDevicesVM.Where(x => !devs.Any(o => o.deviceName == x.deviceName) || devs.Any(o => o.isDeviceAvailable != x.isDeviceAvailable)).ToList();
            // An entry is dropped when its name is gone from the source, or when any source
            // entry's availability differs from its own, even an entry with another name. Example:
            // the view holds A(available) and the source holds A(available) and B(unavailable); B
            // differs, so A is removed here and then re-added below from the source, together with
            // B.
            foreach (var device in devicesToRemove)
            {
                JalletixAllDevicesVM.Remove(device);
            }

            // Add new devices to JalletixAllDevicesVM if they are not already there
            var devicesToAdd = devs.Where(x => !JalletixAllDevicesVM.Any(o => o.deviceName == x.deviceName)).ToList();
            // The query is turned into a list before the loop, because adding to
            // JalletixAllDevicesVM while the query still enumerates it would throw. Entries kept
            // above are not replaced by the source's instance with the same name.
            foreach (var device in devicesToAdd)
            {
                JalletixAllDevicesVM.Add(device);
            }

            // Sort the ObservableCollection
            if (JalletixAllDevicesVM.Count > 0)
            {
                var sortedDev = new List<JalletixDeviceFull>(JalletixAllDevicesVM);
                sortedDev.Sort((a, b) => a.deviceName.CompareTo(b.deviceName));
                for (int i = 0; i < sortedDev.Count; i++)
                {
                    // Each item is moved into its sorted slot in place rather than clearing and
                    // refilling the collection, so bound views get Move notifications. Items
                    // before i are already placed, so the item is always found at index i or
                    // later. Example: [C, A, B] becomes [A, C, B] after A moves to 0, then [A, B,
                    // C] after B moves to 1.
                    JalletixAllDevicesVM.Move(JalletixAllDevicesVM.IndexOf(sortedDev[i]), i);
                }

                // Every branch of this if/else sets the flag to true, so after any call that
                // completes, the ghost icon is visible.
                jalletixDevicesIconGhostVisible = true;
            }
            else
            {
                // default icon if devices = 0
                if (AvailableDevicesVM.Count> 0)
                {
                    // devices are available as device or ap250, make ghost visible
                    jalletixDevicesIconGhostVisible = true;
                }
                else
                {
                    // no devices or no available devices
                    jalletixDevicesIconGhostVisible = true;
                }
            }

            ghostModeAvailableSet();
        }
        catch (Exception)
        {
            return;
        }
        finally
        {
            UpdListMutex.ReleaseMutex();
        }
    }

    /// <summary>
    /// The same reconcile as updateAllDeviceList, keyed by DeviceID and sorted by SN, but it adds
    /// before it removes and has no Mutex or try block, so its exceptions reach the dispatcher
    /// callback. When devs is DevicesVM itself, as from updateDeviceListSetCOMStatus, nothing is
    /// added or removed and only the sort runs.
    /// </summary>
    private void updateDeviceList(ObservableCollection<JalletixDevice> devs)
    {
        // Add new devices to DevicesVM if they are not already there
        var devicesToAdd = devs.Where(x => !DevicesVM.Any(o => o.DeviceID == x.DeviceID)).ToList();
        foreach (var device in devicesToAdd)
        {
            DevicesVM.Add(device);
        }

        // Remove from DevicesVM devices that are not in the source list
        var devicesToReove = DevicesVM.Where(x => !devs.Any(o => o.DeviceID == x.DeviceID)).ToList();
        foreach (var device in devicesToReove)
        {
            DevicesVM.Remove(device);
        }

        // Sort the ObservableCollection
        if (DevicesVM.Count > 0)
        {
            var sortedDev = new List<JalletixDevice>(DevicesVM);
            // The sort uses SN while identity uses DeviceID; List.Sort is unstable, so devices
            // with equal SN have no fixed order.
            sortedDev.Sort((a, b) => a.SN.CompareTo(b.SN));
            for (int i = 0; i < sortedDev.Count; i++)
            {
                DevicesVM.Move(DevicesVM.IndexOf(sortedDev[i]), i);
            }
            jalletixDevicesIconGhostVisible = true;
        }
        else
        {
            // default icon if devices = 0
            if (AvailableDevicesVM.Count > 0)
            {
                // devices are available as device or ap250, make ghost visible
                jalletixDevicesIconGhostVisible = true;
            }
            else
            {
                // no devices or no available devices
                jalletixDevicesIconGhostVisible = true;
            }
        }
        ghostModeAvailableSet();
    }

    /// <summary>
    /// string.Equals is ordinal and case-sensitive. A matching device is enabled only while its COM
    /// port is closed: ComStatus true sets isEnabled to false.
    /// </summary>
    private void updateDeviceListSetCOMStatus(string devName, Boolean ComStatus)
    {
        foreach (var d in DevicesVM)
        {
            if (d.DeviceID.Equals(devName))
            {
                d.isEnabled = !ComStatus;
            }
        }
        updateDeviceList(DevicesVM);
        ghostModeAvailableSet();
    }

    /// <summary>
    /// The same add-then-remove reconcile, keyed by SSID and without a sort, so new networks are
    /// appended at the end.
    /// </summary>
    private void updateAvailableDeviceList(ObservableCollection<WiFiNetwork> devs)
    {
        // Add new devices to AvailableDevicesVM if they are not already there
        var devicesToAdd = devs.Where(x => !AvailableDevicesVM.Any(o => o.SSID == x.SSID)).ToList();
        foreach (var device in devicesToAdd)
        {
            AvailableDevicesVM.Add(device);
        }

        // Remove from AvailableDevicesVM devices that are not in the source list
        var devicesToReove = AvailableDevicesVM.Where(x => !devs.Any(o => o.SSID == x.SSID)).ToList();
        foreach (var device in devicesToReove)
        {
            AvailableDevicesVM.Remove(device);
        }

        if (AvailableDevicesVM.Count > 0 || DevicesVM.Count > 0)
        {
            jalletixDevicesIconGhostVisible = true;
        }
        else
        {
            // no ap350 connected and no devices, display icon to guide user how to connect
            jalletixDevicesIconGhostVisible = true;
        }
        ghostModeAvailableSet();
    }

    private void updateJalletixServiceWorkingStatus(bool status)
    {
        jalletixPipeServiceAvailable = status;
    }

    /// <summary>
    /// The lambda casts sender back to the service's collection when it runs, so the reconcile
    /// reads the contents at that moment, not at the time of this event. Several queued runs from a
    /// burst of changes all end on the latest contents. The event args are unused, and a false
    /// result from TryEnqueue is ignored.
    /// </summary>
    private void JalletixDevices_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        _dispatcherQueue.TryEnqueue(() =>
        {
            updateDeviceList((ObservableCollection<JalletixDevice>)sender);
        });
    }

    private void JalletixAllDevices_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        _dispatcherQueue.TryEnqueue(() =>
        {
            updateAllDeviceList((ObservableCollection<JalletixDeviceFull>)sender);
        });
    }

    /// <summary>
    /// The name and connection state are copied out of e before queuing, so the queued work uses
    /// this event's values.
    /// </summary>
    private void _COMGhostDevicesSearcherService_BTVirtualCOMStatusChanged(object sender, BluetoothDeviceInfo e)
    {
        var devName = e.DeviceName;
        Boolean comOpen = e.Connected;

        // DevicesVM is read on the UI thread, where it is changed.
        _dispatcherQueue.TryEnqueue(() =>
        {
            // Events for a device that is not in DevicesVM change nothing.
            var dev = DevicesVM.FirstOrDefault(d => d.DeviceID == devName);
            if (dev != null)
            {
                updateDeviceListSetCOMStatus(devName, comOpen);
            }
        });
    }

    private void AvailableJalletixDevices_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        _dispatcherQueue.TryEnqueue(() =>
        {
            updateAvailableDeviceList((ObservableCollection<WiFiNetwork>)sender);
        });
    }

    private void JalletixDevicesPipeService_StatusChanged(object sender, bool e)
    {
        _dispatcherQueue.TryEnqueue(() =>
        {
            // Each event's bool is captured by its own lambda, so the statuses are applied in the
            // order they were queued.
            updateJalletixServiceWorkingStatus(e);
        });
    }

    public void Dispose()
    {
        _jalletixDevicesService.JalletixDevices.CollectionChanged -= JalletixDevices_CollectionChanged;
        _jalletixDevicesService.AvailableJalletixDevices.CollectionChanged -= AvailableJalletixDevices_CollectionChanged;
        _jalletixDevicesService.WorkerPipeStatusChanged -= JalletixDevicesPipeService_StatusChanged;
        GC.SuppressFinalize(this);
    }
    public void SetAp2Sta(String ssid, string password)
    {
        // Only starts the switch; progress arrives through WiFiSetAp2StaEvent, which
        // SetAp2StaEventHandler subscribes to.
        _wifiDevicesSearcherService.SetAp2StaStart(ssid, password);
    }

    public void SetAp2GhostCOM(String devID)
    {
        _comGhostDevicesSearcherService.SetAp2GhostStart(devID);
    }

    public void SetAp2StaEventHandler(EventHandler<AP2GhostProcessingStatus> ap2staeventHandler)
    {
        // Adds to the service's event on every call; attaching the same delegate twice makes it
        // run twice per event.
        _wifiDevicesSearcherService.WiFiSetAp2StaEvent += ap2staeventHandler;
    }
    public void SetCOMAp2GhostEventHandler(EventHandler<AP2GhostProcessingStatus> ap2staeventHandler)
    {
        _comGhostDevicesSearcherService.comGhostSetAp2GhostEvent += ap2staeventHandler;
    }
    public void RemoveCOMAp2GhostEventHandler(EventHandler<AP2GhostProcessingStatus> ap2staeventHandler)
    {
        // Detaches only a delegate equal to one added through SetCOMAp2GhostEventHandler.
        _comGhostDevicesSearcherService.comGhostSetAp2GhostEvent -= ap2staeventHandler;
    }

    public void ghostModeRemove(String DevID)
    {
        // Starts the removal; its progress is reported through GhostRemoveEvent, which
        // ghostModeRemoveEventHandler subscribes to.
        _jalletixDevicesService.ghostModeRemoveStart(DevID);
    }
    public void ghostModeRemoveEventHandler(EventHandler<GhostModeRemoveProcessingStatus> ghostRemoveeventHandler)
    {
        _jalletixDevicesService.GhostRemoveEvent += ghostRemoveeventHandler;
    }

    internal bool SetCOMPort(string DevID, bool val)
    {
        // Returns the service's result unchanged.
        return _jalletixDevicesService.setCOMPort(DevID, val);
    }
    public Boolean getGhostModeNotificationHidden()
    {
        // Reads the flag from the ghost data entity on each call; nothing here caches it.
        return _entityService.GetGhostDataService().IsNotificationHidden;
    }
}
