/*
 * Finds devices on USB serial ports whose Wi-Fi settings don't match the local access point, and
 * converts them to Bluetooth or Wi-Fi station mode over the serial link. A background thread
 * started from the constructor polls WMI every five seconds for COM port entries. It probes each
 * newly seen port with the accepted driver caption once, through a JSON get request in checkDev.
 * It keeps two lists: every probed device keyed by port, and the candidates whose reported network
 * settings differ from the access point's. Candidates leave the list when their port disappears or
 * a paired Bluetooth device carries their serial number, and each change is announced with a
 * copied list. Ap2BtThreadFunction and Ap2StaThreadFunction take one candidate by serial number,
 * rewrite its LAN configuration over the port, report progress through comGhostSetAp2GhostEvent,
 * and remove it from the candidate list on success.
 */
using System.Management;
using System.Text.RegularExpressions;
using InTheHand.Net.Sockets;
using Microsoft.UI.Xaml;
using System.Collections.Generic;
using Microsoft.UI.Dispatching;
using System.Collections.ObjectModel;
using System.Net.NetworkInformation;
using System.IO.Ports;
using LiveChartsCore.Kernel;
using Windows.Devices.Enumeration;
using Windows.Devices.Bluetooth;
using Microsoft.UI.Xaml.Shapes;
using Microsoft.Windows.AppLifecycle;
using EagleManager.Extensions;
using EagleManager.Contracts.Services;
using Newtonsoft.Json;
using Windows.Devices.Radios;
using CommunityToolkit.Mvvm.Messaging;
using Windows.Devices.Bluetooth.Rfcomm;


namespace EagleManager.Services;

public class COMGhostDevicesSearcherService : ICOMGhostDevicesSearcherService
{
    /// <summary>
    /// Holds what one device reported over its COM port, and decides from it whether the device is
    /// a conversion candidate. It starts with placeholder values, which stay in place if the probe
    /// fails or Parse finds a field missing; the searcher relies on the "UNKNOWN" serial and
    /// UNKNOWN type to recognise such devices.
    /// </summary>
    public class  COMGhostAvailableDevice
    {
        private string _deviceID ;
        private string _fwRev   ;
        private EagleManager.Extensions.JALLETIXType      _type;
        private WiFiMode _wifiMode;
        private string _portName;
        private bool _isGhostCandidate;
        /// <summary>
        /// Station SSID and password as the device reported them; isGhostCandidate compares them
        /// with the access point's credentials.
        /// </summary>
        private string _sta_ssid;
        private string _sta_pwd;

        public string PortName
        {
            get => _portName;
        }
        public string deviceID
        {
            get => _deviceID;
        }

        public string Fw
        {
            get => _fwRev;
        }
        public EagleManager.Extensions.JALLETIXType     Type
        {
            get => _type;
        }


        public COMGhostAvailableDevice(string portname)
        {
            // "UNKNOWN" is the marker the searcher and fireFWAlert test with Contains, so an
            // unprobed or unparsed device is never added as a candidate.
            _deviceID = "UNKNOWN";
            _fwRev = "" ;
            _type = EagleManager.Extensions.JALLETIXType.UNKNOWN;
            _wifiMode = WiFiMode.INVALID;
            _portName = portname;
            _isGhostCandidate = false;
            _sta_ssid = "";
            _sta_pwd = "";
        }

        /// <summary>
        /// Returns true unless the device is already in STA mode with exactly the access point's
        /// SSID and password (ordinal, case-sensitive Equals). For example, mode AP gives true;
        /// mode STA with SSID "Net1" while the access point uses "Net2" gives true; mode STA with
        /// both values equal gives false. The result is also cached in _isGhostCandidate.
        /// </summary>
        public async Task<bool> isGhostCandidate(string validSSID, string validPassword)
        {
            // The condition reduces to: not STA, or STA with a differing SSID or password.
            if (_wifiMode != WiFiMode.STA || (_wifiMode == WiFiMode.STA && (!_sta_ssid .Equals(validSSID ) || !_sta_pwd.Equals(validPassword))))
                _isGhostCandidate = true;
            else
                _isGhostCandidate = false;

            return _isGhostCandidate;
        }

