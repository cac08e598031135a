// Stand-in for ManagedNativeWifi (not served by the registry here): listing, scanning, connecting
// and disconnecting Wi-Fi networks through the Windows Native Wifi API (wlanapi.dll). Asynchronous
// calls wait for the matching Native Wifi notification, or give false when the timeout passes.
using System.Runtime.InteropServices;
using System.Text;

namespace ManagedNativeWifi
{
    public enum BssType
    {
        Infrastructure = 1,
        Independent = 2,
        Any = 3,
    }

    /// <summary>
    /// Who a saved profile is for; the values are WlanSetProfile's flags.
    /// </summary>
    public enum ProfileType
    {
        AllUser = 0,
        GroupPolicy = 1,
        PerUser = 2,
    }

    public class InterfaceInfo
    {
        internal InterfaceInfo(Guid id) => Id = id;

        public Guid Id { get; }
    }

    /// <summary>
    /// An SSID as the raw bytes the network sends; ToString reads them as UTF-8.
    /// </summary>
    public class NetworkIdentifier
    {
        private readonly byte[] _bytes;

        internal NetworkIdentifier(byte[] bytes) => _bytes = bytes;

        public override string ToString() => Encoding.UTF8.GetString(_bytes);
    }

    public class AvailableNetworkPack
    {
        internal AvailableNetworkPack(InterfaceInfo interfaceInfo, NetworkIdentifier ssid, BssType bssType, int signalQuality, string profileName)
        {
            Interface = interfaceInfo;
            Ssid = ssid;
            BssType = bssType;
            SignalQuality = signalQuality;
            ProfileName = profileName;
        }

        public InterfaceInfo Interface { get; }

        public NetworkIdentifier Ssid { get; }

        public BssType BssType { get; }

        /// <summary>
        /// 0 to 100.
        /// </summary>
        public int SignalQuality { get; }

        /// <summary>
        /// The saved profile for this network, or empty when there is none.
        /// </summary>
        public string ProfileName { get; }
    }

    public static class NativeWifi
    {
        private const uint ClientVersion = 2;
        private const uint NotificationSourceNone = 0;
        private const uint NotificationSourceAcm = 0x8;
        private const uint AcmScanComplete = 7;
        private const uint AcmScanFail = 8;
        private const uint AcmConnectionComplete = 10;
        private const uint AcmConnectionAttemptFail = 11;
        private const uint AcmDisconnected = 21;

        public static IEnumerable<NetworkIdentifier> EnumerateAvailableNetworkSsids()
            => EnumerateAvailableNetworks().Select(n => n.Ssid);

        /// <summary>
        /// Networks seen in the last scan of every wireless interface.
        /// </summary>
        public static IEnumerable<AvailableNetworkPack> EnumerateAvailableNetworks()
        {
            using var client = new Client();
            List<AvailableNetworkPack> networks = [];
            foreach (var interfaceInfo in client.GetInterfaces())
            {
                var id = interfaceInfo.Id;
                Check(WlanGetAvailableNetworkList(client.Handle, ref id, 0, IntPtr.Zero, out var list));
                try
                {
                    int count = Marshal.ReadInt32(list);
                    int size = Marshal.SizeOf<WLAN_AVAILABLE_NETWORK>();
                    for (int i = 0; i < count; i++)
                    {
                        var network = Marshal.PtrToStructure<WLAN_AVAILABLE_NETWORK>(list + 8 + i * size);
                        networks.Add(new AvailableNetworkPack(interfaceInfo,
                            new NetworkIdentifier(network.dot11Ssid.ucSSID.Take((int)network.dot11Ssid.uSSIDLength).ToArray()),
                            (BssType)network.dot11BssType, (int)network.wlanSignalQuality, network.strProfileName ?? string.Empty));
                    }
                }
                finally
                {
                    WlanFreeMemory(list);
                }
            }
            return networks;
        }

