/*
 * Tracks peripherals that reach the PC over WiFi Direct, Bluetooth pairing or COM probing, and
 * keeps three observable views of them: candidates that could enter ghost mode, devices already
 * connected, and one merged list of both. Events from the access-point and COM searchers drive the
 * reconcile methods. These add new devices, drop vanished ones and then rebuild the merged list
 * through createPromiscuousList. Adding a WiFi Direct device reads its serial number over HTTP,
 * reuses or allocates a virtual COM pair through the worker pipe, and opens a COM-to-IP bridge. A
 * timer polls the worker pipe, and a removal routine switches a device back to access-point mode.
 * Shared collections are guarded by locking the collection objects themselves.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO.Pipes;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;

using Microsoft.UI.Xaml;

using Windows.Devices.Bluetooth;
using Windows.Devices.Enumeration;
using Windows.Devices.WiFi;
using Windows.Devices.WiFiDirect;
using Windows.Networking;
using Windows.Security.Cryptography;
using Windows.Storage.Streams;

using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;
using EagleManager.Extensions;

namespace EagleManager.Services;

public class JALLETIXDevicesService : IJalletixDevicesService
{
    /// <summary>
    /// WiFi Direct devices whose add is in progress, keyed by DeviceId. An arriving device list
    /// skips these, so a device is not added twice while addPeriph is still awaiting HTTP or COM
    /// allocation.
    /// </summary>
    private readonly List<WiFiDirectDevice> _connectingJALLETIXDevices = [];
    /// <summary>
    /// Merged view rebuilt by createPromiscuousList. Each entry wraps either a candidate network
    /// (isDeviceAvailable true) or a connected device (false), never both.
    /// </summary>
    private readonly ObservableCollection<JalletixDeviceFull> _allDevices = [];

    /// <summary>
    /// Devices with an active link, from both the WiFi Direct and the Bluetooth paths. Writers lock
    /// this collection, and readers that iterate it take a snapshot under the same lock.
    /// </summary>
    private readonly ObservableCollection<JalletixDevice> _connectedJALLETIXDevices = [];
    /// <summary>
    /// Devices whose removal is in progress. Entries are added just before removePeriph is awaited
    /// and removed right after it.
    /// </summary>
    private readonly List<JalletixDevice> _disconnectingJALLETIXDevices = [];
    /// <summary>
    /// Networks or COM-probed devices that could be put into ghost mode. The SSID is the identity
    /// used for matching, and for COM-probed entries it holds the device ID.
    /// </summary>
    private readonly ObservableCollection<WiFiNetwork> _connectionCandidates = [];
    private readonly ILogService _logService;
    private readonly IAccessPointService _accessPointService;
    private readonly IWifiDevicesSearcherService _wifiDevicesSearcherService;
    private readonly ICOMGhostDevicesSearcherService _comGhostDevicesSearcherService;
    private readonly IEntityService _entityService;

    /// <summary>
    /// Named mutexes are visible to every process that opens the same name, so this one serialises
    /// Com2IpExtension construction across processes as well as threads. It is also exposed through
    /// comScanMutex.
    /// </summary>
    private readonly Mutex _comScanMutex = new(false, "COMscanMutex");
    private readonly Mutex _deviceAddMutex = new(false, "deviceADDscanMutex");

    /// <summary>
    /// Written on a timer thread by checkPipeAvailable and read by isPipeWorkerAvailable. It stays
    /// false until the first check completes.
    /// </summary>
    public bool isPipeWSAvailable = false;

    /// <summary>
    /// Interval in milliseconds between worker pipe checks: 10000 ms gives one check every ten
    /// seconds.
    /// </summary>
    private int WORKING_SERVICE_TIMER_DELAY = 10000;
    /// <summary>
    /// Stays null when ghost mode is unavailable, because the constructor returns before creating
    /// it.
    /// </summary>
    private System.Timers.Timer WorkingServiceChecktimer;
    private IGhostDataService _ghostDataService;

    /// <summary>
    /// Returns the live collection, not a copy. Callers see every later add and remove made by this
    /// service.
    /// </summary>
    public ObservableCollection<JalletixDeviceFull> JalletixAllDevices
    {
        get => _allDevices;
    }
    /// <summary>
    /// The same live collection that the reconcile and add/remove methods modify.
    /// </summary>
    public ObservableCollection<JalletixDevice> JalletixDevices
    {
        get => _connectedJALLETIXDevices;
    }

    /// <summary>
    /// Live candidate collection. It is modified by the COM and WiFi reconcile methods and by
    /// addPeriph after a successful connect.
    /// </summary>
    public ObservableCollection<WiFiNetwork> AvailableJalletixDevices
    {
        get => _connectionCandidates;
    }

    /// <summary>
    /// Raised with Started, then with Done or Error, by GhostModeRemoveThreadFunction. It runs on a
    /// background thread, never on the UI thread.
    /// </summary>
    public event EventHandler<GhostModeRemoveProcessingStatus>? GhostRemoveEvent;
    /// <summary>
    /// Raised after every pipe check, whether or not the value changed.
    /// </summary>
    public event EventHandler<bool>? WorkerPipeStatusChanged;
    /// <summary>
    /// Raised with the merged collection after a WiFi Direct reconcile. The COM searcher's handler
    /// is attached to it in the constructor.
    /// </summary>
    public event EventHandler<ObservableCollection<JalletixDeviceFull>>? devListUpdateEvent;
    
    /// <summary>
    /// Every dependency is stored before the ghost mode check. The merged-list event is wired to
    /// the COM searcher in both branches, while the access-point, COM and timer bindings exist only
    /// when ghost mode is available.
    /// </summary>
    public JALLETIXDevicesService(ILogService logService, 
        IAccessPointService accessPointService,
        IWifiDevicesSearcherService wifiDevicesSearcherService,
        ICOMGhostDevicesSearcherService comGhostSearcherService,
        IEntityService entityService)
    {
        _logService = logService;
        _accessPointService = accessPointService;
        _wifiDevicesSearcherService = wifiDevicesSearcherService;
        _comGhostDevicesSearcherService = comGhostSearcherService;
        _entityService = entityService;

        // Get Ghost Data Service
        _ghostDataService = _entityService.GetGhostDataService();

        // register to the list change event of the GhostSearcher
        this.devListUpdateEvent += comGhostSearcherService.ghostFullListChangedEvent;

        // Without ghost mode, stored device records are cleared and the constructor stops here.
        // Dispose checks the same flag, so it does not touch the timer or the handlers that were
        // never bound.
        if (false == JALLETIXUtils.IsGhostModeAvailable)
        {
            // Remove Lasting Ghost Mode items from DataBase
            _entityService.ClearJalletixDevicesDataServices();
            return;
        }
        #region Binding Ghost Mode Events
        
        // Only these two sources are subscribed. The WiFi AP and Bluetooth handlers defined below
        // are not attached here.
        _accessPointService.ConnectedDevicesChanged += AccessPointService_ConnectedDevicesChanged;
        _comGhostDevicesSearcherService.comGhostAvailableDeviceChanged += _comGhostDevicesSearcherService_DeviceChanged;
        #endregion

        #region Worker Service Check
        // System.Timers.Timer repeats by default and raises Elapsed on thread-pool threads.
        // Because of that, checkPipeAvailable runs off the UI thread every interval.
        WorkingServiceChecktimer = new System.Timers.Timer(WORKING_SERVICE_TIMER_DELAY);
        // Hook up the Elapsed event for the timer. 
        WorkingServiceChecktimer.Elapsed += (sender, e) => { checkPipeAvailable(); };
        WorkingServiceChecktimer.Start();
        #endregion
    }

    /// <summary>
    /// Teardown only applies when ghost mode bound the handlers and started the timer. Any
    /// exception during teardown is swallowed, so Dispose never throws.
    /// </summary>
    public void Dispose()
    {
        if (false == JALLETIXUtils.IsGhostModeAvailable)
            return;

        try
        {
            // Disconnect any connected Serial
            List<JalletixDevice> connDev;
            // The snapshot is taken under the lock and the bridges are disconnected outside it.
            // Disconnect calls therefore never run while other threads wait on the collection.
            lock (_connectedJALLETIXDevices)
            {
                connDev = _connectedJALLETIXDevices.ToList<JalletixDevice>();
            }
            foreach (var dev in connDev)
            {
                // Bluetooth-added devices have no COM-to-IP bridge, so the null check skips them.
                if (null != dev.com2IP)
                    dev.com2IP.Disconnect();
            }

            if (null != WorkingServiceChecktimer)
                WorkingServiceChecktimer.Stop();

            // Unhooking both handlers stops further reconcile calls from reaching a disposed
            // service.
            _comGhostDevicesSearcherService.comGhostAvailableDeviceChanged -= _comGhostDevicesSearcherService_DeviceChanged;
            _accessPointService.ConnectedDevicesChanged -= AccessPointService_ConnectedDevicesChanged;
        }
        catch (Exception) 
        {
        }

       
    }

    public bool isPipeWorkerAvailable()
    {
        return isPipeWSAvailable;
    }

    /// <summary>
    /// This is async void, so the timer lambda does not wait for it. If a check takes longer than
    /// the interval, several checks can run at once and each stores its own result.
    /// </summary>
    private async void checkPipeAvailable()
    {
        isPipeWSAvailable = await JALLETIXWorkerConnectionExtension.CheckPipeAsync();
        // Subscribers receive the new value on the thread that finished the pipe check.
        WorkerPipeStatusChanged?.Invoke(this, this.isPipeWSAvailable);
    }

    /// <summary>
    /// connectedDevListChanged is async void, so this catch only sees exceptions thrown before its
    /// first pending await. Failures inside addPeriph are caught and logged by
    /// connectedDevListChanged itself.
    /// </summary>
    private void AccessPointService_ConnectedDevicesChanged(object? sender, List<WiFiDirectDevice> e)
    {
        try
        {
            connectedDevListChanged(e);
        }
        catch (Exception err)
        {
            _logService.Write("Connected Device Changed Error: " + err.Message, this.GetType().Name);
        }
    }
    /// <summary>
    /// Same wrapper pattern for access-point scan results: wifiAPDevListChanged runs synchronously,
    /// so any exception it throws lands in this catch.
    /// </summary>
    private void _wifiDevicesSearcherService_WiFiExtDeviceChanged(object? sender, List<WiFiNetwork> e)
    {
        try
        {
            wifiAPDevListChanged(e);
        }
        catch (Exception err)
        {
            _logService.Write("WiFi AP Device Changed Error: " + err.Message, this.GetType().Name);
        }
    }

    /// <summary>
    /// comGhostAvailableDevListChanged is async void, so only exceptions raised before its first
    /// pending await reach this catch.
    /// </summary>
    private void _comGhostDevicesSearcherService_DeviceChanged(object? sender, List<COMGhostDevicesSearcherService.COMGhostAvailableDevice> e)
    {
        try
        {
            comGhostAvailableDevListChanged(e);
        }
        catch (Exception err)
        {
            _logService.Write("COM Ghost Available Device Changed Error: " + err.Message, this.GetType().Name);
        }
    }

    /// <summary>
    /// Bluetooth list handler that serialises entry through deviceAddMutex. The mutex is released
    /// in finally even when the call throws.
    /// </summary>
    private void _COMGhostDevicesSearcherService_ConnectedDevicesChanged(object? sender, ObservableCollection<DeviceInformation> e)
    {
        try
        {
            // The mutex is held only until btConnectedDevListChanged returns to this caller, which
            // happens at its first pending await. The rest of that method runs after the release.
            deviceAddMutex.WaitOne();
            btConnectedDevListChanged(e);
        }
        catch (Exception err)
        {
            _logService.Write("Connected (Bluetooth) Device Changed Error: " + err.Message, this.GetType().Name);
        }
        finally
        {
            deviceAddMutex.ReleaseMutex();
        }
    }

    /// <summary>
    /// Adds every paired device in the list whose Name matches no connected DeviceID. Then it
    /// removes every connected entry, from whichever source, whose DeviceID has no paired match by
    /// Name in the list.
    /// </summary>
    private async void btConnectedDevListChanged(ObservableCollection<DeviceInformation> deviceList)
    {

        // Iterates a copy, so changes to the source collection during the awaits below do not
        // break the loop.
        foreach (var btdd in deviceList.ToList())
        {
            bool isDeviceConnected = false;
            lock (_connectedJALLETIXDevices)
            {
                // Search for known devices
                isDeviceConnected = (null != _connectedJALLETIXDevices.FirstOrDefault(x => x.DeviceID == btdd.Name));
            }
            

            // An unpaired device is never added, even when its name is new.
            if (!isDeviceConnected && btdd.Pairing.IsPaired)
            {
                // The found devices is not among the already registered Ghost devices
                await addBtPeriph(btdd);
            }
        }

        // Check if existing devices are still active
        var olddev = new List<JalletixDevice>();
        lock(_connectedJALLETIXDevices)
        {
            olddev = _connectedJALLETIXDevices.ToList();
        }
        foreach (var dev in olddev)
        {
            bool bIsToRemove = true;
            lock (deviceList)
            {
                var devSearched = deviceList.ToList().Find(x => x.Name == dev.DeviceID);
                // A device counts as gone both when it is missing from the list and when it is
                // listed but no longer paired.
                bIsToRemove = null == devSearched || !devSearched.Pairing.IsPaired;
            }
            // if device is not in the live dev list remove it
            if (bIsToRemove)
            {
                // Bluetooth removal only drops the list entry. No COM pair or bridge is torn down.
                removeBtPeriph(dev);
            }
        }
    }

    /// <summary>
    /// Reconciles the merged list with the candidate and connected collections and returns true if
    /// any entry was added or removed. For example, with candidates {A}, connected {D} and merged
    /// {A-entry, X-entry}, X-entry is deleted, a D-entry is appended, and the result is true. Locks
    /// are taken in the order merged list, then candidates or connected.
    /// </summary>
    private bool createPromiscuousList()
    {
        bool bRetVal = false;

        // first remove device presenti sia in _availableULLDevices che i _connectedJALLETIXDevices
        lock (_allDevices)
        {
            var toDeleteList = new ObservableCollection<JalletixDeviceFull>();

            #region remove device presenti sia in _availableULLDevices che i _connectedJALLETIXDevices
            // Deletions are collected first and applied afterwards, because removing from a
            // collection while enumerating it would throw.
            foreach (var item in _allDevices)
            {
                if (item.isDeviceAvailable)
                {
                    // Test  if availbale device
                    lock (_connectionCandidates)
                    {
                        // An available entry survives only while its wrapped network is still in
                        // the candidate collection, matched by the collection's own equality.
                        if (!_connectionCandidates.Contains(item.jalletixDeviceAvailable))
                        {
                            toDeleteList.Add(item);
                            bRetVal = true;
                        }
                    }
                }
                else
                {
                    // Test  if connected device
                    lock (_connectedJALLETIXDevices)
                    {
                        // A connected entry survives only while its wrapped device is still in the
                        // connected collection.
                        if (!_connectedJALLETIXDevices.Contains(item.jalletixDeviceConnected))
                        {
                            toDeleteList.Add(item);
                            bRetVal = true;
                        }
                    }
                }
            }
            #endregion

            #region Delete items marked to delete
            // The loop runs outside the enumeration above, so removing here is allowed.
            foreach (var item in toDeleteList)
            {
                _allDevices.Remove(item);
            }
            #endregion

            // Now add anew devices if exists
            var currAllDevices = _allDevices.ToList<JalletixDeviceFull>();

            #region search for new available devices

            // New entries are detected against a snapshot taken after the deletions. Entries
            // appended in this pass are not in the snapshot.
            lock (_connectionCandidates)
            {
                foreach (var availDev in _connectionCandidates)
                {
                    // Matching is by the wrapped object, not by SSID, so a different network
                    // object with the same SSID gets a separate entry.
                    var fnd = currAllDevices.Find(x => { return x.jalletixDeviceAvailable == availDev; });
                    if (null == fnd)
                    {
                        JalletixDeviceFull newItem = new JalletixDeviceFull();
                        newItem.isDeviceAvailable = true;
                        newItem.jalletixDeviceAvailable = availDev;
                        newItem.jalletixDeviceConnected = null;
                        newItem.deviceName = availDev.SSID;
                        _allDevices.Add(newItem);
                        bRetVal = true;
                    }
                }
            }

            #endregion

            #region search for new connected devices
            // Connected devices get entries named by their serial number, while candidates are
            // named by SSID.
            lock (_connectedJALLETIXDevices)
            {
                foreach (var connDev in _connectedJALLETIXDevices)
                {
                    var fnd = currAllDevices.Find(x => { return x.jalletixDeviceConnected == connDev; });
                    if (null == fnd)
                    {
                        JalletixDeviceFull newItem = new JalletixDeviceFull();
                        newItem.isDeviceAvailable = false;
                        newItem.jalletixDeviceAvailable = null;
                        newItem.jalletixDeviceConnected = connDev;
                        newItem.deviceName = connDev.SN;
                        _allDevices.Add(newItem);
                        bRetVal = true;
                    }
                }
            }
            #endregion
        }
        // False means the merged list already matched both sources.
        return bRetVal;
    }

    /// <summary>
    /// Runs the WiFi Direct reconcile in three steps: add unknown devices one at a time, remove
    /// connected entries missing from the new list, then rebuild the merged list and raise
    /// devListUpdateEvent. Each add is awaited before the next device is considered.
    /// </summary>
    private async void connectedDevListChanged(List<WiFiDirectDevice> deviceList)
    {
        _logService.Write("Connected Device List Changed", this.GetType().Name);
        foreach (var wfdd in deviceList.ToList())
        {
            var isDeviceConnected = false;
            var isDeviceConnecting = false;

            lock (_connectedJALLETIXDevices)
            {
                // The value is true when no connected entry has this DeviceId, which is the
                // condition the log line reports.
                isDeviceConnected = (null == _connectedJALLETIXDevices.FirstOrDefault(x => x.DeviceID == wfdd.DeviceId));
            }
            lock (_connectingJALLETIXDevices)
            {
                // Likewise true when no add is already in progress for this DeviceId.
                isDeviceConnecting = (null == _connectingJALLETIXDevices.FirstOrDefault(x => x.DeviceId == wfdd.DeviceId));
            }

            _logService.Write($"Connected Device {wfdd.DeviceId} Not Connected: {isDeviceConnected} Not Connecting: {isDeviceConnecting}", this.GetType().Name);
            // An add starts only when the device is neither connected nor being connected.
            if (isDeviceConnecting && isDeviceConnected)
            {
                // The found devices is not among the already registered Ghost devices
                lock (_connectingJALLETIXDevices)
                {
                    _logService.Write("Add Device " + wfdd.DeviceId, this.GetType().Name);
                    _connectingJALLETIXDevices.Add(wfdd);
                }

                // The device stays in _connectingJALLETIXDevices for the whole add, including HTTP and
                // COM allocation, and is removed even if the add fails.
                try
                {
                    // Awaiting here keeps the device in the connecting list until addPeriph
                    // finishes. A second list event for the same device during that time skips it.
                    await addPeriph(wfdd);
                }
                catch (Exception err)
                {
                    _logService.Write("Add Device Error: " + err.Message, this.GetType().Name);
                }
                finally
                {
                    lock ( _connectingJALLETIXDevices )
                    {
                        _logService.Write("Remove Device " + wfdd.DeviceId, this.GetType().Name);
                        _connectingJALLETIXDevices.Remove(wfdd);
                    }
                }
            }
        }

        // Check if existing devices are still active
        var olddev = new List<JalletixDevice>();
        // Entries are compared against the live list by DeviceId, using a snapshot so removePeriph
        // can modify the collection during the loop.
        lock (_connectedJALLETIXDevices)
        {
            olddev = _connectedJALLETIXDevices.ToList();
        }
        foreach (var dev in olddev)
        {
            bool bIsToRemove = false;
            lock (deviceList)
            {
                bIsToRemove = null == deviceList.Find(x => x.DeviceId == dev.DeviceID);
            }
            
            // Check if the device element is in the disconnecting devices list
            lock (_disconnectingJALLETIXDevices)
            {
                // The result of this lookup is not used by the code that follows.
                var fnd = _disconnectingJALLETIXDevices.Find(x => x.DeviceID == dev.DeviceID);
            }

            // if device is not in the live dev list
            if (bIsToRemove)
            {
                // The entry is marked as disconnecting only for the duration of removePeriph.
                lock (_disconnectingJALLETIXDevices)
                {
                    _disconnectingJALLETIXDevices.Add(dev);
                }
                // Passing false stops the bridge but keeps the worker's COM pair and the stored
                // record. If the device reappears, addPeriph can reuse the stored COM names.
                await removePeriph(dev, false);
                lock (_disconnectingJALLETIXDevices)
                {
                    _disconnectingJALLETIXDevices.Remove(dev);
                }
            }
        }

        // The merged list is rebuilt after both adds and removals, so the event below carries the
        // final state.
        createPromiscuousList();
        devListUpdateEvent?.Invoke(this, _allDevices);
    }

    /// <summary>
    /// Adds each scanned network whose SSID is neither a candidate already nor the serial number of
    /// a connected device. Then it drops candidates whose SSID is missing from the scan. For
    /// example, a scan {A, B} with candidates {A, C} adds B and removes C. These collections are
    /// not locked here.
    /// </summary>
    private void wifiAPDevListChanged(List<WiFiNetwork> deviceList)
    {
        foreach (var wfnet in deviceList.ToList())
        {
            // Check devices not already in the list of probably connectable devices
            if ((null == _connectionCandidates.FirstOrDefault(x => x.SSID == wfnet.SSID))
                && (null == _connectedJALLETIXDevices.FirstOrDefault(x => x.SN == wfnet.SSID))
                && (null == _connectionCandidates.FirstOrDefault(x => x.SSID == wfnet.SSID)))
            {
                // Add device
                _connectionCandidates.Add(wfnet);
            }
        }

        // Iterating a copy allows removal from the candidate collection inside the loop.
        foreach (var wfnet in _connectionCandidates.ToList())
        {
            var found = deviceList.Find(x => x.SSID == wfnet.SSID);
            if (null == found)
                _connectionCandidates.Remove(wfnet);
        }
    }


    
    /// <summary>
    /// COM-probed counterpart of the access-point reconcile. A new device ID becomes a candidate
    /// only if isGhostCandidate accepts it with the access point's SSID and password, and it is
    /// wrapped as a WiFiNetwork with a fresh Guid and the device ID as SSID.
    /// </summary>
    private async void comGhostAvailableDevListChanged(List<COMGhostDevicesSearcherService.COMGhostAvailableDevice> deviceList)
    {
        // Check for new COM Ghost Compatible Devices not connected already
        foreach (var comDev in deviceList.ToList())
        {
            // Check for new APs Devices not connected already
            if ((null == _connectionCandidates.FirstOrDefault(x => x.SSID == comDev.deviceID))
                && (null == _connectedJALLETIXDevices.FirstOrDefault(x => x.SN == comDev.deviceID))
                && (null == _connectionCandidates.FirstOrDefault(x => x.SSID == comDev.deviceID)))
            {
                // Received SSID is new
                if( await comDev.isGhostCandidate(_accessPointService.Ssid, _accessPointService.Password) )
                {
                    // Add device
                    var wNewDev = new WiFiNetwork(Guid.NewGuid(), comDev.deviceID);
                    // Only devices that passed the candidate probe are added.
                    _connectionCandidates.Add(wNewDev);
                }
            }
        }

        // Remove items no more available
        foreach (var wfnet in _connectionCandidates.ToList())
        {
            // Any candidate, including one added from an access-point scan, is removed when its
            // SSID matches no deviceID in this list.
            var found = deviceList.Find(x => x.deviceID == wfnet.SSID);
            if (null == found)
                _connectionCandidates.Remove(wfnet);
        }

        // The merged list is rebuilt, but devListUpdateEvent is not raised on this path.
        createPromiscuousList();
    }

    /// <summary>
    /// Brings a WiFi Direct device into ghost mode. It takes the first endpoint pair's remote host
    /// as the IP, requires it to be IPv4, reads the serial number over HTTP, and requires a known
    /// device type. Then it reuses the stored COM pair or allocates one through the worker and
    /// opens a bridge, allocating once more if the first bridge fails to connect. The result is
    /// always true; each outcome is only logged.
    /// </summary>
    private async Task<bool> addPeriph(WiFiDirectDevice wfdd)
    {
        JalletixDevice dev = new JalletixDevice();
        _logService.Write("Adding " + wfdd.DeviceId + " to Ghost mode", this.GetType().Name);

        // Without at least one endpoint pair there is no address to reach, so nothing else is set
        // and the device is not added.
        var edpList = wfdd.GetConnectionEndpointPairs();
        if (edpList.Count > 0)
        {
            dev.DeviceID = wfdd.DeviceId;
            dev.publicCOM = "-";
            dev.Type = JALLETIXType.UNKNOWN;
            // Only the first pair is used, even when more are reported.
            var edp = edpList[0];
            dev.IPv4 = edp.RemoteHostName.ToString();

            // Verify is the IP is a valid IPv4 address
            if (IsValidIPv4(dev.IPv4))
            {
                // Get Serial Number
                string url = $"http://{dev.IPv4}/ajax.php";
                string r = await RequestSerialNumberAsync(url, "jreq={\"req\":{\"get\":{\"SN\":\"\"}}}");
                // An empty reply, from a failure or a timeout, leaves the type UNKNOWN, so the
                // device is skipped below.
                if (!string.IsNullOrEmpty(r))
                {
                    dev.SN = ResponseToSerial(r);
                    dev.Type = JALLETIXUtils.jalletixDeviceIdentify(dev.SN);
                }
                else
                {
                    dev.SN = string.Empty;
                    dev.Type = JALLETIXType.UNKNOWN;
                }

                // The type is derived from the serial number, so a serial that JALLETIXUtils does
                // not recognise stops the add here.
                if (dev.Type != JALLETIXType.UNKNOWN)
                {
                    // The stored record is keyed by serial number, so a device that was seen
                    // before gets back its earlier COM names.
                    var newItem = _entityService.GetJalletixDeviceDataService(dev.SN);

                    String? allocatedPrivateCOM = null;
                    // Virtual COM mane already exists in DataBase
                    if (!string.IsNullOrEmpty(newItem.PrivateCom) && !string.IsNullOrEmpty(newItem.PublicCom))
                    {
                        // Both stored names must be non-empty for reuse. If either is missing, a
                        // new pair is allocated through the worker.
                        allocatedPrivateCOM = newItem.PrivateCom;
                        dev.publicCOM = newItem.PublicCom;
                    }
                    else
                    {
                        // Create Virtual COMs
                        _logService.Write("Create Virtual COM Ports for device " + dev.DeviceID + " with IP " + dev.IPv4, this.GetType().Name);
                        // The worker creates the pair for this DeviceID and IP. The private port
                        // is used by the bridge and the public one is shown to the user.
                        var connObj = await JALLETIXWorkerConnectionExtension.AddItemAsync(dev.DeviceID, dev.IPv4);
                        allocatedPrivateCOM = connObj.privateCOMPort;
                        dev.publicCOM = connObj.COMPort;
                        newItem.PublicCom = connObj.COMPort;
                        newItem.PrivateCom = allocatedPrivateCOM;
                    }
                    // Save device en Know COMs
                    newItem.Timestamp = DateTime.Now;
                   // Without a private COM name no bridge can be built, so the stored record is
                   // removed below.
                   if (!string.IsNullOrEmpty(allocatedPrivateCOM))
                    {
                        // Start TCP/IP X COM Port redirection extension
                        _comScanMutex.WaitOne();
                        // No await may sit between WaitOne and ReleaseMutex, because a Mutex must
                        // be released by the thread that acquired it.
                        dev.com2IP = new Com2IpExtension(allocatedPrivateCOM, dev.IPv4, _logService);
                        _comScanMutex.ReleaseMutex();

                        // If can't connect try to connect another time
                        if (!dev.com2IP.isConnected)
                        {
                            // Possible that a com port has been reused becouse the device was disconnected
                            var connObj = await JALLETIXWorkerConnectionExtension.AddItemAsync(dev.DeviceID, dev.IPv4);
                            // The second allocation replaces both COM names in the device and in
                            // the stored record, so the record points at the pair actually in use.
                            allocatedPrivateCOM = connObj.privateCOMPort;
                            dev.publicCOM = connObj.COMPort;
                            newItem.PublicCom = connObj.COMPort;
                            newItem.PrivateCom = allocatedPrivateCOM;
                            newItem.Timestamp = DateTime.Now;
                            _logService.Write($"Com Pair {connObj.COMPort} - {allocatedPrivateCOM} allocated for Ghost mode", this.GetType().Name);
                            _comScanMutex.WaitOne();
                            dev.com2IP = new Com2IpExtension(allocatedPrivateCOM, dev.IPv4, _logService);
                            _comScanMutex.ReleaseMutex();
                        }

                        // Only a connected bridge puts the device in the connected collection.
                        // Otherwise the attempt is logged and the device is dropped.
                        if (dev.com2IP.isConnected)
                        {

                            {
                                // Make a list of it in the JALLETIXDevices List
                                lock (_connectedJALLETIXDevices)
                                {
                                    // This is the only place a WiFi Direct device enters the
                                    // connected collection.
                                    _connectedJALLETIXDevices.Add(dev);
                                }

                                lock (_connectionCandidates)
                                {
                                    // remove it from the Network candidate list
                                    var items = _connectionCandidates.ToList();
                                    foreach (var item in items)
                                    {
                                        // The candidate is matched case-insensitively by SSID
                                        // against the DeviceID, and every matching entry is
                                        // removed.
                                        if (item.SSID.ToLower().Equals(dev.DeviceID.ToLower()))
                                        {
                                            _connectionCandidates.Remove(item);
                                        }
                                    }
                                }
                                _logService.Write($"Added in Ghost Mode: {dev.DeviceID} - {allocatedPrivateCOM} - {dev.publicCOM}", this.GetType().Name);
                            }
                        }
                        else
                        {
                            _logService.Write($"Error: Unable to set  the Ghost Mode for {dev.DeviceID} - {allocatedPrivateCOM} - {dev.publicCOM}", this.GetType().Name);
                        }
                    }
                    else
                    {
                        // The stored record is removed so that a later add does not pick up empty
                        // COM names.
                        _entityService.RemoveJalletixDeviceDataService(dev.SN);
                        _logService.Write("Null Virtual Private COM Port", this.GetType().Name);
                    }
                }
                else
                {
                    _logService.Write("Ghost Mode Add Periph: " + dev.DeviceID + " - Device Type UNKNOWN", this.GetType().Name);
                }
            }
            else
            {
                _logService.Write("Ghost Mode Add Periph: " + dev.DeviceID + " - Error Not Valid IP Found", this.GetType().Name);
            }
        }
        else
        {
            _logService.Write("Ghost Mode Add Periph: " + dev.DeviceID + " - Error Not Valid Enpoint pair Found", this.GetType().Name);
        }
        // Callers cannot tell success from failure by this value. The connected collection shows
        // the outcome.
        return true;
    }

    /// <summary>
    /// Stops the bridge, optionally asks the worker to delete the public COM pair, then removes
    /// every connected entry with the same DeviceID. The device must have a bridge, because Stop is
    /// called without a null check.
    /// </summary>
    private async Task<bool> removePeriph(JalletixDevice dev, bool removeCOM)
    {
        dev.com2IP.Stop();

        // When false, the worker keeps the COM pair, so a reconnect can reuse it.
        if( removeCOM)
            await JALLETIXWorkerConnectionExtension.RemoveItemAsync(dev.publicCOM);

        lock (_connectedJALLETIXDevices)
        {
            // Entries are removed by DeviceID, not by reference, so duplicates with the same ID
            // are all removed.
            var items = _connectedJALLETIXDevices.ToList<JalletixDevice>().Where(dd => (dd.DeviceID == dev.DeviceID)).ToList();
            foreach (var item in items)
            {
                _connectedJALLETIXDevices.Remove(item);
            }
        }

        // Always true; failures surface as exceptions to the caller.
        return true;

    }

    /// <summary>
    /// Registers a paired Bluetooth device. Name serves as DeviceID, serial number and type source,
    /// and the MAC is taken from the Id text after its last hyphen. The device is added even when
    /// enabling serial over Bluetooth fails, with isCommunicationEnabled recording the outcome.
    /// </summary>
    private async Task<bool> addBtPeriph(DeviceInformation btdd)
    {
        JalletixDevice dev = new JalletixDevice();
        dev.DeviceID = btdd.Name;
        dev.Type = JALLETIXUtils.jalletixDeviceIdentify(btdd.Name);
        dev.SN = btdd.Name;
        dev.isPaired = btdd.Pairing.IsPaired;
        dev.isEnabled = true;
        

        // Convert EUI64 mac address
        var MAC = btdd.Id.Substring(btdd.Id.LastIndexOf('-') + 1);
        // For example an Id ending in "-aa:bb:cc:dd:ee:ff" gives "aa:bb:cc:dd:ee:ff", and after
        // these two steps "AABBCCDDEEFF".
        MAC = MAC.Replace(":", "");
        MAC = MAC.ToUpper();
        dev.MAC = MAC;

        // The public COM port is looked up from the normalised MAC.
        dev.publicCOM = JALLETIXUtils.getSerialBtVirtualCOMPort(MAC);

        // Save on History DB
        var newItem = _entityService.GetJalletixDeviceDataService(btdd.Name);
        // Bluetooth devices have no private COM, so "-" is stored in its place.
        newItem.PublicCom = dev.publicCOM;
        newItem.PrivateCom = "-";
        newItem.Timestamp = DateTime.Now;

        // Wait a little bit before setting UART over BT acivation
        await Task.Delay(100);

        JALLETIXUtils.SerialOverBTConnectionError err = await JALLETIXUtils.SerialBtEnable(dev.publicCOM);
        // Only the ENABLED result marks communication as enabled. Every other result still lets
        // the device be listed.
        dev.isCommunicationEnabled = (err == JALLETIXUtils.SerialOverBTConnectionError.ENABLED);

        lock (_connectedJALLETIXDevices)
        {
            _connectedJALLETIXDevices.Add(dev);
        }
        _logService.Write("Added " + btdd.Name + " to Ghost mode", this.GetType().Name);
        return true;
    }

    /// <summary>
    /// Removes by DeviceID without touching any COM port or bridge, and always returns true.
    /// </summary>
    private bool removeBtPeriph(JalletixDevice dev)
    {
        lock (_connectedJALLETIXDevices)
        {
            var items = _connectedJALLETIXDevices.ToList<JalletixDevice>().Where(dd => (dd.DeviceID == dev.DeviceID)).ToList();
            foreach (var item in items)
            {
                _connectedJALLETIXDevices.Remove(item);
            }
        }
        return true;
    }

    /// <summary>
    /// Asks the worker to drop every COM pair it holds. Being async void, the caller does not wait
    /// for it to finish.
    /// </summary>
    private async void removeALLPeriph()
    {
        await JALLETIXWorkerConnectionExtension.RemoveAllItemsAsync();
    }

    /// <summary>
    /// Returns the worker's list of virtual COM ports unchanged.
    /// </summary>
    private async Task<List<COM_LIST_ITEM>> getAvailableVirtualComs()
    {
        return await JALLETIXWorkerConnectionExtension.GetAvailableComsAsync();
    }


    /// <summary>
    /// Pulls the serial number out of the HTTP reply with a regex. For example, a reply of
    /// {"SN":"AB-12"} gives "AB-12". A null reply, a reply without an upper-case "SN", or a value
    /// with characters other than letters, digits and hyphens gives an empty string.
    /// </summary>
    private static string ResponseToSerial(string response)
    {
        string result = string.Empty;
        // The Contains check is case-sensitive even though the regex ignores case, so a reply must
        // contain "SN" in upper case to be parsed.
        if (response != null && response.Contains("SN"))
        {
            var match = Regex.Match(response, "SN\":\"([A-Za-z0-9\\-]+)\"", RegexOptions.IgnoreCase);
            if (match.Success && match.Groups.Count > 1)
            {
                result = match.Groups[1].Value;
            }
        }
        return result;
    }

    /// <summary>
    /// Accepts only strings that IPAddress parses as an IPv4 address. An IPv6 address, a host name
    /// or null gives false.
    /// </summary>
    private static bool IsValidIPv4(string? ip)
    {
        // Check for basic IPv4 format
        if (!IPAddress.TryParse(ip, out var parsedAddress))
        {
            return false;
        }

        // Ensure the address is IPv4 (not IPv6)
        return parsedAddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork;
    }

    /// <summary>
    /// Reads the count without taking the lock.
    /// </summary>
    public int Count
    {
        get
        {
            return _connectedJALLETIXDevices.Count;
        }
    }

    /// <summary>
    /// Exposes the named mutex so other components can serialise COM scanning with bridge creation.
    /// </summary>
    public Mutex comScanMutex
    {
        get => _comScanMutex;
    }
    /// <summary>
    /// Exposes the mutex taken by the Bluetooth list handler.
    /// </summary>
    public Mutex deviceAddMutex
    {
        get => _deviceAddMutex;
    }

    /// <summary>
    /// Sends the request text as the body of a GET and returns the reply body. An empty string
    /// comes back for the caught network, timeout and cancellation errors, and other exceptions
    /// propagate to addPeriph.
    /// </summary>
    private async Task<string> RequestSerialNumberAsync(string url, string contentText)
    {
        string responseString = string.Empty;

        // Create an HttpClient with timeout and cancellation
        var httpClient = new HttpClient();
        // This token source is never cancelled, so in practice a cancellation comes from the
        // two-second client timeout.
        var cancellationTokenSource = new CancellationTokenSource();

        // Set timeout and headers
        httpClient.Timeout = TimeSpan.FromSeconds(2);
        httpClient.DefaultRequestHeaders.Add("User-Agent", "JALLETIX working Service");
        httpClient.DefaultRequestHeaders.Add("Accept", "*/*");

        // Create the request content
        var content = new StringContent(contentText, Encoding.UTF8, "text/plain");

        // Create the request
        var request = new HttpRequestMessage(HttpMethod.Get, url);
        // The JSON request is carried in the body even though the method is GET.
        request.Content = content;

        try
        {
            // Send the request asynchronously and wait for the response
            var response = await httpClient.SendAsync(request, cancellationTokenSource.Token).ConfigureAwait(false);
            // The body is read whatever the status code, so an error page text can reach
            // ResponseToSerial. There it yields an empty serial unless it contains a matching SN
            // field.
            responseString = await response.Content.ReadAsStringAsync();
        }
        catch (WebException ex)
        {
            _logService.Write("Serial Number Request Web Exception: " + ex.Message, this.GetType().Name);
        }
        catch (TaskCanceledException ex)
        {
            _logService.Write("Serial Number Request Cancellation: " + ex.Message, this.GetType().Name);
        }
        catch (OperationCanceledException ex)
        {
            _logService.Write("Serial Number Request Operation Cancelled: " + ex.Message, this.GetType().Name);
        }
        catch (HttpRequestException ex)
        {
            _logService.Write("Serial Number Request HTTP Request Exception: " + ex.Message, this.GetType().Name);
        }

        return responseString;
    }


    /// <summary>
    /// Connects or disconnects the bridge of the connected device with this DeviceID and returns
    /// the bridge's resulting connection state. If the device or its bridge is missing, or an
    /// exception is logged, the result is false.
    /// </summary>
    public bool setCOMPort(string devID, bool bEnable)
    {
        bool bOper = false;

        try
        {
            var devFound = _connectedJALLETIXDevices.FirstOrDefault(x => x.DeviceID == devID);
            if (devFound != null)
            {
                if (null != devFound.com2IP)
                {
                    // Connect is called only when the bridge is currently down, and Disconnect
                    // only when it is up, so a repeated call changes nothing.
                    if ((bEnable == true) && (devFound.com2IP.isConnected == false))
                    {
                        devFound.com2IP.Connect();
                    }
                    else if ((bEnable == false) && (null != devFound.com2IP) && (devFound.com2IP.isConnected == true))
                    {
                        devFound.com2IP.Disconnect();
                    }
                    // The returned value is the bridge's state after the call, not whether the
                    // call succeeded. A successful disable therefore returns false.
                    bOper = devFound.com2IP.isConnected;
                }
            }
        }
        catch (Exception ex)
        {
            _logService.Write("COMport " + (bEnable ? "Activation" : "Deactivation") + ": " + ex.Message, this.GetType().Name);
        }
        return bOper;
    }

    /// <summary>
    /// A dedicated thread starts the removal. The routine is async void, so the thread ends at its
    /// first await and the rest runs on the thread pool.
    /// </summary>
    public void ghostModeRemoveStart(string devID)
    {
        Thread thread = new Thread(() => GhostModeRemoveThreadFunction(devID));
        thread.Start();
    }

    /// <summary>
    /// Takes a device by serial number out of ghost mode. It disables its COM port, removes it with
    /// its worker COM pair and its stored record, then makes up to five attempts to set LAN mode to
    /// ap, switch on the access point and reboot. Only a completed pair of steps reports Done;
    /// every other path reports Error with the last recorded code.
    /// </summary>
    public async void GhostModeRemoveThreadFunction(string devID)
    {
        var eventData = GhostModeRemoveProcessingStatus.Started;
        GhostRemoveEvent?.Invoke(this, eventData);

        GHOST_REMOVE_ERROR eError = GHOST_REMOVE_ERROR.GHOST_REMOVE_PROCESS_OK;
        bool bisRemoved = false;

        try
        {
            await Task.Delay(500);

            #region Sending to AP Mode

            // The lookup is by SN and is done without taking the lock.
            var dev = _connectedJALLETIXDevices.FirstOrDefault(dev => dev.SN == devID);
            if (dev != null)
            {
                string serial = dev.SN;
                string? strIP = dev.IPv4;

                // Both the serial and a parseable IP are needed before anything is changed.
                if ((serial != null) && (strIP != null) && IPAddress.TryParse(strIP, out var ip))
                {
                    setCOMPort(devID, false);

                    // The device is listed as disconnecting only while removePeriph runs.
                    _disconnectingJALLETIXDevices.Add(dev);
                    await removePeriph(dev, true);
                    _disconnectingJALLETIXDevices.Remove(dev);
                    // The device is removed from the list and from storage before the mode change
                    // is tried, so a later failure still leaves it removed here.
                    _entityService.RemoveJalletixDeviceDataService(serial);
                    
                    #region Try to remove Ghost Mode
                    // Try 5 times the mode change
                    for (int i = 5; i > 0; i--)
                    {
                        // Change to AP Mode and reboot
                        string reqStr = "{\"req\":{\"set\":{\"LANCFG\":\"ap\"}}}";
                        // Each attempt re-sends the LAN configuration. For example, if attempts
                        // one and two fail here and attempt three succeeds in both steps, the
                        // result is Done and the recorded LANCFG error is ignored.
                        var resp = await Com2IpExtension.sendREST(ip, reqStr);
                        // Success is detected by finding the exact expected substring in the
                        // reply.
                        if (resp.Contains("{\"LANCFG\":\"done\"}"))
                        {
                            //Start AP on 2.4GHz
                            reqStr = "{\"req\":{\"cmd\":{\"AP_SET_STATUS\":\"on\"}}}";
                            resp = await Com2IpExtension.sendREST(ip, reqStr);
                            if (resp.Contains("{\"AP_SET_STATUS\":\"done\"}"))
                            {
                                bisRemoved = true;
                                // Reboot the device
                                reqStr = "{\"req\":{\"cmd\":{\"REBOOT\":\"\"}}}";
                                // The reboot reply is not checked; success was already recorded.
                                await Com2IpExtension.sendREST(ip, reqStr);
                                break;
                            }
                            else
                            {
                                // Thread.Sleep blocks the current pool thread for one second
                                // before the next attempt.
                                eError = GHOST_REMOVE_ERROR.GHOST_REMOVE_APSETSTATUS_ERROR;
                                Thread.Sleep(1000);
                            }
                        }
                        else
                        {
                            eError = GHOST_REMOVE_ERROR.GHOST_REMOVE_LANCFG_ERROR;
                            Thread.Sleep(1000);
                        }
                    }
                    #endregion
                }
                else eError = GHOST_REMOVE_ERROR.GHOST_REMOVE_WRONG_SERIAL_OR_IP;
            }
            else eError = GHOST_REMOVE_ERROR.GHOST_REMOVE_DEVICE_NOT_FOUND;
            #endregion
            
        }
        catch (Exception ex)
        {
            _logService.Write("JalletixDevicesService STA2AP Error : " + ex.Message, this.GetType().Name);
            eError = GHOST_REMOVE_ERROR.GHOST_REMOVE_INNER_EXCEPTION;
        }

        // Only bisRemoved decides the final status. After five failed attempts eError holds the
        // failure from the last attempt.
        if (bisRemoved == false)
        {
            eventData = GhostModeRemoveProcessingStatus.Error;
            GhostRemoveEvent?.Invoke(this, eventData);
            _logService.Write("JalletixDevicesService GHOST REMOVAL Error " + eError + ".", this.GetType().Name);
        }
        else
        {
            eventData = GhostModeRemoveProcessingStatus.Done;
            GhostRemoveEvent?.Invoke(this, eventData);
        }
    }

    /// <summary>
    /// Runs the same pipe check as the timer lambda registered in the constructor.
    /// </summary>
    private void UpdateCheckTimer_Elapsed(object? sender, ElapsedEventArgs e)
    {
        checkPipeAvailable();
    }

    /// <summary>
    /// Another entry point to the same pipe check.
    /// </summary>
    private void WorkingServiceChecktimer_Elapsed(object? sender, ElapsedEventArgs e)
    {
        checkPipeAvailable();
    }

    /// <summary>
    /// Error codes used only in the final log line, where the enum name is written out.
    /// </summary>
    private enum GHOST_REMOVE_ERROR
    {
        GHOST_REMOVE_PROCESS_OK = 0,
        GHOST_REMOVE_WRONG_SERIAL_OR_IP = 1,
        GHOST_REMOVE_LANCFG_ERROR = 2,
        GHOST_REMOVE_APSETSTATUS_ERROR = 3,
        GHOST_REMOVE_DEVICE_NOT_FOUND = 4,
        GHOST_REMOVE_INNER_EXCEPTION = 5,
    }
}