        /// <summary>
        /// Strips the response envelope down to the inner object and copies SN, SWVERS.SWAPP,
        /// LANCFG and WIFISTA.SSID/PWD into the fields. A field that is present is stored even when
        /// another one is missing, but any missing field makes the method return false, and then
        /// checkDev skips the candidate check.
        /// </summary>
        public bool Parse(string readline)
        {
            bool bRet = true;
            // Removing the prefix and then cutting at the last "}}" drops the two envelope braces.
            // Example: {"res":{"get":{"SN":"A1","LANCFG":"ap"}}} becomes
            // {"SN":"A1","LANCFG":"ap"}}} and then {"SN":"A1","LANCFG":"ap"}.
            readline = readline.Replace("{\"res\":{\"get\":", "");
            readline = readline.Substring(0, readline.LastIndexOf("}}"));
            dynamic json = JsonConvert.DeserializeObject(readline);
            if(null != json)
            {
                if(null != json.SN)   
                {
                    _deviceID = json.SN;
                    // The device type is derived from the serial number alone, so SN must be
                    // stored before the type is computed.
                    _type = EagleManager.Extensions.JALLETIXUtils.jalletixDeviceIdentify(_deviceID); 
                }
                else
                    bRet = false;

                if(null != json.SWVERS && null != json.SWVERS.SWAPP)
                    _fwRev = json.SWVERS.SWAPP;
                else
                    bRet = false;

                if( null != json.LANCFG)
                {
                    string lancfg = json.LANCFG;
                    // Matching is case-insensitive through ToLower, so "STA" and "sta" both select
                    // STA; any other text gives INVALID, which isGhostCandidate treats as a
                    // candidate.
                    if(lancfg.ToLower().Equals("sta"))
                        _wifiMode = WiFiMode.STA;
                    else if(lancfg.ToLower().Equals("ap"))
                        _wifiMode = WiFiMode.AP; 
                    else if(lancfg.ToLower().Equals("bt"))
                        _wifiMode = WiFiMode.BT; 
                    else 
                        _wifiMode = WiFiMode.INVALID; 
                }
                else
                    bRet = false;

                if(null != json.WIFISTA && null != json.WIFISTA.SSID)
                    _sta_ssid =  json.WIFISTA.SSID;
                else
                    bRet = false;

                if(null != json.WIFISTA && null != json.WIFISTA.PWD)
                    _sta_pwd = json.WIFISTA.PWD;
                else
                    bRet = false;
            }
            else
                bRet = false;
            
            return bRet ;
        } 
    }

    /// <summary>
    /// Candidates currently offered for conversion. The scan thread and removeDev both change the
    /// underlying list.
    /// </summary>
    public List<COMGhostAvailableDevice> AvailableDevices
    {
        get => _comGhostAvailableDevices;
    }

    /// <summary>
    /// Every device found on an accepted COM port in the last scan, whether or not it is a
    /// candidate. Entries are reused on later scans so that a port is probed only once while it
    /// stays present.
    /// </summary>
    public ObservableCollection<COMGhostAvailableDevice> physicalCOMFullDeviceList
    {
        get => _comphyFullList;
    }
    /// <summary>
    /// Raised with a copy of the candidate list, from the scan loop when bUpdated is set and from
    /// removeDev after a successful conversion.
    /// </summary>
    public event EventHandler<List<COMGhostAvailableDevice>> comGhostAvailableDeviceChanged;
    public event EventHandler<ObservableCollection<DeviceInformation>> BTconnectedDevicesChanged;
    public event EventHandler<BluetoothDeviceInfo> comGhostBTVirtualStatusChangedEvent;
    /// <summary>
    /// Carries the progress states of both conversion functions: Started, Connected, then Error,
    /// Done or wait4WiFiConnection and its follow-ups.
    /// </summary>
    public event EventHandler<AP2GhostProcessingStatus> comGhostSetAp2GhostEvent;
    /// <summary>
    /// Raised by fireFWAlert for a recognised device that fails the candidate checks, at most once
    /// per port while that port stays in _comFiredFWAlertDevices.
    /// </summary>
    public event EventHandler<GhostModeFwAlertEventArgs> comGhostDevFirmwareCheckEvent;


    private bool bRunning;

    readonly private List<COMGhostAvailableDevice> _comGhostAvailableDevices = new List<COMGhostAvailableDevice>();
    /// <summary>
    /// Ports that have already raised a firmware alert. Entries are added but not removed in this
    /// class, so a port alerts once for the life of the service.
    /// </summary>
    readonly private List<COMGhostAvailableDevice> _comFiredFWAlertDevices = new List<COMGhostAvailableDevice>();
    readonly private ObservableCollection<COMGhostAvailableDevice> _comphyFullList = new ObservableCollection<COMGhostAvailableDevice>();
    /// <summary>
    /// Snapshot of connected devices, replaced wholesale by ghostFullListChangedEvent and polled by
    /// Ap2StaThreadFunction to detect the device coming back over Wi-Fi.
    /// </summary>
    private ObservableCollection<JalletixDeviceFull> jalletixDevFullList = new ObservableCollection<JalletixDeviceFull>();