        /// <summary>
        /// Scans on every interface; gives the interfaces whose scan completed in time.
        /// </summary>
        public static async Task<IEnumerable<Guid>> ScanNetworksAsync(TimeSpan timeout)
        {
            List<Guid> ids;
            using (var client = new Client()) ids = client.GetInterfaces().Select(i => i.Id).ToList();
            var results = await Task.WhenAll(ids.Select(async id => (id, done: await RunAndWaitAsync(id,
                (handle, interfaceId) => WlanScan(handle, ref interfaceId, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero),
                [AcmScanComplete], [AcmScanFail], timeout))));
            return results.Where(r => r.done).Select(r => r.id).ToList();
        }

        public static Task<bool> ConnectNetworkAsync(Guid interfaceId, string profileName, BssType bssType, TimeSpan timeout)
            => RunAndWaitAsync(interfaceId, (handle, id) =>
            {
                var parameters = new WLAN_CONNECTION_PARAMETERS { strProfile = profileName, dot11BssType = (int)bssType };
                return WlanConnect(handle, ref id, ref parameters, IntPtr.Zero);
            }, [AcmConnectionComplete], [AcmConnectionAttemptFail], timeout);

        public static Task<bool> DisconnectNetworkAsync(Guid interfaceId, TimeSpan timeout)
            => RunAndWaitAsync(interfaceId, (handle, id) => WlanDisconnect(handle, ref id, IntPtr.Zero),
                [AcmDisconnected], [], timeout);

        /// <summary>
        /// Saves a profile from its XML, replacing one of the same name when overwrite is true;
        /// false when Windows refuses it.
        /// </summary>
        public static bool SetProfile(Guid interfaceId, ProfileType profileType, string profileXml, string? profileSecurity, bool overwrite)
        {
            using var client = new Client();
            return WlanSetProfile(client.Handle, ref interfaceId, (uint)profileType, profileXml, profileSecurity, overwrite, IntPtr.Zero, out _) == 0;
        }

        /// <summary>
        /// Starts the operation and waits for a success or failure notification from the same
        /// interface. A connection completes successfully only with a zero reason code.
        /// </summary>
        private static async Task<bool> RunAndWaitAsync(Guid interfaceId, Func<IntPtr, Guid, uint> start, uint[] successCodes, uint[] failureCodes, TimeSpan timeout)
        {
            using var client = new Client();
            var completion = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            WLAN_NOTIFICATION_CALLBACK callback = (data, _) =>
            {
                var notification = Marshal.PtrToStructure<WLAN_NOTIFICATION_DATA>(data);
                if (notification.NotificationSource != NotificationSourceAcm || notification.InterfaceGuid != interfaceId) return;
                if (successCodes.Contains(notification.NotificationCode))
                    // WLAN_CONNECTION_NOTIFICATION_DATA holds its reason code after mode, profile
                    // name (256 chars), SSID (36 bytes), BSS type and security flag.
                    completion.TrySetResult(notification.NotificationCode != AcmConnectionComplete || Marshal.ReadInt32(notification.pData, 560) == 0);
                else if (failureCodes.Contains(notification.NotificationCode))
                    completion.TrySetResult(false);
            };
            Check(WlanRegisterNotification(client.Handle, NotificationSourceAcm, false, callback, IntPtr.Zero, IntPtr.Zero, out _));
            try
            {
                if (start(client.Handle, interfaceId) != 0) return false;
                return await completion.Task.WaitAsync(timeout).ConfigureAwait(false);
            }
            catch (TimeoutException)
            {
                return false;
            }
            finally
            {
                WlanRegisterNotification(client.Handle, NotificationSourceNone, false, null, IntPtr.Zero, IntPtr.Zero, out _);
                GC.KeepAlive(callback);
            }
        }

        private static void Check(uint result)
        {
            if (result != 0) throw new System.ComponentModel.Win32Exception((int)result);
        }

        private sealed class Client : IDisposable
        {
            public Client() => Check(WlanOpenHandle(ClientVersion, IntPtr.Zero, out _, out Handle));

            public readonly IntPtr Handle;

            public List<InterfaceInfo> GetInterfaces()
            {
                Check(WlanEnumInterfaces(Handle, IntPtr.Zero, out var list));
                try
                {
                    int count = Marshal.ReadInt32(list);
                    int size = Marshal.SizeOf<WLAN_INTERFACE_INFO>();
                    return Enumerable.Range(0, count)
                        .Select(i => Marshal.PtrToStructure<WLAN_INTERFACE_INFO>(list + 8 + i * size))
                        .Select(info => new InterfaceInfo(info.InterfaceGuid)).ToList();
                }
                finally
                {
                    WlanFreeMemory(list);
                }
            }

