/*
 * Polls the first WiFi adapter in a loop and keeps a list of nearby networks whose SSID
 * jalletixDeviceIdentify recognises. Each time an entry is added or removed, and again after every
 * scan pass that completes, it raises WiFiExtAPDeviceChanged with a copy of that list.
 * Provisioning goes through Ap2StaThreadFunction (started by SetAp2StaStart) or through
 * Ap2StaThreadFunction3. It joins a chosen device's network and reaches the device at the wireless
 * gateway address. It then sends that device, as JSON requests, the SSID and password from
 * IAccessPointService, a switch to station mode and a reboot, and on success drops the device from
 * the list. The list is guarded by a static mutex; the adapter field and the static net field are
 * shared by the scan and provisioning paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EagleManager.Contracts.Services;
using System.Threading;
using Windows.Devices.WiFi;
using ManagedNativeWifi;
using System.Net.NetworkInformation;
using EagleManager.Extensions;
using Windows.Networking.Connectivity;
using System.Security;
using System.Security.Cryptography;
using System.Runtime.InteropServices.JavaScript;
using System.Net;
using System.Text.Encodings.Web;
using System.Text.Json;
using EagleManager.Views;
using Windows.Security.Credentials;
using Windows.UI.Popups;

namespace EagleManager.Services
{
    public class WiFiDevicesSearcherService : IWifiDevicesSearcherService
    {
        /// <summary>
        /// Codes only ever reach the log, through ToString, so their names are what appears in log
        /// text.
        /// </summary>
        private enum WifiConnectionErrorCodes
        {
            WIFI_CONNECTION_OK = 0,
            WIFI_REMOTE_DEVICE_CONNECTION_ERROR = 1,
            WIFI_REMOTE_DEVICE_REMOTE_IP_NULL_ERROR = 2,
            WIFI_REMOTE_DEVICE_SSIDCFG_ERROR = 3,
            WIFI_REMOTE_DEVICE_PWDCFG_ERROR = 4,
            WIFI_REMOTE_DEVICE_LANCFG_ERROR = 5,
            WIFI_ACCESS_NOT_ALLOWED = 6,
            WIFI_NO_IP_PROVIDED = 7
        }

        /// <summary>
        /// Scan-loop flag; becomes true only after adapter access is allowed and at least one
        /// adapter is found, and Stop clears it.
        /// </summary>
        private bool bRunning;
        /// <summary>
        /// Static, so every instance shares this one mutex; it guards _WiFiNetworks in addDev,
        /// removeDev and refreshList.
        /// </summary>
        private static Mutex listAccessMutex = new Mutex();
        private readonly ILogService _logService;
        private readonly IAccessPointService _apService;
        private Thread _searcherThread;
        /// <summary>
        /// Assigned by WiFiSearcher and reassigned by every Scan call, so Connect and the
        /// disconnect in Ap2StaThreadFunction act on whichever adapter was assigned last.
        /// </summary>
        private Windows.Devices.WiFi.WiFiAdapter? wifiAdapter;
        private Windows.Devices.WiFi.WiFiAvailableNetwork? availableNetwork;
        /// <summary>
        /// Set by mnwConnectAsync(SSID, Password) to the matching network; Ap2StaThreadFunction3
        /// uses its interface to disconnect and then clears it.
        /// </summary>
        private static AvailableNetworkPack? net = null;
        private object lockLock = new object();

        /// <summary>
        /// Current recognised networks; an entry is identified by the pair of InterfaceID and SSID.
        /// </summary>
        private readonly List<WiFiNetwork> _WiFiNetworks = new List<WiFiNetwork>();
        /// <summary>
        /// Placeholder {0} is the SSID, used as both profile name and SSID name, and {1} is the
        /// passphrase; both must already be XML-escaped. The profile is WPA2PSK/AES with auto
        /// connection and MAC randomisation off. The timeout is in seconds, and the scan period is
        /// in milliseconds, so 10000 gives one pass every 10 s.
        /// </summary>
        private const string connectionProfileTemplate = "<?xml version='1.0' encoding='utf-8'?><WLANProfile xmlns=\"http://www.microsoft.com/networking/WLAN/profile/v1\" xmlns:ns1=\"http://www.microsoft.com/networking/WLAN/profile/v3\"><name>{0}</name><SSIDConfig><SSID><name>{0}</name></SSID></SSIDConfig><connectionType>ESS</connectionType><connectionMode>auto</connectionMode><MSM><security><authEncryption><authentication>WPA2PSK</authentication><encryption>AES</encryption>           <useOneX>false</useOneX></authEncryption><sharedKey><keyType>passPhrase</keyType><protected>false</protected><keyMaterial>{1}</keyMaterial></sharedKey></security></MSM>    <ns1:MacRandomization><ns1:enableRandomization>false</ns1:enableRandomization></ns1:MacRandomization></WLANProfile>"; const int DISCONNECTION_TIMEOUT_SECONDS = 20; private int WIFI_SCAN_PERIOD = 10000; 
        /// <summary>
        /// Handlers receive a fresh copy taken under the mutex, so they can keep or iterate it
        /// freely.
        /// </summary>
        public event EventHandler<List<WiFiNetwork>>? WiFiExtAPDeviceChanged;
        /// <summary>
        /// Raised with Started, then Connected, then Done or Error for each provisioning run.
        /// </summary>
        public event EventHandler<AP2GhostProcessingStatus>? WiFiSetAp2StaEvent;

        /// <summary>
        /// The thread is created here but not started; Start must be called once, since starting a
        /// Thread twice throws.
        /// </summary>
        public WiFiDevicesSearcherService(ILogService logService, IAccessPointService apService)
        {
            _logService = logService;
            _apService = apService;
            _searcherThread = new Thread(WiFiSearcher);
        }


        public void Start()
        {
            _searcherThread.Start();
        }

        /// <summary>
        /// Clearing the flag ends the scan loop at its next check, which comes after the current
        /// sleep of up to WIFI_SCAN_PERIOD.
        /// </summary>
        public void Stop()
        {
            bRunning = false;            
            _searcherThread.Join();
        }

        public void Reset() { }

        /// <summary>
        /// Requests WiFi access and takes the first adapter found; if access is denied or no
        /// adapter exists, the loop is skipped and nothing is ever scanned. Each pass scans,
        /// filters recognised SSIDs and diffs them against _WiFiNetworks.
        /// </summary>
        private async void WiFiSearcher()
        {
            // Starts false so the loop below runs only when the adapter setup succeeds.
            bRunning = false;

            // Reused across passes and cleared at the start of each one.
            List<WiFiNetwork> scannedNetworks = new List<WiFiNetwork>();

            if (await WiFiAdapter.RequestAccessAsync() == WiFiAccessStatus.Allowed)
            {
                var access = await Windows.Devices.Enumeration.DeviceInformation.FindAllAsync(WiFiAdapter.GetDeviceSelector());
                if (access.Count >= 1)
                {
                    wifiAdapter = await WiFiAdapter.FromIdAsync(access[0].Id);
                    bRunning = true;
                }
            }

            while (bRunning)
            {
                try
                {
                    // Scanning first makes NetworkReport reflect this pass rather than an older
                    // scan.
                    await wifiAdapter.ScanAsync();

                    scannedNetworks.Clear();

                    // Only SSIDs that jalletixDeviceIdentify recognises become entries. Other networks
                    // never reach the internal list.
                    foreach (WiFiAvailableNetwork net in wifiAdapter.NetworkReport.AvailableNetworks.ToList())
                    {
                        if( (JALLETIXUtils.jalletixDeviceIdentify(net.Ssid) != JALLETIXType.UNKNOWN))
                        {
                           
                            // Example: two access points broadcasting the same recognised SSID
                            // give two entries here, but only the first is added below, since the
                            // second then finds it already in _WiFiNetworks.
                            WiFiNetwork fD = new WiFiNetwork (wifiAdapter.NetworkAdapter.NetworkAdapterId,net.Ssid);
                            scannedNetworks.Add(fD);
                        }
                    }

                    // Try to find any Added networks in internal list
                    foreach(WiFiNetwork fD in scannedNetworks.ToList())
                    {
                        // Example: list {A, B} and scan {B, C}: C is added here, A is removed
                        // below, and refreshList follows, so subscribers see three events in this
                        // pass.
                        if( _WiFiNetworks.FirstOrDefault(x => (x.InterfaceID == fD.InterfaceID) && (x.SSID == fD.SSID)) == null)
                        {
                            addDev(fD);
                        }
                    }

                    // Try to find any Removed networks in internal list
                    foreach(WiFiNetwork fD in _WiFiNetworks.ToList())
                    {
                        // A network missing from a single scan is dropped immediately; if it shows
                        // up in a later pass it is added again.
                        if( scannedNetworks.FirstOrDefault(x => (x.InterfaceID == fD.InterfaceID) && (x.SSID == fD.SSID)) == null)
                        {
                            removeDev(fD);                            
                        }
                    }

                    // Raised even when nothing changed, so subscribers get the list once per
                    // completed pass.
                    refreshList();
                } 
                catch (Exception e)
                {
                    // A failure anywhere in the pass skips the rest of that pass's diff; the loop
                    // continues after the sleep.
                    _logService.Write("WiFi Searcher Error: " + e.Message, this.GetType().Name);
                }

                // Thread.Sleep blocks whichever thread is running the loop at this point.
                Thread.Sleep(WIFI_SCAN_PERIOD);
            }
        }

        /// <summary>
        /// Returns immediately; the outcome arrives only through WiFiSetAp2StaEvent.
        /// </summary>
        public void SetAp2StaStart(string ssid, string password)
        {
            Thread ap2staThread = new Thread(()=>
            {
                Ap2StaThreadFunction(ssid,password);
            });

            ap2staThread.Start();
        }

        /// <summary>
        /// Re-enumerates adapters, replaces wifiAdapter with the first one, scans, and returns the
        /// first network whose SSID equals the argument exactly (ordinal, case-sensitive). Returns
        /// null when there is no adapter or no match. SSID must not be null, since Equals is called
        /// on it.
        /// </summary>
        public async Task<WiFiAvailableNetwork?> Scan(string SSID)
        {
            WiFiAvailableNetwork? network = null;

            var access = await Windows.Devices.Enumeration.DeviceInformation.FindAllAsync(WiFiAdapter.GetDeviceSelector());
            if (access.Count >= 1)
            {
                wifiAdapter = await WiFiAdapter.FromIdAsync(access[0].Id);
                await wifiAdapter.ScanAsync();

                foreach (var wna in wifiAdapter.NetworkReport.AvailableNetworks)
                {
                    if(SSID.Equals(wna.Ssid))
                    {
                        network = wna; break;
                    }  
                }
            }

            return network;
        }

        /// <summary>
        /// Joins the device network through the WinRT adapter, configures the device at the
        /// gateway, then disconnects. A network that is not found, access that is not allowed or a
        /// failed connect all end in Error without any configuration attempt.
        /// </summary>
        public async void Ap2StaThreadFunction( string ssid, string password)
        {
            AP2GhostProcessingStatus status = AP2GhostProcessingStatus.Started;
            WiFiSetAp2StaEvent?.Invoke(this,status);

            bool bSuccessfullyDone = false;
            WiFiAvailableNetwork? network = null;
            WifiConnectionErrorCodes errorN = WifiConnectionErrorCodes.WIFI_CONNECTION_OK;

            try
            {
                WiFiAccessStatus access = await WiFiAdapter.RequestAccessAsync();

                network = await Scan(ssid);

                if (network == null)
                {
                    _logService.Write("WiFi AP2STA Error: Network Not Found.", this.GetType().Name);
                }

                if (network != null)
                {
                    if (access == WiFiAccessStatus.Allowed)
                    {
                        if (await Connect(network, password))
                        {
                            status = AP2GhostProcessingStatus.Connected;
                            WiFiSetAp2StaEvent?.Invoke(this, status);

                            // Short pause after joining before the event handlers' work and the
                            // gateway lookup continue.
                            await Task.Delay(500);
                        }
                        else
                        {
                            errorN = WifiConnectionErrorCodes.WIFI_REMOTE_DEVICE_CONNECTION_ERROR;
                        }
                    }
                    else
                    {
                        errorN = WifiConnectionErrorCodes.WIFI_ACCESS_NOT_ALLOWED;
                    }
                }

                if (status != AP2GhostProcessingStatus.Connected)
                {
                    _logService.Write("WiFi AP2STA Error: Unable to connect. Error: " + errorN.ToString(), this.GetType().Name);
                }

                // This delay runs whether or not the connection succeeded.
                await Task.Delay(1000);

                if (status == AP2GhostProcessingStatus.Connected)
                {
                    // Remote device is reached through the WiFi gateway
                    IPAddress? ip = GetWiFiGateway();

                    string message, RestAnsw;
                    // Up to 5 attempts of the whole SSID, PWD, LANCFG, REBOOT sequence; a failed
                    // step sleeps 1 s and the next attempt restarts from SSID.
                    int retries = 5;

                    while (retries > 0 && !bSuccessfullyDone)
                    {
                        retries--;

                        // Runs only while no gateway is known: up to 10 lookups 1 s apart. Once an
                        // address is found it is kept for every later attempt.
                        for (int n = 10; ip == null && n > 0; n--)
                        {
                            ip = GetWiFiGateway();
                            Thread.Sleep(1000);
                        }

                        if (ip != null)
                        {
                            string aps_ssid = _apService.Ssid;
                            string aps_password = _apService.Password;

                            // jsonEscape keeps quotes and backslashes in the SSID from breaking
                            // the string literal. The reply check is an exact substring match, so
                            // a reply written as "SSID": "done" with a space would count as
                            // failure.
                            message = "{\"req\":{\"set\":{\"WIFISTA\":{\"SSID\":\"" + jsonEscape(aps_ssid) + "\"}}}}";
                            RestAnsw = await Com2IpExtension.sendREST(ip, message); await Task.Delay(100);
                            if (RestAnsw.Contains("{\"SSID\":\"done\"}"))
                            {
                                message = "{\"req\":{\"set\":{\"WIFISTA\":{\"PWD\":\"" + jsonEscape(aps_password) + "\"}}}}";
                                RestAnsw = await Com2IpExtension.sendREST(ip, message); await Task.Delay(200);
                                if (RestAnsw.Contains("{\"PWD\":\"done\"}"))
                                {
                                    message = "{\"req\":{\"set\":{\"LANCFG\":\"sta\"}}}";
                                    RestAnsw = await Com2IpExtension.sendREST(ip, message); await Task.Delay(200);
                                    if (RestAnsw.Contains("{\"LANCFG\":\"done\"}"))
                                    {
                                        // The reboot reply is not inspected; sending it is enough
                                        // to count as success.
                                        message = "{\"req\":{\"cmd\":{\"REBOOT\":\"\"}}}";
                                        RestAnsw = await Com2IpExtension.sendREST(ip, message);
                                        bSuccessfullyDone = true;
                                    }
                                    else
                                    {
                                        errorN = WifiConnectionErrorCodes.WIFI_REMOTE_DEVICE_LANCFG_ERROR;
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    errorN = WifiConnectionErrorCodes.WIFI_REMOTE_DEVICE_PWDCFG_ERROR;
                                    Thread.Sleep(1000);
                                }
                            }
                            else
                            {
                                errorN = WifiConnectionErrorCodes.WIFI_REMOTE_DEVICE_SSIDCFG_ERROR;
                                Thread.Sleep(1000);
                            }
                        }
                        else
                        {
                            errorN = WifiConnectionErrorCodes.WIFI_REMOTE_DEVICE_REMOTE_IP_NULL_ERROR;
                            Thread.Sleep(1000);
                        }
                    }

                    // Disconnect
                    wifiAdapter.Disconnect();

                    // The list entry is matched by SSID alone, on any interface.
                    if (bSuccessfullyDone)
                    {
                        // Remove From list
                        WiFiNetwork? fD = _WiFiNetworks.FirstOrDefault(net => net.SSID == ssid);

                        if (fD != null)
                        {
                            removeDev(fD);
                        }
                    }
                    else
                    {
                        _logService.Write($"WiFi AP2STA Error " + errorN.ToString() + ": Configuration not done.", this.GetType().Name);
                    }
                }
            }
            catch (Exception e)
            {
                _logService.Write($"WiFi AP2STA Error: " + e.Message, this.GetType().Name);
            }

            // Reached on every path, including after an exception, so each run ends with exactly
            // one Done or Error event.
            if (bSuccessfullyDone)
            {
                status = AP2GhostProcessingStatus.Done;
                WiFiSetAp2StaEvent?.Invoke(this, status);
            }
            else
            {
                status = AP2GhostProcessingStatus.Error;
                WiFiSetAp2StaEvent?.Invoke(this, status);
            }
        }


        /// <summary>
        /// Returns the SSIDs of visible networks as strings, through the ManagedNativeWifi library.
        /// </summary>
        public static IEnumerable<string> nmwEnumerateNetworkSsids()
        {
            return NativeWifi.EnumerateAvailableNetworkSsids()
                             .Select(x => x.ToString());
        }


        /// <summary>
        /// Picks the visible network with a non-blank profile name and the highest signal quality,
        /// then connects using that profile with a 10 s timeout. Returns false when no network has
        /// a profile.
        /// </summary>
        public static async Task<bool> mnwConnectAsync()
        {
            var availableNetworkPack = NativeWifi.EnumerateAvailableNetworks()
                                                 .Where(x => !string.IsNullOrWhiteSpace(x.ProfileName))
                                                 .OrderByDescending(x => x.SignalQuality)
                                                 .FirstOrDefault();

            if (availableNetworkPack is null)
            {
                return false;
            }

            var isSuccess = await NativeWifi.ConnectNetworkAsync(
                availableNetworkPack.Interface.Id,
                availableNetworkPack.ProfileName,
                availableNetworkPack.BssType,
                TimeSpan.FromSeconds(10));
            
            return isSuccess;
        }

        /// <summary>
        /// SecurityElement.Escape turns XML special characters into entities, e.g. "A&amp;B"
        /// becomes "A&amp;amp;B", so they cannot break the profile markup.
        /// </summary>
        private static string getConnectionProfile(string SSID, string password)
        {
            return String.Format(connectionProfileTemplate, SecurityElement.Escape(SSID), SecurityElement.Escape(password));
        }

        /// <summary>
        /// Null becomes an empty string. The relaxed encoder escapes quotes, backslashes and
        /// control characters but leaves non-ASCII text as is; .Value gives the escaped text
        /// without surrounding quotes, e.g. my"net becomes my\"net.
        /// </summary>
        private static string jsonEscape(string? value)
        {
            return value == null ? string.Empty : JsonEncodedText.Encode(value, JavaScriptEncoder.UnsafeRelaxedJsonEscaping).Value;
        }

        /// <summary>
        /// Finds the first visible network with this SSID and stores it in net, then writes an
        /// all-user profile. It connects by profile name, which works because the template names
        /// the profile after the SSID. The timeout is 10 s.
        /// </summary>
        public static async Task<bool> mnwConnectAsync(string SSID, string Password)
        {
            string profileXml;
            foreach (var AP in NativeWifi.EnumerateAvailableNetworks())
            {
                if (AP.Ssid.ToString() == SSID)
                {
                    net = AP;
                    break;
                }
            }

            if (net != null)
            {
                profileXml = getConnectionProfile(SSID, Password);
                // The last argument is overwrite, so an existing profile with the same name is
                // replaced.
                NativeWifi.SetProfile(net.Interface.Id, ProfileType.AllUser, profileXml, null, true);

                var isSuccess = await NativeWifi.ConnectNetworkAsync(
                        net.Interface.Id,
                        SSID,
                        net.BssType,
                        TimeSpan.FromSeconds(10));

                return isSuccess;

            }

            return false;
        }

        /// <summary>
        /// Asks every interface to scan, waiting up to 10 s.
        /// </summary>
        public static async Task RefreshAsync()
        {
            await NativeWifi.ScanNetworksAsync(TimeSpan.FromSeconds(10));
        }


        /// <summary>
        /// Runs one pass of the SSID, PWD, LANCFG, REBOOT sequence against the wireless gateway
        /// with no retries, and returns the code of the first failing step or WIFI_CONNECTION_OK.
        /// The WIFI_NO_IP_PROVIDED start value is overwritten on every path.
        /// </summary>
        private async Task<WifiConnectionErrorCodes> deviceConfig()
        {
            // 1. Get Default Gateway
            IPAddress? ip = GetWiFiGateway();

            string message,RestAnsw;

            WifiConnectionErrorCodes errorN = WifiConnectionErrorCodes.WIFI_NO_IP_PROVIDED;

            // 2. If default gateway found, try to set ssid
            if (ip != null)
            {
                string aps_ssid = _apService.Ssid;
                string aps_password = _apService.Password;

                message = "{\"req\":{\"set\":{\"WIFISTA\":{\"SSID\":\"" + jsonEscape(aps_ssid) + "\"}}}}";
                RestAnsw = await Com2IpExtension.sendREST(ip, message); await Task.Delay(100);
                if (RestAnsw.Contains("{\"SSID\":\"done\"}"))
                {
                    // 3. If ssid done, set password
                    message = "{\"req\":{\"set\":{\"WIFISTA\":{\"PWD\":\"" + jsonEscape(aps_password) + "\"}}}}";
                    RestAnsw = await Com2IpExtension.sendREST(ip, message); await Task.Delay(100);
                    if (RestAnsw.Contains("{\"PWD\":\"done\"}"))
                    {
                        // 4. If password set, change LANCFG to from AP to STA
                        message = "{\"req\":{\"set\":{\"LANCFG\":\"sta\"}}}";
                        RestAnsw = await Com2IpExtension.sendREST(ip, message); await Task.Delay(100);
                        if (RestAnsw.Contains("{\"LANCFG\":\"done\"}"))
                        {
                            message = "{\"req\":{\"cmd\":{\"REBOOT\":\"\"}}}";
                            RestAnsw = await Com2IpExtension.sendREST(ip, message);
                            errorN = WifiConnectionErrorCodes.WIFI_CONNECTION_OK;
                        }
                        else
                        {
                            errorN = WifiConnectionErrorCodes.WIFI_REMOTE_DEVICE_LANCFG_ERROR;
                        }
                    }
                    else
                    {
                        errorN = WifiConnectionErrorCodes.WIFI_REMOTE_DEVICE_PWDCFG_ERROR;
                    }
                }
                else
                {
                    errorN = WifiConnectionErrorCodes.WIFI_REMOTE_DEVICE_SSIDCFG_ERROR;
                }
            }
            else
            {
                errorN = WifiConnectionErrorCodes.WIFI_REMOTE_DEVICE_REMOTE_IP_NULL_ERROR;
            }

            return errorN;
        }
        /// <summary>
        /// Joins through a written profile instead of the WinRT adapter, then runs deviceConfig.
        /// After any successful join it disconnects and removes the device from the list, whatever
        /// code deviceConfig returns.
        /// </summary>
        public async void Ap2StaThreadFunction3(string ssid, string password)
        {
            AP2GhostProcessingStatus status = AP2GhostProcessingStatus.Started;
            WiFiSetAp2StaEvent?.Invoke(this, status);

            bool bSuccessfullyDone = false;
            WifiConnectionErrorCodes errorN = WifiConnectionErrorCodes.WIFI_CONNECTION_OK;

            try
            {
                // Connect to the remote access point
                if (await mnwConnectAsync(ssid, password))
                {
                    status = AP2GhostProcessingStatus.Connected;
                    WiFiSetAp2StaEvent?.Invoke(this, status);

                    errorN = await deviceConfig();

                    await Task.Delay(500);

                    // Disconnect
                    if (net != null)
                    {
                        await ManagedNativeWifi.NativeWifi.DisconnectNetworkAsync(net.Interface.Id, TimeSpan.FromSeconds(DISCONNECTION_TIMEOUT_SECONDS));
                    }
                    net = null;

                    // Remove From list
                    WiFiNetwork? fD = _WiFiNetworks.FirstOrDefault(net => net.SSID == ssid);

                    if (fD != null)
                    {
                        removeDev(fD);
                    }
                    // Done is reported only when every configuration step returned its done reply.
                    bSuccessfullyDone = (errorN == WifiConnectionErrorCodes.WIFI_CONNECTION_OK);
                }
                else
                {
                    errorN = WifiConnectionErrorCodes.WIFI_REMOTE_DEVICE_CONNECTION_ERROR;
                }

            }
            catch (Exception e)
            {
                _logService.Write($"WiFi AP2STA Error: " + e.Message, this.GetType().Name);
            }

            if (bSuccessfullyDone)
            {
                status = AP2GhostProcessingStatus.Done;
                WiFiSetAp2StaEvent?.Invoke(this, status);
            }
            else
            {
                status = AP2GhostProcessingStatus.Error;
                WiFiSetAp2StaEvent?.Invoke(this, status);
                _logService.Write($"WiFi AP2STA Error " + errorN.ToString() + ": Configuration not done.", this.GetType().Name);
            }

        }

        /// <summary>
        /// Open networks connect without a credential. Others get a PasswordCredential, with the
        /// password set only when it is non-empty. Reconnection is requested as automatic; network
        /// must be non-null.
        /// </summary>
        private async Task<bool> Connect(WiFiAvailableNetwork? network, string? password)
        {
            WiFiReconnectionKind reconnectionKind = WiFiReconnectionKind.Automatic;
            WiFiConnectionResult? result = null;
             
            if (network.SecuritySettings.NetworkAuthenticationType == NetworkAuthenticationType.Open80211)
            {
                result = await wifiAdapter.ConnectAsync(network, reconnectionKind);
            }
            else
            {
                PasswordCredential pC;

                pC = new PasswordCredential();
                if (!string.IsNullOrEmpty(password))
                {
                    pC.Password = password;
                }

                result = await wifiAdapter.ConnectAsync(network, reconnectionKind, pC);
            }

            return result.ConnectionStatus == WiFiConnectionStatus.Success;
        }

        /// <summary>
        /// Takes the first gateway address from any wireless interface that is up, in the order the
        /// system lists interfaces; returns null when there is none.
        /// </summary>
        public static IPAddress? GetWiFiGateway()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up)
                .Where(n => n.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
                .SelectMany(n => n.GetIPProperties()?.GatewayAddresses)
                .Select(g => g?.Address)
                .Where(a => a != null)
                .FirstOrDefault();

        }

        /// <summary>
        /// Like GetWiFiGateway, but any non-loopback interface qualifies, so, for example, a wired
        /// gateway listed first wins.
        /// </summary>
        public static IPAddress? GetDefaultGateway()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up)
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .SelectMany(n => n.GetIPProperties()?.GatewayAddresses)
                .Select(g => g?.Address)
                .Where(a => a != null)
                .FirstOrDefault();
        }

        /// <summary>
        /// The copy is taken under the mutex and the event is raised after releasing it, so
        /// handlers never run while the mutex is held.
        /// </summary>
        private void addDev(WiFiNetwork fD)
        {
            List<WiFiNetwork> lNetworks;
            listAccessMutex.WaitOne();
            _WiFiNetworks.Add(fD);
            lNetworks = new List<WiFiNetwork>(_WiFiNetworks);
            listAccessMutex.ReleaseMutex();
            WiFiExtAPDeviceChanged?.Invoke(this, lNetworks);
        }

        /// <summary>
        /// List.Remove on an entry that is absent changes nothing, but the event is still raised.
        /// </summary>
        private void removeDev(WiFiNetwork fD)
        {
            List<WiFiNetwork> lNetworks;
            listAccessMutex.WaitOne();
            _WiFiNetworks.Remove(fD);
            lNetworks = new List<WiFiNetwork>(_WiFiNetworks);
            listAccessMutex.ReleaseMutex();
            WiFiExtAPDeviceChanged?.Invoke(this, lNetworks);
        }

        /// <summary>
        /// Republishes the current list without changing it.
        /// </summary>
        private void refreshList()
        {
            List<WiFiNetwork> lNetworks;
            listAccessMutex.WaitOne();
            lNetworks = new List<WiFiNetwork>(_WiFiNetworks);
            listAccessMutex.ReleaseMutex();
            WiFiExtAPDeviceChanged?.Invoke(this, lNetworks);
        }
    }
}