    /// <summary>
    /// Delay between scan passes, in seconds; the loop multiplies it by 1000 for Task.Delay.
    /// </summary>
    private int COM_GHOST_SCAN_PERIOD_SECONDS = 5;
    private int BT_GHOST_SCAN_PERIOD_SECONDS = 10;
    private int BT_GHOST_COM_CHECK_PERIOD_SECONDS = 3;
    /// <summary>
    /// Upper bound on how long Ap2StaThreadFunction polls for the rebooted device before reporting
    /// ErrorWiFiConnection.
    /// </summary>
    private int GHOST_CONNECTION_TIMEOUT_SECONDS = 60;
    private object comGhostlockLock = new object();

    private readonly ILogService _logService;
    private readonly IAccessPointService _apService;
    private Thread? _searcherThread = null;
    private BluetoothAdapter btAdapter;
    private DeviceInformation btFoundDeviceInfo;
    private string btDevName;
    private int nBTConnectedDevices;

    /// <summary>
    /// Guards the remove-and-copy step in removeDev. It is static, so it is shared across
    /// instances.
    /// </summary>
    private static Mutex conGhostlistAccessMutex = new Mutex(); 


    /// <summary>
    /// The scan thread is created only when ghost mode is available. Otherwise _searcherThread
    /// stays null, and Start and Stop do nothing through the null-conditional calls.
    /// </summary>
    public COMGhostDevicesSearcherService(ILogService logService, IAccessPointService apService)
    {
        _logService = logService;
        _apService = apService;
        if(!JALLETIXUtils.IsGhostModeAvailable) 
            return;

        _searcherThread = new Thread(comGhostSearcher);

        // The constructor already starts the thread, and Thread.Start throws ThreadStateException
        // on a thread that has already started, so a later Start on the same instance fails.
        Start();
    }

    public void comGhostNewDevicesSearch()
    {
       
    }

    public void Start()
    {
        _searcherThread?.Start();
    }

    public void Stop()
    {
        // Clearing the flag ends the while loop in comGhostSearcher at its next check; Join then
        // waits on the thread object.
        bRunning = false;
        _searcherThread?.Join();
    }

    public void Reset()
    {
    }


    /// <summary>
    /// Opens the port at 115200 baud, 8N1, sends one JSON get request for model, serial, firmware,
    /// LAN mode and station credentials, and reads one newline-terminated reply. A timeout or any
    /// other exception is swallowed, so the caller always gets a device object, holding placeholder
    /// values if nothing usable came back. The port is closed in finally in every case.
    /// </summary>
    private async Task<COMGhostAvailableDevice> checkDev(string port)
    {
        SerialPort _serialPort = new SerialPort(port, 115200, Parity.None, 8, StopBits.One);
        COMGhostAvailableDevice dev = new COMGhostAvailableDevice(port);

        try 
        {
        if(!_serialPort.IsOpen ) 
        {
            _serialPort.Open();
        }
        _serialPort.Write("{\"req\":{\"get\":{\"MODNAME\":\"\",\"SN\":\"\",\"SWVERS\":\"\",\"LANCFG\":\"\",\"WIFISTA\":{\"SSID\":\"\",\"PWD\":\"\"}}}}}\n"); 
    
        // With one second as the limit, a silent port raises TimeoutException, and the device
        // keeps its "UNKNOWN" serial.
        _serialPort.ReadTimeout = 1000;
        var readline = _serialPort.ReadLine();
        if(dev.Parse(readline))
            await dev.isGhostCandidate (_apService.Ssid, _apService.Password);
        }
        catch(TimeoutException te)
        {
            
        }
        catch (Exception e)
        {            
        }
        finally
        {
            if (_serialPort.IsOpen)
            {
                _serialPort.Close();
            }
        }

        return dev;
    }