            public void Dispose() => WlanCloseHandle(Handle, IntPtr.Zero);
        }

        #region wlanapi.dll
        private delegate void WLAN_NOTIFICATION_CALLBACK(IntPtr data, IntPtr context);

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct WLAN_INTERFACE_INFO
        {
            public Guid InterfaceGuid;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string strInterfaceDescription;
            public int isState;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct DOT11_SSID
        {
            public uint uSSIDLength;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)] public byte[] ucSSID;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct WLAN_AVAILABLE_NETWORK
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string strProfileName;
            public DOT11_SSID dot11Ssid;
            public int dot11BssType;
            public uint uNumberOfBssids;
            public int bNetworkConnectable;
            public uint wlanNotConnectableReason;
            public uint uNumberOfPhyTypes;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public int[] dot11PhyTypes;
            public int bMorePhyTypes;
            public uint wlanSignalQuality;
            public int bSecurityEnabled;
            public int dot11DefaultAuthAlgorithm;
            public int dot11DefaultCipherAlgorithm;
            public uint dwFlags;
            public uint dwReserved;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct WLAN_CONNECTION_PARAMETERS
        {
            public int wlanConnectionMode; // 0: connect with a saved profile
            public string strProfile;
            public IntPtr pDot11Ssid;
            public IntPtr pDesiredBssidList;
            public int dot11BssType;
            public uint dwFlags;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct WLAN_NOTIFICATION_DATA
        {
            public uint NotificationSource;
            public uint NotificationCode;
            public Guid InterfaceGuid;
            public uint dwDataSize;
            public IntPtr pData;
        }

        [DllImport("wlanapi.dll")]
        private static extern uint WlanOpenHandle(uint dwClientVersion, IntPtr pReserved, out uint pdwNegotiatedVersion, out IntPtr phClientHandle);

        [DllImport("wlanapi.dll")]
        private static extern uint WlanCloseHandle(IntPtr hClientHandle, IntPtr pReserved);

        [DllImport("wlanapi.dll")]
        private static extern void WlanFreeMemory(IntPtr pMemory);

        [DllImport("wlanapi.dll")]
        private static extern uint WlanEnumInterfaces(IntPtr hClientHandle, IntPtr pReserved, out IntPtr ppInterfaceList);

        [DllImport("wlanapi.dll")]
        private static extern uint WlanGetAvailableNetworkList(IntPtr hClientHandle, ref Guid pInterfaceGuid, uint dwFlags, IntPtr pReserved, out IntPtr ppAvailableNetworkList);

        [DllImport("wlanapi.dll")]
        private static extern uint WlanScan(IntPtr hClientHandle, ref Guid pInterfaceGuid, IntPtr pDot11Ssid, IntPtr pIeData, IntPtr pReserved);

        [DllImport("wlanapi.dll")]
        private static extern uint WlanConnect(IntPtr hClientHandle, ref Guid pInterfaceGuid, ref WLAN_CONNECTION_PARAMETERS pConnectionParameters, IntPtr pReserved);

        [DllImport("wlanapi.dll")]
        private static extern uint WlanDisconnect(IntPtr hClientHandle, ref Guid pInterfaceGuid, IntPtr pReserved);

        [DllImport("wlanapi.dll", CharSet = CharSet.Unicode)]
        private static extern uint WlanSetProfile(IntPtr hClientHandle, ref Guid pInterfaceGuid, uint dwFlags, string strProfileXml, string? strAllUserProfileSecurity, bool bOverwrite, IntPtr pReserved, out uint pdwReasonCode);

        [DllImport("wlanapi.dll")]
        private static extern uint WlanRegisterNotification(IntPtr hClientHandle, uint dwNotifSource, bool bIgnoreDuplicate, WLAN_NOTIFICATION_CALLBACK? funcCallback, IntPtr pCallbackContext, IntPtr pReserved, out uint pdwPrevNotifSource);
        #endregion
    }
}