    /// <summary>
    /// Scan loop, run until bRunning is cleared. Each pass lists COM port entries through WMI,
    /// probes ports not seen before, rebuilds the full port list, prunes the candidate list, and
    /// raises comGhostAvailableDeviceChanged when anything changed. It then waits
    /// COM_GHOST_SCAN_PERIOD_SECONDS.
    /// </summary>
    async private void comGhostSearcher()
    {

        bool bUpdated = false;
        PLLBTUtils btUtils = new PLLBTUtils();
        DateTime lastPhysicalseriesUpdate = DateTime.MinValue;
        DateTime lastBTseriesUpdate =  DateTime.MinValue;

        bRunning = true;

        List<COMGhostAvailableDevice> physicalSeriesList = new List<COMGhostAvailableDevice>();
        ObservableCollection<BTSerialPortStatus> BTminEAP1601list = new ObservableCollection<BTSerialPortStatus>();
        ObservableCollection<BTSerialPortStatus> BTminEAP1601Virtuallist = new ObservableCollection<BTSerialPortStatus>();
        ObservableCollection<BluetoothDeviceInfo> BTinquirydeviceslist = new ObservableCollection<BluetoothDeviceInfo>();
        ObservableCollection<BluetoothDeviceInfo> prevBTinquirydeviceslist = null;
        ObservableCollection<DeviceInformation> prevBTpairedDevicesList = null;
        BluetoothClient btClient = new BluetoothClient();

        // Candidate count at the last raised event; the pruning step compares against it to force
        // an event when the count drifted.
        int NumOfPairedDev = 0;

        // Turns on every Bluetooth radio that is off before scanning, because later steps query
        // paired Bluetooth devices.
        foreach(Radio curRadio in await Radio.GetRadiosAsync())
        {
            if(curRadio.Kind == RadioKind.Bluetooth)
            {
                if(curRadio.State == RadioState.Off )
                {
                    await curRadio.SetStateAsync(RadioState.On );
                }
            }
        }

        btUtils.PLLBTUtilsSearcherStart();
        while(bRunning)
        {
            BTminEAP1601list.Clear();

            IEnumerable<string>? ComList = null;
            try
            {
                // The query selects Plug and Play entities whose caption contains "(COM". If it
                // throws, ComList stays null, physicalSeriesList stays empty for the pass, and the
                // sync steps below then drop every device from both lists.
                ComList =  from p in new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity WHERE Caption like '%(COM%'").Get().Cast<ManagementBaseObject>().ToList() 
                        select  p["Caption"].ToString();
            }
            catch(Exception e)
            {}

            bUpdated = false;
            physicalSeriesList.Clear();

            if(null != ComList)
            foreach(string result in ComList)
            {
                if(result.Contains("Silicon Labs"))
                {
                    //NOTE: we accept only devices with Silabs USB to UART CP210x driver.
                    var matches = Regex.Match(result, "COM[1-9][0-9]*", RegexOptions.IgnoreCase);
                    if(matches.Success)
                    {
                        string foundport = matches.Value;
                        bool skip = false;
                        // A port already in the candidate list or in the full list is reused
                        // without probing again; only a port absent from both is opened by
                        // checkDev.
                        COMGhostAvailableDevice myGhost = _comGhostAvailableDevices.FirstOrDefault(x => x.PortName == foundport);
                        COMGhostAvailableDevice devInFullList = _comphyFullList.FirstOrDefault(x => x.PortName == foundport);

                        try
                        {
                            if( null == myGhost) 
                            {
                                if(null == devInFullList)
                                {
                                    myGhost = await checkDev(foundport);
                                    physicalSeriesList.Add(myGhost); 
                                }
                                else
                                {
                                    physicalSeriesList.Add(devInFullList);
                                    // skip stops a reused device from being classified again, so
                                    // candidate insertion and firmware alerts happen only on the
                                    // first pass that sees a port.
                                    skip = true;
                                }
                            }
                            else
                            {
                                physicalSeriesList.Add(myGhost);
                                skip = true;
                            }
                        }
                        catch(Exception e) {  skip = true;}

                        if(false == skip)
                        {   
                            // A device joins the candidate list only if it is a candidate, passes
                            // CheckGHOST, and has a real serial and type. A candidate that fails
                            // any of these goes to the firmware alert branch instead.
                            bool bIsJALLETIXType = JALLETIXUtils.CheckGHOST(myGhost.deviceID, myGhost.Type, myGhost.Fw);
                            if(await myGhost.isGhostCandidate (_apService.Ssid, _apService.Password))
                            {
                                if(bIsJALLETIXType && !myGhost.deviceID.Contains("UNKNOWN") && myGhost.Type != JALLETIXType.UNKNOWN)
                                    {
                                    _comGhostAvailableDevices.Add(myGhost);
                                    bUpdated = true;
                                    }
                                else 
                                {
                                    // The port-keyed alert list makes sure the alert is raised
                                    // once per port. fireFWAlert still filters out devices with an
                                    // unknown serial or type.
                                    if(null == _comFiredFWAlertDevices.FirstOrDefault(x => x.PortName == foundport))
                                        {
                                        _comFiredFWAlertDevices.Add(myGhost);
                                        fireFWAlert(myGhost);
                                        }

                                    bUpdated = true;
                                }
                            }
                        }
                    }
                }        
                else if(result.Contains("Serial over Bluetooth"))
                {
                    var matches = Regex.Match(result, "COM[1-9][0-9]*", RegexOptions.IgnoreCase);
                    if(matches.Success)
                    {
                        // Ports whose caption contains "Serial over Bluetooth" are collected
                        // separately and are not probed.
                        BTSerialPortStatus cportStatus = new BTSerialPortStatus(matches.Value);
                        BTminEAP1601list.Add(cportStatus);
                    }                         
                }

            }

            // Sync  full list with rapresent series
            List<COMGhostAvailableDevice> physicalSeriesListClone = new List<COMGhostAvailableDevice>(_comphyFullList);

            // Iterating a copy lets entries be removed from _comphyFullList inside the loop
            // without invalidating the enumerator.
            foreach(var dev in physicalSeriesListClone.ToList())
            {
                if(null == physicalSeriesList.FirstOrDefault(x => x.PortName == dev.PortName))
                    _comphyFullList.Remove(dev);
            }

            // Ports present this pass but missing from the full list are appended, so the full
            // list ends up holding exactly this pass's ports.
            foreach(var dev in physicalSeriesList.ToList())
            {
                if(null == _comphyFullList.FirstOrDefault(x => x.PortName == dev.PortName))
                    _comphyFullList.Add(dev);
            }

            // Pruning works on a copy for the same reason: removals from _comGhostAvailableDevices
            // happen inside the loop.
            var prevGhostsList = new List<COMGhostAvailableDevice>(_comGhostAvailableDevices);
            if(prevGhostsList.Count > 0) 
            {
                var listOfConnectedPairedDevices = btUtils.GetScanResult();
                foreach(var dev in prevGhostsList)
                {
                    if(null == physicalSeriesList.FirstOrDefault(x => x.PortName == dev.PortName))
                    {
                        _comGhostAvailableDevices.Remove(dev);
                        bUpdated = true;
                    }
                    else if(null != listOfConnectedPairedDevices)
                    {
                        foreach (var bondedBTDev in new ObservableCollection<DeviceInformation>(listOfConnectedPairedDevices)) // !!! IMPORTANT !!! clone to avoid parallel collections modifying
                        {
                            // Matching is by paired Bluetooth device names that contain the serial
                            // number, so a device that already finished Bluetooth pairing stops
                            // being offered as a candidate.
                            if(  (null != bondedBTDev) && (bondedBTDev.Name.Contains(dev.deviceID) && bondedBTDev.Pairing.IsPaired) )
                            {
                                _comGhostAvailableDevices.Remove(dev);
                                bUpdated = true;
                            }

                        }
                    }

                }
                // Forces an event when the count differs from the last one announced, even if no
                // removal happened in this pass.
                if(NumOfPairedDev != _comGhostAvailableDevices.Count)
                    bUpdated = true;
            }

            if(bUpdated)
            {
                // Handlers receive a copy, so later changes made by the scan thread don't alter
                // the list they hold.
                List<COMGhostAvailableDevice> eventArg = new List<COMGhostAvailableDevice>(_comGhostAvailableDevices);
                comGhostAvailableDeviceChanged?.Invoke(this, eventArg);
                bUpdated = false;
                NumOfPairedDev = _comGhostAvailableDevices.Count;
            }

            await Task.Delay(COM_GHOST_SCAN_PERIOD_SECONDS*1000);
        }
    }



    private class ConnectedCOMPort
    {
        private string portName;
        private bool isCandidate;
    }  


    /// <summary>
    /// Builds the firmware alert from the device's serial, type and current firmware, and from the
    /// firmware JALLETIXUtils.getRequiredFW returns for that type. Devices with an unknown serial
    /// or type raise nothing.
    /// </summary>
    void fireFWAlert(COMGhostAvailableDevice dev)
    {    
        if(!dev.deviceID.Contains("UNKNOWN") && dev.Type != EagleManager.Extensions.JALLETIXType.UNKNOWN)
        {
            GhostModeFwAlertEventArgs eventArg = new GhostModeFwAlertEventArgs();
            eventArg.DeviceName = dev.deviceID; 
            eventArg.Type = dev.Type;
            eventArg.CurrentFw = dev.Fw;
            eventArg.RequiredFw = JALLETIXUtils.getRequiredFW(dev.Type);

            comGhostDevFirmwareCheckEvent?.Invoke(this, eventArg);     
        }
    }

    /// <summary>
    /// Runs the Bluetooth conversion on a new thread, so the caller returns at once and follows
    /// progress through comGhostSetAp2GhostEvent.
    /// </summary>
    public void SetAp2GhostStart(string devID)
    {
        Thread t = new Thread(() => Ap2BtThreadFunction(devID));
        t.Start();
    }

    /// <summary>
    /// Reads the serial number over the port, sets LANCFG to bt, and sends NEWLANCFG. It then
    /// searches Bluetooth for a device named after that serial and pairs with it. Success is only
    /// reported after pairing, and only then is the device removed from the candidate list; any
    /// earlier failure leaves bPaired false and ends in Error.
    /// </summary>
    public async void Ap2BtThreadFunction(string devID)
    {
        bool bError = false;
        btDevName = "";
        bool bPaired = false;
        AP2GhostProcessingStatus eventArg = AP2GhostProcessingStatus.Started;
        comGhostSetAp2GhostEvent?.Invoke(this, eventArg);

        SerialPort _serialPort = null;
        comGhostConnectionErrorCodes errorN = comGhostConnectionErrorCodes.COM_GHOST_CONNECTION_OK;
        // Lookup is by serial number, so devID must equal the SN the device reported in Parse.
        COMGhostAvailableDevice avDev = _comGhostAvailableDevices.FirstOrDefault(x => x.deviceID == devID);

        try 
        {
            if(null == avDev)
            {
                errorN = comGhostConnectionErrorCodes.COM_GHOST_DEVICE_NOT_FOUND_ERROR;
                goto set_error;
            }

            _serialPort = new SerialPort(avDev.PortName, 115200, Parity.None, 8, StopBits.One);

            if(!_serialPort.IsOpen ) 
            {
                _serialPort.Open();
            }
            eventArg = AP2GhostProcessingStatus.Connected;
            comGhostSetAp2GhostEvent?.Invoke(this, eventArg);

            if(_serialPort.IsOpen)
            {
                string ssid = _apService.Ssid;
                string password = _apService.Password;

                string req = "{\"req\":{\"get\":{\"SN\":\"\"}}}";
                _serialPort.Write(req); 
                _serialPort.ReadTimeout = 1000;
                var readline = _serialPort.ReadLine();

                // Matches each double-quoted token, allowing escaped quotes. For the reply
                // {"res":{"get":{"SN":"ABC"}}} the tokens are "res", "get", "SN", "ABC", so index
                // 2 must be "SN", and index 3 gives the name ABC once its quotes are removed.
                string pattern = "(\")(?:\\\\\\1|.)*?\\1";
                MatchCollection matches = Regex.Matches(readline, pattern);

                
                if(matches.Count > 3 && matches[2].Value.Contains("\"SN\""))
                {
                    btDevName = matches[3].Value.Replace("\"", "");
                }
                else 
                {
                    bError = true;
                }
                
                if(!bError)
                {
                    req = "{\"req\":{\"set\":{\"LANCFG\": \"bt\"}}}";
                    _serialPort.Write(req); 
                    _serialPort.ReadTimeout = 1000;
                    readline = _serialPort.ReadLine();
                    if(readline.Contains("\"LANCFG\":\"done\""))
                    {
                        // The device must acknowledge the new LANCFG value before NEWLANCFG is
                        // sent; a reply without the done marker goes to COM_GHOST_LANCFG_ERROR.
                        await Task.Delay(200);
                        req = "{\"req\":{\"cmd\":{\"NEWLANCFG\":\"\"}}}";
                        readline = "";
                        // Up to three attempts, each after 500 ms, ending at the first reply that
                        // contains the NEWLANCFG done marker. The loop's outcome is not examined
                        // afterwards, so control continues to pairing either way.
                        for(int tempCnt = 3; !readline.Contains("\"NEWLANCFG\":\"done\"") && tempCnt > 0; tempCnt--)
                        {
                            await Task.Delay(500);
                            _serialPort.Write(req); 
                            readline = _serialPort.ReadLine();
                        }
                    }
                    else 
                    {
                        bError = true;
                    }
                }

                if(!bError)
                    goto done;
                else
                {
                    errorN = comGhostConnectionErrorCodes.COM_GHOST_LANCFG_ERROR;
                    goto set_error;
                }
            }
            else 
            {
                bError = true;
                errorN = comGhostConnectionErrorCodes.COM_GHOST_SERIAL_PORT_OPEN_ERROR;
            }

            // Both the success path and the port-open failure fall through to set_error, where
            // bError decides whether the Bluetooth phase runs.
            done:

            goto set_error;
        }
        catch (Exception ex)
        {
            _logService.Write("WiFi AP2STA Error: " + ex.Message, GetType().Name);
            bError = true;
            goto set_error;
        }
        finally
        {
            if (_serialPort != null &&  _serialPort.IsOpen)
            {
                _serialPort.Close();
            }
        }

    // Reached after the serial phase in every case: success, a set error code, or a caught
    // exception, which the catch block routes here after finally closes the port.
    set_error:

        if(!bError)
        {
            // Started is raised again here to mark the beginning of the Bluetooth phase.
            eventArg = AP2GhostProcessingStatus.Started;
            comGhostSetAp2GhostEvent?.Invoke(this, eventArg);
            
            await Task.Delay(500);
            PLLBTUtils btUtils = new PLLBTUtils();
            // The Bluetooth device is located by the serial number read earlier, which the device
            // is expected to advertise as its name.
            btFoundDeviceInfo = await btUtils.PLLBTUtilsSearcher(btDevName);
            
            await Task.Delay(500);

            if(null != btFoundDeviceInfo)
            {
                if(btFoundDeviceInfo.Pairing.CanPair)
                {
                    var result = await btUtils.Pair(btFoundDeviceInfo);

                    // AlreadyPaired counts as success, so running this twice on the same device
                    // still ends in Done.
                    if(result.Status == DevicePairingResultStatus.Paired || result.Status == DevicePairingResultStatus.AlreadyPaired )
                        bPaired = true;  
                }
                else
                {
                    _logService.Write("BT AP2GHOST Error: device " + btDevName + " CanPair = FALSE ", GetType().Name);
                }

            }
            else 
            {
                _logService.Write("BT AP2GHOST Error: device " + btDevName + " not found in BT enumeration.", GetType().Name);
            }

        }

        // bPaired is set only by a successful pairing, so this also catches every path that
        // skipped the Bluetooth phase, and all of them log COM_GHOST_BT_PAIRING_ERROR.
        if(!bPaired)
        {
            bError = true;
            errorN = comGhostConnectionErrorCodes.COM_GHOST_BT_PAIRING_ERROR;
        }

        if(bError || errorN != comGhostConnectionErrorCodes.COM_GHOST_CONNECTION_OK )
        {
            eventArg = AP2GhostProcessingStatus.Error;
            _logService.Write("COM Ghost AP2BT configuration Error: " +  errorN.ToString(), GetType().Name);
            comGhostSetAp2GhostEvent?.Invoke(this, eventArg);
        }
        else
        {
            // Removal raises comGhostAvailableDeviceChanged before the Done status is sent.
            removeDev(avDev);
            eventArg = AP2GhostProcessingStatus.Done;
            _logService.Write("COM Ghost " + avDev.deviceID  + " AP2BT configuration DONE." , GetType().Name);
            comGhostSetAp2GhostEvent?.Invoke(this, eventArg);
        }
    }

    /// <summary>
    /// Writes STA mode with the access point's SSID and password, reboots the device, and then
    /// waits up to GHOST_CONNECTION_TIMEOUT_SECONDS for a device with the same SN to appear in
    /// jalletixDevFullList.
    /// </summary>
    public async void Ap2StaThreadFunction(string devID)
    {
        AP2GhostProcessingStatus eventArg = AP2GhostProcessingStatus.Started;
        comGhostSetAp2GhostEvent?.Invoke(this, eventArg);

        // Runs on the caller's thread. One combined set request writes STA mode and the access
        // point's credentials, and the device must answer done for all three keys before REBOOT is
        // sent. On success the device leaves the candidate list, and the method polls
        // jalletixDevFullList for the device to reconnect.
        SerialPort _serialPort = null;
        comGhostConnectionErrorCodes errorN = comGhostConnectionErrorCodes.COM_GHOST_CONNECTION_OK;
        COMGhostAvailableDevice avDev = _comGhostAvailableDevices.FirstOrDefault(x => x.deviceID == devID);

        try 
        {
            if(null == avDev)
            {
                errorN = comGhostConnectionErrorCodes.COM_GHOST_DEVICE_NOT_FOUND_ERROR;
                goto done;
            }

            _serialPort = new SerialPort(avDev.PortName, 115200, Parity.None, 8, StopBits.One);

            if(!_serialPort.IsOpen ) 
            {
                _serialPort.Open();
            }
            eventArg = AP2GhostProcessingStatus.Connected;
            comGhostSetAp2GhostEvent?.Invoke(this, eventArg);

            if(_serialPort.IsOpen)
            {
                string ssid = _apService.Ssid;
                string password = _apService.Password;

                // JsonConvert.ToString quotes and escapes each value, so an SSID such as My"Net is
                // sent as "My\"Net"; a null SSID or password becomes an empty string.
                string req = "{\"req\":{\"set\":{\"LANCFG\":\"sta\",\"WIFISTA\":{\"SSID\":" + JsonConvert.ToString(ssid ?? "") + ",\"PWD\":" + JsonConvert.ToString(password ?? "") + "}}}}\n";
                _serialPort.Write(req); 
                _serialPort.ReadTimeout = 1000;

                var readline = _serialPort.ReadLine();
                if(readline.Contains("\"LANCFG\":\"done\"") && readline.Contains("\"SSID\":\"done\"") && readline.Contains("\"PWD\":\"done\""))
                {
                    req = "{\"req\":{\"cmd\":{\"REBOOT\":\"\"}}}";
                    readline = "";
                    // Retries REBOOT up to three times, 500 ms apart, stopping at the first reply
                    // that contains "done". After three attempts the method goes on without
                    // checking the reply.
                    for(int tempCnt = 3; !readline.Contains("\"done\"") && tempCnt > 0; tempCnt--)
                    {
                        await Task.Delay(500);
                        _serialPort.Write(req); 
                        readline = _serialPort.ReadLine();
                    }
                }
                else errorN = comGhostConnectionErrorCodes.COM_GHOST_LANCFG_ERROR;
                goto done;
            }
            else errorN = comGhostConnectionErrorCodes.COM_GHOST_SERIAL_PORT_OPEN_ERROR;

            // A device-not-found or port-open error also reaches this label, so every
            // non-exception path waits 300 ms before set_error.
            done:

            await Task.Delay(300);
            goto set_error;
        }
        catch (Exception ex)
        {
            _logService.Write("WiFi AP2STA Error: " + ex.Message, GetType().Name);
            // Any exception, including a read timeout, is reported as COM_GHOST_LANCFG_ERROR.
            errorN = comGhostConnectionErrorCodes.COM_GHOST_LANCFG_ERROR;
            goto set_error;
        }
        finally
        {
            if (_serialPort != null &&  _serialPort.IsOpen)
            {
                _serialPort.Close();
            }
        }

        set_error:

        if(errorN != comGhostConnectionErrorCodes.COM_GHOST_CONNECTION_OK )
        {
            eventArg = AP2GhostProcessingStatus.Error;
            _logService.Write("COM Ghost AP2STA configuration Error: " +  errorN.ToString(), GetType().Name);
            comGhostSetAp2GhostEvent?.Invoke(this, eventArg);
        }
       else
        {
            removeDev(avDev);
            eventArg = AP2GhostProcessingStatus.wait4WiFiConnection;
            _logService.Write("COM Ghost " + avDev.deviceID  + " AP2STA configuration DONE, wait for Wifi Connection." , GetType().Name);
            comGhostSetAp2GhostEvent?.Invoke(this, eventArg);
        }

        // The timeout is measured from here, after configuration and reboot, not from the start of
        // the method.
        DateTime connect_start  = DateTime.Now; 

        if(AP2GhostProcessingStatus.wait4WiFiConnection == eventArg)
        {
            bool WiFiConnectCheckComplete = false;
            JalletixDeviceFull? newDev = null;
            while (!WiFiConnectCheckComplete)
            {
                if(null != jalletixDevFullList)
                    newDev = jalletixDevFullList.FirstOrDefault(x => x.jalletixDeviceConnected != null && x.jalletixDeviceConnected.SN == devID);

                if(null != newDev) // We found connected device
                {
                    eventArg = AP2GhostProcessingStatus.Done;
                    comGhostSetAp2GhostEvent?.Invoke(this, eventArg);
                    WiFiConnectCheckComplete = true;
                }
                else if((DateTime.Now - connect_start ).TotalSeconds >  GHOST_CONNECTION_TIMEOUT_SECONDS)
                {
                    eventArg = AP2GhostProcessingStatus.ErrorWiFiConnection;
                    comGhostSetAp2GhostEvent?.Invoke(this, eventArg);
                    WiFiConnectCheckComplete = true;
                }
                else
                    Thread.Sleep(200);
            }
        }
    }


    /// <summary>
    /// Stores a copy of the incoming list, so later changes by the sender don't affect the
    /// collection that Ap2StaThreadFunction polls.
    /// </summary>
    public void ghostFullListChangedEvent(object sender, ObservableCollection<JalletixDeviceFull> list)
    {
        jalletixDevFullList = new ObservableCollection<JalletixDeviceFull>(list);
    }

    /// <summary>
    /// The mutex covers only the remove-and-copy step. The event is raised after release with the
    /// copy, so handlers run without holding the mutex.
    /// </summary>
    private void removeDev(COMGhostAvailableDevice fD)
    {
        conGhostlistAccessMutex.WaitOne();
        _comGhostAvailableDevices.Remove(fD);
        List<COMGhostAvailableDevice> arg = new List<COMGhostAvailableDevice>(_comGhostAvailableDevices);
        conGhostlistAccessMutex.ReleaseMutex();

        comGhostAvailableDeviceChanged?.Invoke(this, arg); 
    }
     
    /// <summary>
    /// Internal failure reasons, used only in log messages and in the success test. Listeners of
    /// comGhostSetAp2GhostEvent see only the status value, not these codes.
    /// </summary>
    enum comGhostConnectionErrorCodes
     {
        COM_GHOST_CONNECTION_OK,
        COM_GHOST_DEVICE_NOT_FOUND_ERROR,
        COM_GHOST_SERIAL_PORT_OPEN_ERROR,
        COM_GHOST_LANCFG_ERROR,
        COM_GHOST_BT_PAIRING_ERROR

    }
}
