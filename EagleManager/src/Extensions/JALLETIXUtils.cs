/*
 * Checks installed driver and application versions against fixed minimums, identifies device types
 * from SSIDs and firmware, finds and probes serial ports, and runs the serial handshake that
 * switches a device's ghost mode on or off. The version checks read each product's DisplayVersion
 * from the Windows uninstall registry keys, and GetSoftwareUpdates gathers every outdated entry
 * into a list. Port discovery goes through WMI queries, and getSerialBtVirtualCOMPort returns "-"
 * when it finds nothing; the SerialBt* methods treat any name containing "-" as no port and do
 * nothing. The only mutable shared state is _lock, which serializes SerialBtEnable calls within
 * the process.
 */
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Windows.Storage;

namespace EagleManager.Extensions
{



    /// <summary>
    /// Stateless static helpers; every member is static, and apart from _lock the fields hold
    /// constant minimum versions or compile-time flags.
    /// </summary>
    public static class JALLETIXUtils
    {

        /// <summary>
        /// Minimum firmware per device type, compared through Version.TryParse, so leading zeros
        /// drop out: "03.05.21" becomes 3.5.21 and "1.03.08" becomes 1.3.8.
        /// </summary>
        static readonly string[] MINIMUM_FW_FOR_GHOST_MODE = {"03.05.21",
                                                              "1.03.08",
                                                              "1.03.07",
                                                              ""};

        /// <summary>
        /// The driver minimums below are parsed with new Version and compared to the major.minor
        /// part taken from the installed DisplayVersion, so each needs at least two numeric
        /// components.
        /// </summary>
        static readonly  string MINIMUM_FOCUSER_DRIVER_VERSION = "3.7";
        static readonly string MINIMUM_COVERCALIBRATOR_DRIVER_VERSION = "1.4";
        static readonly string MINIMUM_OBSERVINGCONDITIONS_DRIVER_VERSION = "3.2";
        static readonly string MINIMUM_SWITCH_DRIVER_VERSION = "3.3";
        /// <summary>
        /// Compared against a three-part version taken from the current user's uninstall entry: for
        /// example, an installed "0.9.28" is lower than 0.9.30 and gets reported as an update.
        /// </summary>
        static string MINIMUM_PLAY_VERSION = "0.9.30";

        static string MINIMUM_INTEL_WIFI_VERSION = "23.30.0.6";

        /// <summary>
        /// The order sets the probe order in searchEagle: every port is tried at 115200 before any
        /// port is tried at 9600.
        /// </summary>
        public static int[] AVAILABLE_COM_BAUDRATES = { 115200, 9600 };

        public const bool isMQTTSkySQMSenderEnabled = false;
        public const bool isSQMMapEnabled = false;

        public const GHOST_IMPLEMENTATION ghostImplementation = GHOST_IMPLEMENTATION.ghostWiFi_COM_SEARCH;

        /// <summary>
        /// Win32 CreateFile, used by checkComIsOpen to try opening a port exclusively; SetLastError
        /// lets the caller read the error code afterwards, and SafeFileHandle owns the native
        /// handle.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        internal static extern SafeFileHandle CreateFile(
        string lpFileName,
        int dwDesiredAccess,
        int dwShareMode,
        IntPtr securityAttrs,
        int dwCreationDisposition,
        int dwFlagsAndAttributes,
        IntPtr hTemplateFile);

        /// <summary>
        /// Returns the same fixed value as the ghostImplementation constant; nothing here depends
        /// on runtime state.
        /// </summary>
        public static GHOST_IMPLEMENTATION GhostModeImplementation()
        {
            return GHOST_IMPLEMENTATION.ghostWiFi_COM_SEARCH;
        }

        /// <summary>
        /// SerialBtEnable holds this lock while it opens a port and runs the enable handshake, so
        /// two enable sequences in this process cannot interleave.
        /// </summary>
        static readonly object _lock = new object();
        /// <summary>
        /// Availability means only that a particular folder exists under the 32-bit Program Files
        /// directory; no file or version inside it is checked, and the check runs again on each
        /// get.
        /// </summary>
        public static bool IsGhostModeAvailable
        {
            get
            {
                bool ret = false;
                // ProgramFilesX86 gives the 32-bit Program Files path, so the folder is looked for
                // there and not under the 64-bit Program Files.
                string com0com_path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "com0com");
               
                if (Directory.Exists(com0com_path))
                {
                    ret = true;
                }
                return ret;
            }
        }

        /// <summary>
        /// Maps an SSID to a device type through case-sensitive substring tests; a null ssid
        /// throws, and an SSID with no known marker gives UNKNOWN.
        /// </summary>
        public static JALLETIXType jalletixDeviceIdentify(string ssid)
        {
            var ret = JALLETIXType.UNKNOWN;

            // The tests run in order, so an SSID holding markers for more than one type gets the
            // first matching type, with FOCUSER checked first.
            if (ssid.Contains("ESATTO") || ssid.Contains("SESTOSENSO"))
            {
                ret = JALLETIXType.FOCUSER;
            }
            else if (ssid.Contains("ALTO"))
            {
                ret = JALLETIXType.COVER;
            }
            else if (ssid.Contains("GIOTTO"))
            {
                ret = JALLETIXType.FLATFIELD;
            }
            return ret;
        }
        /// <summary>
        /// Decides whether a device supports ghost mode from its id, type and firmware string: one
        /// device id substring passes on its own, and otherwise the firmware must parse and be at
        /// least the table minimum; an unparsable firmware such as "abc" gives false.
        /// </summary>
        public static bool CheckGHOST(string deviceId, JALLETIXType type, string fw)
        {
            // This device id passes before any firmware or type check, so even an UNKNOWN type or
            // an empty fw string returns true.
            if (deviceId.Contains("SESTOSENSO3"))
                return true;

            // MINIMUM_FW_FOR_GHOST_MODE is indexed by the enum's integer value, so the order of
            // its entries has to follow JALLETIXType. An empty entry fails TryParse and gives
            // false for that type.
            if (type != JALLETIXType.UNKNOWN && Version.TryParse(MINIMUM_FW_FOR_GHOST_MODE[(int)type], out Version min))
            {
                // Example: fw "1.3.10" parses to 1.3.10, and against a minimum of "1.03.08"
                // (1.3.8) the comparison 10 ≥ 8 in the third component returns true.
                if (Version.TryParse(fw, out Version current) && (current >= min))
                    return true;
            }

            return false;
        }


        /// <summary>
        /// Indexes the firmware table directly with the enum's integer value, with no UNKNOWN check
        /// as in CheckGHOST; the result can be the empty entry.
        /// </summary>
        public static string getRequiredFW(JALLETIXType type)
        {
            return MINIMUM_FW_FOR_GHOST_MODE[(int)type];
        }

        public static string getRequiredAscomFocuserRev()
        {
            return MINIMUM_FOCUSER_DRIVER_VERSION;
        }

        public static string getRequiredAscomOCRev()
        {
            return MINIMUM_OBSERVINGCONDITIONS_DRIVER_VERSION;
        }

        public static string getRequiredAscomSwitchRev()
        {
            return MINIMUM_SWITCH_DRIVER_VERSION;
        }

        public static string getRequiredAscomCoverRev()
        {
            return MINIMUM_COVERCALIBRATOR_DRIVER_VERSION;
        }

        public static string getRequiredPLAYRev()
        {
            return MINIMUM_PLAY_VERSION;
        }

        
        /// <summary>
        /// Checks the installed drivers and applications against the minimum required versions.
        /// </summary>
        /// <returns>
        /// empty list if if no updates is detected
        /// a list containing driver and version info is returned in case of update is detected
        /// </returns>
        public static List<JalletixSoftwareUpdateVersionInfo> GetSoftwareUpdates()
        {
            // Each entry is added only when its check fails and a version string was read; a
            // product that is not installed leaves the version empty and so is never listed as
            // needing an update.
            var updateVersionInfo = new List<JalletixSoftwareUpdateVersionInfo>();

            // Focuser Driver
            if (!isASCOMFocuserDriverSupported(out string currentRev) && currentRev != null && currentRev.Length > 0)
            {

                // The version shown as current is the trimmed one the check parsed (major.minor
                // for drivers), not the raw registry string.
                updateVersionInfo.Add(new JalletixSoftwareUpdateVersionInfo
                {
                    DriverName = "JALLETIX ASCOM Focuser",
                    CurrentRev = currentRev,
                    RequiredRev = getRequiredAscomFocuserRev()
                });
            }

            // Cover calibrator Driver
            if (!isASCOMCoverCalibratorDriverSupported(out currentRev) && currentRev != null && currentRev.Length > 0)
            {
                updateVersionInfo.Add(new JalletixSoftwareUpdateVersionInfo
                {
                    DriverName = "JALLETIX ASCOM Cover Calibrator",
                    CurrentRev = currentRev,
                    RequiredRev = getRequiredAscomCoverRev()
                });
            }

            // Observing Conditions Driver
            if (!isASCOMObservingConditionsDriverSupported(out currentRev) && currentRev != null && currentRev.Length > 0)
            {
                updateVersionInfo.Add(new JalletixSoftwareUpdateVersionInfo
                {
                    DriverName = "JALLETIX ASCOM Observing Conditions",
                    CurrentRev = currentRev,
                    RequiredRev = getRequiredAscomOCRev()
                });
            }

            // Switch Driver
            if (!isASCOMSwitchDriverSupported(out currentRev) && currentRev != null && currentRev.Length > 0)
            {
                updateVersionInfo.Add(new JalletixSoftwareUpdateVersionInfo
                {
                    DriverName = "JALLETIX ASCOM Switch",
                    CurrentRev = currentRev,
                    RequiredRev = getRequiredAscomSwitchRev()
                });
            }

            // PLAY
            if (!isPlaySupported(out currentRev) && currentRev != null && currentRev.Length > 0)
            {
                updateVersionInfo.Add(new JalletixSoftwareUpdateVersionInfo
                {
                    DriverName = "PLAY",
                    CurrentRev = currentRev,
                    RequiredRev = getRequiredPLAYRev()
                });

            }

            return updateVersionInfo;
        }

        /// <summary>
        /// Reads DisplayVersion from the driver's 32-bit uninstall key and returns true when its
        /// major.minor part is at least the minimum; a missing key or value, or any parse or
        /// registry error, gives false with resCurrentRev left as "" unless it was set before the
        /// error.
        /// </summary>
        public static bool isASCOMFocuserDriverSupported(out String resCurrentRev)
        {
            bool resSupported = false;
            // The out value starts empty so that callers can tell "not installed" from "installed
            // but too old".
            resCurrentRev = "";
            try
            {
                // Check ASCOM Focuser Driver
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall\{a670a01f-e7af-49c9-aa67-b9fe518d7b35}_is1", false))
                {
                    if (key != null)
                    {
                        object value = key.GetValue("DisplayVersion");
                        if (value != null)
                        {
                            string inputString = value.ToString();
                            
                            string currentJALLETIXFocuserDriverVersion = "";
                            // Group 1 holds the leading digits.digits run; for "3.8.1" the first
                            // repetition takes "3.8" and the next cannot start at ".", so the
                            // group is "3.8".
                            Match match = Regex.Match(inputString, @"([0-9]+\.[0-9]+)*", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                            if (match.Success && match.Groups.Count > 1)
                            {
                                currentJALLETIXFocuserDriverVersion = match.Groups[1].Value;

                                // new Version throws on a string it cannot parse; the catch below
                                // turns that into false with no update reported.
                                var focuserVersionInstalled = new Version(currentJALLETIXFocuserDriverVersion);
                                var focuserVersionRequired = new Version(MINIMUM_FOCUSER_DRIVER_VERSION);
                                // The installed version is stored before the comparison, so
                                // GetSoftwareUpdates can show it even when the check fails.
                                if (resCurrentRev != null) resCurrentRev = currentJALLETIXFocuserDriverVersion;
                                if (focuserVersionInstalled >= focuserVersionRequired)
                                {
                                    resSupported = true;
                                };
                            }
                        }
                    }
                }
            } catch (Exception)
            {
                // do nothing
            }
            // Example: DisplayVersion "3.6.2" yields "3.6", which is below 3.7, so this returns
            // false with resCurrentRev "3.6".
            return resSupported;
        }

        /// <summary>
        /// Same flow as the focuser check, against the cover calibrator's uninstall key and
        /// minimum; for instance "1.5.0" yields 1.5 ≥ 1.4 and returns true.
        /// </summary>
        public static bool isASCOMCoverCalibratorDriverSupported(out String resCurrentRev)
        {
            bool resSupported = false;
            resCurrentRev = "";
            try
            {
                // Check ASCOM Cover Calibrator Driver
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall\{6f22f133-5a31-4cd6-9e51-3ad456eeb98f}_is1", false))
                {
                    if (key != null)
                    {
                        object value = key.GetValue("DisplayVersion");
                        if (value != null)
                        {
                            string inputString = value.ToString();
                            
                            string currentJALLETIXCoverCalibratorDriverVersion = "";
                            // Keeps only the leading major.minor, so a build or revision part in
                            // the registry string takes no part in the comparison.
                            Match match = Regex.Match(inputString, @"([0-9]+\.[0-9]+)*", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                            if (match.Success && match.Groups.Count > 1)
                            {
                                currentJALLETIXCoverCalibratorDriverVersion = match.Groups[1].Value;

                                var coverCalibratorVersionInstalled = new Version(currentJALLETIXCoverCalibratorDriverVersion);
                                var coverCalibratorVersionRequired = new Version(MINIMUM_COVERCALIBRATOR_DRIVER_VERSION);
                                if (resCurrentRev != null) resCurrentRev = currentJALLETIXCoverCalibratorDriverVersion;
                                if (coverCalibratorVersionInstalled >= coverCalibratorVersionRequired)
                                {
                                    resSupported = true;
                                };
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // do nothing
            }
            return resSupported;
        }

        /// <summary>
        /// Same flow as the focuser check, using the observing conditions driver's uninstall key
        /// and the 3.2 minimum.
        /// </summary>
        public static bool isASCOMObservingConditionsDriverSupported(out String resCurrentRev)
        {
            bool resSupported = false;
            resCurrentRev = "";
            try
            {
                // Check ASCOM Observing Conditions Driver
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall\{66647901-73a4-43e1-960d-dd91aaf44438}_is1", false))
                {
                    if (key != null)
                    {
                        object value = key.GetValue("DisplayVersion");
                        if (value != null)
                        {
                            string inputString = value.ToString();

                            string currentASCOMObservingConditionsDriverVersion = "";
                            // For "3.1.4" the group is "3.1", which is below 3.2, so the driver is
                            // reported with current revision "3.1".
                            Match match = Regex.Match(inputString, @"([0-9]+\.[0-9]+)*", RegexOptions.IgnoreCase);
                            if (match.Success && match.Groups.Count > 1)
                            {
                                currentASCOMObservingConditionsDriverVersion = match.Groups[1].Value;

                                var observingConditionsInstalledVersion = new Version(currentASCOMObservingConditionsDriverVersion);

                                var observingConditionsRequiredVersion = new Version(MINIMUM_OBSERVINGCONDITIONS_DRIVER_VERSION);
                                if (resCurrentRev != null) resCurrentRev = currentASCOMObservingConditionsDriverVersion;
                                if (observingConditionsInstalledVersion >= observingConditionsRequiredVersion)
                                {
                                    resSupported = true;
                                };
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // do nothing
            }
            return resSupported;
        }

        /// <summary>
        /// Same flow as the focuser check, using the switch driver's uninstall key and the 3.3
        /// minimum.
        /// </summary>
        public static bool isASCOMSwitchDriverSupported(out String resCurrentRev)
        {
            bool resSupported = false;
            resCurrentRev = "";
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall\{2ab2ef35-9fc6-4039-baf2-2a3049c22e72}_is1", false))
                {
                    if (key != null)
                    {
                        object value = key.GetValue("DisplayVersion");
                        if (value != null)
                        {
                            string inputString = value.ToString();
                            
                            string currentASCOMSwitchDriverVersion = "";
                            // Only major.minor is compared: "3.3.9" and "3.3.0" both count as 3.3
                            // and pass.
                            Match match = Regex.Match(inputString, @"([0-9]+\.[0-9]+)*", RegexOptions.IgnoreCase);
                            if (match.Success && match.Groups.Count > 1)
                            {
                                currentASCOMSwitchDriverVersion = match.Groups[1].Value;

                                var switchInstalledVersion = new Version(currentASCOMSwitchDriverVersion);
                                var switcRequiredVersion = new Version(MINIMUM_SWITCH_DRIVER_VERSION);
                                if (resCurrentRev != null) resCurrentRev = currentASCOMSwitchDriverVersion;
                                if (switchInstalledVersion >= switcRequiredVersion)
                                {
                                    resSupported = true;
                                };
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // do nothing
            }
            return resSupported;
        }

        /// <summary>
        /// Like the driver checks, but reads the per-user uninstall key under HKEY_CURRENT_USER and
        /// compares three components instead of two.
        /// </summary>
        public static bool isPlaySupported(out String resCurrentRev)
        {
            bool resSupported = false;
            resCurrentRev = "";
            try
            {
                // The path has no WOW6432Node part because this entry is read from the current
                // user's hive, not from HKEY_LOCAL_MACHINE.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall\PLAY", false))
                {
                    if (key != null)
                    {
                        object value = key.GetValue("DisplayVersion");
                        if (value != null)
                        {
                            string inputString = value.ToString();
                            
                            string playVersion = "";
                            Match match = Regex.Match(inputString, @"([0-9]+\.[0-9]+\.[0-9]+)*", RegexOptions.IgnoreCase);
                            if (match.Success && match.Groups.Count > 1)
                            {
                                playVersion = match.Groups[1].Value;

                                // A two-part string such as "0.9" captures nothing under this
                                // pattern; new Version("") then throws, and the catch returns
                                // false with an empty revision.
                                var playInstalledVersion = new Version(playVersion);
                                var playRequiredVersion = new Version(MINIMUM_PLAY_VERSION);
                                if (resCurrentRev != null) resCurrentRev = playVersion;
                                if (playInstalledVersion >= playRequiredVersion)
                                {
                                    resSupported = true;
                                };
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // do nothing
            }
            return resSupported;
        }


        /// <summary>
        /// Scans every subkey of the 32-bit uninstall key and stops at the first whose DisplayName
        /// contains appName, ignoring case; that entry's DisplayVersion goes out, and it is null if
        /// the entry has no version.
        /// </summary>
        private static bool searchWin32App(string appName, out String resCurrentRev)
        {
            bool searchOk = false;
            // On 64-bit Windows, WOW6432Node is where 32-bit installers register, so this list is
            // separate from the one searchWin64App reads.
            string uninstallKey = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";
            resCurrentRev = "";
            using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(uninstallKey))
            {
                if (rk != null)
                {
                    foreach (string sk in rk.GetSubKeyNames())
                    {
                        using (RegistryKey skey = rk.OpenSubKey(sk))
                        {
                            var displayName = skey.GetValue("DisplayName");
                            var displayVersion = skey.GetValue("DisplayVersion");
                            
                            // Both sides are lowercased, so "play" matches a DisplayName of "PLAY
                            // Suite"; subkeys come in registry enumeration order, so with several
                            // matches the first enumerated one wins.
                            if (displayName != null && displayName.ToString().ToLower().Contains(appName.ToLower()))
                            {
                                // A direct cast: it yields null when the value is missing and
                                // throws if DisplayVersion is stored as a non-string type.
                                resCurrentRev = (string)displayVersion;
                                searchOk = true;
                                break;
                            }
                        }
                    }
                }
            }
            return searchOk;
        }

        /// <summary>
        /// Same search as searchWin32App, but over the native uninstall key, where 64-bit
        /// installers register.
        /// </summary>
        private static bool searchWin64App(string appName, out String resCurrentRev)
        {
            bool searchOk = false;
            // Without WOW6432Node; the registry view comes from the default OpenSubKey behaviour
            // of the running process.
            string uninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
            resCurrentRev = "";
            using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(uninstallKey))
            {
                if (rk != null)
                {
                    foreach (string sk in rk.GetSubKeyNames())
                    {
                        using (RegistryKey skey = rk.OpenSubKey(sk))
                        {
                            var displayName = skey.GetValue("DisplayName");
                            var displayVersion = skey.GetValue("DisplayVersion");
                            if (displayName != null && displayName.ToString().ToLower().Contains(appName.ToLower()))
                            {
                                resCurrentRev = (string)displayVersion;
                                searchOk = true;
                                break;
                            }
                        }
                    }
                }
            }
            return searchOk;
        }

        /// <summary>
        /// Extension method; example: 20 °C gives 20 * 9 / 5 + 32 = 68 °F, and the arithmetic stays
        /// in double because celsius is a double.
        /// </summary>
        public static double Celsius2Fahrenheit(this double celsius)
        {
            return ((celsius * 9 / 5) + 32);
        }

        /// <summary>
        /// Inverse of Celsius2Fahrenheit: 212 °F gives (212 - 32) * 5 / 9 = 100 °C.
        /// </summary>
        public static double Fahrenheit2Celsius(double fahrenheit)
        {
            return ((fahrenheit - 32) * 5 / 9);
        }

        

        /// <summary>
        /// given a physical address return the relevant COM port name
        /// </summary>
        /// <param name="mac">Mac address in physical address format: only upper case characters and numebrs with no HEPHEN nor colon separation</param>
        /// <returns>port name (ie COM7) or '-' if not found</returns> 
        public static string getSerialBtVirtualCOMPort(string mac)
        {
            // "-" is the not-found result; the SerialBt* methods check for "-" and skip the port.
            var comPortName = "-";
            // Queries WMI for all serial ports; each row gives its display Name, DeviceID and
            // PNPDeviceID.
            ManagementObjectSearcher searcher =
            new ManagementObjectSearcher("root\\CIMV2",
            "SELECT * FROM Win32_SerialPort");

            // Projects only the three properties used below; the query runs lazily when the
            // foreach enumerates it.
            var portnames = from ManagementObject s in searcher.Get().Cast<ManagementObject>()
                            select new
                            {
                                Name = s["Name"],
                                DeviceId = s["DeviceID"],
                                PNPDeviceID = s["PNPDeviceID"]
                            };
            foreach (var x in portnames)
            {
                var pnpId = x.PNPDeviceID.ToString();

                // Only Bluetooth-enumerated ports are considered; USB and other serial ports are
                // skipped.
                if (pnpId.Contains("BTHENUM"))
                {
                    // Takes the fifth '&'-separated field of the PnP id and cuts it at '_'; an id
                    // with fewer than five fields throws here, and that exception is not caught in
                    // this method.
                    string dongle = pnpId.Split('&')[4].Split('_')[0];  //dongle physical address
                    // A valid address is 12 characters long and not all zeros; the match is a
                    // substring test against an uppercased address, so mac must already be
                    // uppercase with no separators.
                    if (dongle.Length == 12 && dongle != "000000000000" && dongle.ToUpper().Contains(mac))
                    {
                        // The display name carries the port in parentheses, so the regex pulls out
                        // the COMn token from it.
                        Match match = Regex.Match(x.Name.ToString(), @"(COM[0-9]+)", RegexOptions.IgnoreCase);
                        if (match.Success && match.Groups.Count > 1)
                        {
                            // The loop does not break, so when several ports match, the last one
                            // enumerated wins.
                            comPortName = match.Groups[1].Value;                            
                        }
                    }
                }
            }
  

            return comPortName;
        }


        /// <summary>
        /// Returns true when the port cannot be opened exclusively; any CreateFile failure, whether
        /// the port is busy or missing, counts as open.
        /// </summary>
        public static bool checkComIsOpen(string portName)
        {
            bool retval = false;
            // GENERIC_READ does not fit in an int, so the call below casts inside unchecked to
            // pass the bit pattern unchanged.
            const uint GENERIC_READ = 0x80000000;
            const uint GENERIC_WRITE = 0x40000000;
            // A creation disposition of 3 opens only an existing device and never creates a file.
            const uint OPEN_IF_EXISTING = 3;
            const uint FILE_FLAG_OVERLAPPED = 0x40000000;
            try
            {
                // The \\.\ prefix opens the device namespace, which port names of COM10 and above
                // require; a share mode of 0 asks for exclusive access.
                var handle = CreateFile(@"\\.\" + portName, unchecked((int)GENERIC_READ | (int)GENERIC_WRITE),
                0, IntPtr.Zero, (int)OPEN_IF_EXISTING, (int)FILE_FLAG_OVERLAPPED, IntPtr.Zero);

                // An invalid handle means the exclusive open failed, so the port counts as in use.
                if (handle.IsInvalid)
                {
                    retval = true;
                }
                // A successful test handle is closed at once so the check does not keep the port
                // busy.
                handle.Close();

            }
            catch (Exception)
            {
                // do nothing
            }
            return retval;
        }


        public static bool checkComIsOpen3(string portName)
        {
            bool retval = false;

            using (var searcher = new ManagementObjectSearcher("SELECT * FROM WIN32_SerialPort"))
            {
                var ports = SerialPort.GetPortNames();
                var mngObj = searcher.Get().Cast<ManagementBaseObject>().ToList();
                var list = (ports.Join(mngObj, n => n, p => p["DeviceID"].ToString(), (n, p) => n + " - " + p["Caption"]?.ToString())).ToList();
            }

            try {                
            }
            finally
            {
                retval = true;
               
            }
           

            return retval;
        }

        /// <summary>
        /// Derives a key from the low 32 bits of seed: each of four rounds XORs the next lowest
        /// byte into the hash, multiplies it (wrapping modulo 2^32 since hash is uint), then folds
        /// the high bits down with an XOR shift.
        /// </summary>
        private static long calcKey(long seed)
        {
            uint hash = 0x7D982C71;
            // Exactly four rounds, one per byte, so seed bits above bit 31 never affect the key.
            for (int i = 0; i < 4; ++i)
            {
                hash ^= (uint)(seed & 0xFF);
                hash *= 0x5bd1e995;
                hash ^= hash >> 15;
                seed >>= 8;
            }
            // The mask keeps the low 28 bits, so the result lies between 0 and 268435455; a result
            // of 0 is taken by serialBTEnableSequence as CALCKEY_ERROR.
            return (long) (hash & 0x0FFFFFFF);
        }

        /// <summary>
        /// Result codes of the ghost-mode serial calls; ENABLED is 0 and the rest follow in
        /// declaration order.
        /// </summary>
        public enum SerialOverBTConnectionError
        {
            ENABLED = 0,
            DISABLED,
            PORT_ERROR,
            SEED_ERROR1,
            SEED_ERROR2,
            SEED_ERROR3,
            CALCKEY_ERROR,
            IDSET_ERROR,
            PORT_CLOSED_ERROR,
            ERROR
        }

        /// <summary>
        /// Runs three request/response exchanges on an already open port: read a seed, send the key
        /// derived from it, then read the status; a ReadLine timeout throws to the caller, which
        /// reports PORT_ERROR.
        /// </summary>
        private static SerialOverBTConnectionError serialBTEnableSequence(SerialPort sport)
        {
            string line;
            long calcKeyValue = 0;
            SerialOverBTConnectionError retval = SerialOverBTConnectionError.ERROR;

            // Requests, sent as single JSON lines, ask for the seed; the reply is expected as one
            // line ending in the port's newline.
            String cmd1 = "{\"req\":{\"get\":{\"GHOSTMODE\":{\"GHOSTSEED\":\"\"}}}}";
            sport.WriteLine(cmd1);
            // The timeout is set after the write but before the read, so each ReadLine waits up to
            // 1000 ms.
            sport.ReadTimeout = 1000; //hopefully enought to wait for the very first answer

            line = sport.ReadLine();
            if (line.Length > 0)
            {
                // The seed must be an unquoted decimal number; for a reply containing
                // "GHOSTSEED":12345, group 1 is "12345".
                Match match = Regex.Match(line, "\"GHOSTSEED\":([0-9]+)", RegexOptions.IgnoreCase);
                if (match.Success && match.Groups.Count > 1)
                {
                    if (match.Groups.Count > 0 && Int64.TryParse(match.Groups[1].Value, out long res))
                    {
                        // Example: seed 12345 passes through calcKey, and the key goes out in the
                        // next request as its decimal string.
                        calcKeyValue = calcKey(res);
                    }
                    else
                    {
                        retval = SerialOverBTConnectionError.SEED_ERROR1;
                    }
                } else
                {
                    retval = SerialOverBTConnectionError.SEED_ERROR2;
                }
            }
            else
            {
                retval = SerialOverBTConnectionError.SEED_ERROR3;
            };

            // A zero key, from a failed seed read or a key that hashed to zero, skips the set
            // request so no key is sent.
            if (calcKeyValue != 0)
            {
                // The key is sent as a quoted decimal string in GHOSTID; the set reply is read
                // only to consume it, and its content is not checked.
                String cmd = "{\"req\":{\"set\":{\"GHOSTMODE\":{\"GHOSTID\":\"" + calcKeyValue.ToString() + "\"}}}}";

                sport.WriteLine(cmd);
                sport.ReadTimeout = 1000; //hopefully enought to wait for the very first answer

                line = sport.ReadLine();
            }  else
            {
               retval = SerialOverBTConnectionError.CALCKEY_ERROR;
            }

            // The status reply decides the returned code: ENABLED when it contains the lowercase
            // text "enabled", otherwise IDSET_ERROR.
            cmd1 = "{\"req\":{\"get\":{\"GHOSTMODE\":{\"GHOSTSTATUS\":\"\"}}}}";
            sport.WriteLine(cmd1);

            sport.ReadTimeout = 1000; //hopefully enought to wait for the very first answer

            // This test is case-sensitive, unlike the lowercased test in SerialBtVerifyEnable.
            line = sport.ReadLine();
            if (line.Contains("enabled"))
            {
                retval = SerialOverBTConnectionError.ENABLED;
            }
            else
            {
                retval = SerialOverBTConnectionError.IDSET_ERROR;
            }

            return retval;
        }

        /// <summary>
        /// Opens the port at 115200 8N1, runs the full enable sequence and closes the port; it has
        /// no await, so it runs synchronously on the calling thread.
        /// </summary>
        public static async Task<SerialOverBTConnectionError> SerialBtEnable(String port)
        {
            SerialOverBTConnectionError retval = SerialOverBTConnectionError.ERROR;
            // The port object is created even for the "-" name, but it is opened only after the
            // check below.
            SerialPort _serialPort = new SerialPort(port, 115200, Parity.None, 8, StopBits.One);
            // Holding _lock for the whole open, handshake and close keeps concurrent enable calls
            // from sharing the device.
            lock (_lock)
            {
                // "-" is the not-found result of getSerialBtVirtualCOMPort; such a name leaves the
                // result as ERROR.
                if (!port.Contains("-"))
                {
                    try
                    {
                        // If Open throws, control moves to the catch and then the finally, where
                        // the port is still closed, so the caller gets PORT_CLOSED_ERROR and not
                        // PORT_ERROR.
                        if (!_serialPort.IsOpen) _serialPort.Open();

                        retval = serialBTEnableSequence(_serialPort);
                    }
                    catch (Exception)
                    {
                        retval = SerialOverBTConnectionError.PORT_ERROR;
                    }
                    finally
                    {
                        // The finally runs after the catch, so its result replaces the catch's
                        // whenever the port is not open at this point.
                        if (_serialPort.IsOpen)
                        {
                            _serialPort.Close();
                        }
                        else
                        {
                            retval = SerialOverBTConnectionError.PORT_CLOSED_ERROR;
                        }
                    }
                }
            }

            return retval;
        }

        /// <summary>
        /// First reads the status and runs the full enable sequence only when the device does not
        /// already report enabled; unlike SerialBtEnable, it does not take _lock.
        /// </summary>
        public static SerialOverBTConnectionError SerialBtVerifyEnable(String port)
        {
            SerialOverBTConnectionError retval = SerialOverBTConnectionError.ERROR;
            SerialPort _serialPort = new SerialPort(port, 115200, Parity.None, 8, StopBits.One);

            if (!port.Contains("-"))
            {

                try
                {
                    if (!_serialPort.IsOpen) _serialPort.Open();

                    // The status query comes first, so an already enabled device is not sent a new
                    // key.
                    String cmd1 = "{\"req\":{\"get\":{\"GHOSTMODE\":{\"GHOSTSTATUS\":\"\"}}}}";
                    _serialPort.WriteLine(cmd1);
                    _serialPort.ReadTimeout = 1000; //hopefully enought to wait for the very first answer
                    string line = _serialPort.ReadLine();
                    // The lowercased test also accepts "Enabled"; an empty line or any other text
                    // starts the seed/key handshake on the port that is already open.
                    if (line.Length <= 0 || !line.ToLower().Contains("enabled"))
                    {
                        retval = serialBTEnableSequence(_serialPort);
                    }   else
                    {
                        retval = SerialOverBTConnectionError.ENABLED;
                    }
                }
                catch (Exception)
                {
                    retval = SerialOverBTConnectionError.PORT_ERROR;
                }
                finally
                {
                    if (_serialPort.IsOpen)
                    {
                        _serialPort.Close();
                    } else
                    {
                        retval = SerialOverBTConnectionError.PORT_CLOSED_ERROR;
                    }
                }
            }

            return retval;
        }



        /// <summary>
        /// Clears the device's ghost id and confirms it; without a positive confirmation the result
        /// stays ERROR, and unlike the enable paths a closed port does not give PORT_CLOSED_ERROR.
        /// </summary>
        public static async Task<SerialOverBTConnectionError> SerialBtDisable(String port)
        {
            SerialOverBTConnectionError retval = SerialOverBTConnectionError.ERROR;
            SerialPort _serialPort = new SerialPort(port, 115200, Parity.None, 8, StopBits.One);
            String cmd1;

            if (!port.Contains("-"))
            {
                try
                {
                    if (!_serialPort.IsOpen) _serialPort.Open();

                    // An all-zero GHOSTID is what this method sends to switch ghost mode off.
                    cmd1 = "{\"req\":{\"set\":{\"GHOSTMODE\":{\"GHOSTID\":\"000000\"}}}}";
                    _serialPort.WriteLine(cmd1);
                    _serialPort.ReadTimeout = 1000;
                    var line1 = _serialPort.ReadLine();
                    // A 100 ms pause between clearing the id and asking for the status; this is
                    // the only await in the method.
                    await Task.Delay(100);
                    cmd1 = "{\"req\":{\"get\":{\"GHOSTMODE\":{\"GHOSTSTATUS\":\"\"}}}}";
                    _serialPort.WriteLine(cmd1);
                    _serialPort.ReadTimeout = 1000;
                    var line = _serialPort.ReadLine();
                    // Either a "done" acknowledgement of the set or a "disabled" status counts as
                    // success, so one of the two replies is enough.
                    if (line1.Contains("done") || line.Contains("disabled"))
                    {
                        retval = SerialOverBTConnectionError.DISABLED;
                    }
                }
                catch (Exception)
                {
                    retval = SerialOverBTConnectionError.PORT_ERROR;
                }
                finally
                {
                    if (_serialPort.IsOpen)
                    {
                        _serialPort.Close();
                    }
                }
            }

            return retval;
        }

        /// <summary>
        /// Returns true if any HTTP response arrives; every exception, including a WebException for
        /// an error status or a timeout, returns false.
        /// </summary>
        public static async Task<bool> CheckForInternetConnection(int timeoutMs = 1000, string? url = null)
        {
            try
            {
                // Without an explicit url, the target comes from the installed UI culture: "fa"
                // and "zh" prefixes each get their own site, and every other culture gets the
                // default.
                if (url == null)
                {
                    var ci = System.Globalization.CultureInfo.InstalledUICulture;
                    url = ci != null && ci.Name.StartsWith("fa") ? "http://www.aparat.com"
                             : ci != null && ci.Name.StartsWith("zh") ? "http://www.baidu.com"
                             : "http://google.com";
                }
                // KeepAlive is off so each check uses a new connection and does not reuse one from
                // an earlier call.
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.KeepAlive = false;
                request.Timeout = timeoutMs;

                // FromAsync wraps the Begin/End pair as a task; the response is disposed at once
                // because only its arrival matters.
                using var response = (HttpWebResponse)await Task.Factory
                    .FromAsync(request.BeginGetResponse, request.EndGetResponse, null);
                return true;
            }
            catch
            {
                // The bare catch covers every failure type, so callers never see an exception from
                // this method.
                return false;
            }
        }

        // Delete a folder's contents recursively
        public static void RecursiveDelete(
            DirectoryInfo baseDir)
        {
            // A missing directory is a no-op rather than an error.
            if (!baseDir.Exists)
                return;

            // Subdirectories are removed depth-first before the parent.
            foreach (var dir in baseDir.EnumerateDirectories())
            {
                RecursiveDelete(dir);
            }
            // Delete(true) removes baseDir itself along with anything left inside it, so the
            // folder is gone afterwards, not just emptied.
            baseDir.Delete(true);
        }

        /// <summary>
        /// Escapes a value for a quoted WQL literal; null passes through as null.
        /// </summary>
        private static string escapeWqlValue(string value)
        {
            // Backslashes are doubled before quotes are escaped; the other order would double the
            // backslash just added before each quote. Example: O'a\b becomes O\'a\\b.
            return value?.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        /// <summary>
        /// Looks up the first PnP entity whose Caption contains "(" followed by the port name, and
        /// returns true if that caption mentions "Serial over Bluetooth"; no matching entity gives
        /// false.
        /// </summary>
        public static bool isBluetoothPort(string comport)
        {
            bool retval = false;

            // ToList runs the WMI query at once; FirstOrDefault then keeps only the first caption,
            // or null when nothing matched.
            var portnames = (from ManagementBaseObject p in new ManagementObjectSearcher(
                    string.Format("SELECT * FROM Win32_PnPEntity WHERE Caption like '%({0}%'", escapeWqlValue(comport))).Get().Cast<ManagementBaseObject>().ToList()
                             select p["Caption"].ToString()).FirstOrDefault();
            if (portnames != null)
            {
                // The test is a case-sensitive substring match on the caption text.
                retval = (portnames.Contains("Serial over Bluetooth"));
            }

            return retval;
        }

        /// <summary>
        /// Same lookup as isBluetoothPort, but matching and reading the entity's Name property
        /// instead of Caption.
        /// </summary>
        public static bool isBluetoothPort2(string comport)
        {
            bool retval = false;

            var portnames = (from ManagementBaseObject p in new ManagementObjectSearcher(
                    string.Format("SELECT * FROM Win32_PnPEntity WHERE Name like '%({0}%'", escapeWqlValue(comport))).Get().Cast<ManagementBaseObject>().ToList()
                             select p["Name"].ToString()).FirstOrDefault();
            if (portnames != null)
            {
                retval = (portnames.Contains("Serial over Bluetooth"));
            }

            return retval;
        }

        /// <summary>
        /// Returns the version of the last signed driver whose manufacturer matches the query and
        /// whose device name contains "wi-fi", ignoring case; null if none does.
        /// </summary>
        public static Version? getIntelDriverVersion()
        {
            // WQL LIKE with % wildcards on both sides matches the manufacturer text anywhere in
            // the string.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnPSignedDriver WHERE Manufacturer LIKE '%Intel%'");
            Version? retval = null;

            foreach (ManagementObject driver in searcher.Get())
            {
                // The as-cast and ?. make a missing DeviceName a non-match instead of an
                // exception.
                if ((driver["DeviceName"] as string)?.ToLower().Contains("wi-fi") == true)
                        {
                    string driverVersion = driver["DriverVersion"] as string;
                    // The loop does not break, so each later match overwrites the earlier one; a
                    // version string that new Version cannot parse throws to the caller.
                    retval = new Version(driverVersion);
                    
                }
            }

            return retval;
        }

        /// <summary>
        /// Returns true when no matching Wi-Fi driver is found or its version is at least the
        /// minimum; only a detected, lower version gives false.
        /// </summary>
        public static bool isWiFiDriverUpdatedOrNotDetected()
        {
            bool retval = true;
            var currentVersion = getIntelDriverVersion();
            Version? requiredVersion = null;
            // An undetected driver leaves retval at its initial true.
            if (currentVersion != null)
            {
                requiredVersion = new Version(MINIMUM_INTEL_WIFI_VERSION);
                if (currentVersion < requiredVersion)
                {
                    retval = false;
                }
            }

            return retval;
        }

        /// <summary>
        /// Opens a local file with the system's default handler for its type, through the WinRT
        /// storage and launcher APIs; all failures are swallowed.
        /// </summary>
        public static async Task OpenLocalPdfAsync(string filePath)
        {
            try
            {
                // A null or empty path returns before any WinRT call.
                if (string.IsNullOrEmpty(filePath)) return;
                // GetFileFromPathAsync needs an absolute path; a relative or missing path throws
                // and is swallowed by the catch below.
                StorageFile pdfStorageFile = await StorageFile.GetFileFromPathAsync(filePath);
                // The result of LaunchFileAsync is ignored, so a launch that does not start
                // produces no error either.
                await Windows.System.Launcher.LaunchFileAsync(pdfStorageFile);
            }
            catch (Exception) { }
            return;
        }

        /// <summary>
        /// Search an EAGLE connected via USB. It check first all the connected serialport interfaces and 
        /// then sends a '#GR!' command. If a 'GR' answer is received, an EAGLE is detected.
        /// </summary>
        /// <returns>An objet containing COM name and BaudRate if found, null otherwise.</returns>


        public static ComScanResult searchEagle()
        {
            // This list of port names is not used below; the candidates come from the WMI query
            // instead.
            string[] ports = SerialPort.GetPortNames();
            List<string> portList = new();
            IEnumerable<string?> portNames = null;

            try
            {
                // Takes the captions of PnP entities that contain "(COM"; a WMI failure is
                // swallowed and leaves portNames null, so no ports are probed.
                portNames = (from ManagementBaseObject p in new ManagementObjectSearcher(
                        "SELECT * FROM Win32_PnPEntity WHERE Caption like '%(COM%'")
                        .Get().Cast<ManagementBaseObject>().ToList()
                             select p["Caption"].ToString());
            }
            catch (Exception) { }

            if (portNames != null)
            {
                foreach (var s in portNames)
                {
                    // Only captions that mention "USB Serial Port" become candidates, and each
                    // yields the first COMn token in the caption.
                    if (s.Contains("USB Serial Port"))
                    {
                        // The first digit must be 1–9, so a token such as COM0 is never taken from
                        // a caption.
                        string expr = @"COM[1-9][0-9]*";
                        Match match = Regex.Match(s, expr, RegexOptions.IgnoreCase);

                        if (match.Success)
                        {
                        portList.Add(match.Value);
                    }
                }
            }
            }

            // The baud rate is the outer loop, so a device at 9600 is found only after every port
            // has failed at 115200.
            foreach (int baudRate in AVAILABLE_COM_BAUDRATES)
            {
                foreach (string s in portList)
                {
                    try
                    {
                        SerialPort port = new();
                        port = new SerialPort(s, baudRate, Parity.None, 8, StopBits.One);
                        // 500 ms timeouts bound how long one silent port can stall the scan.
                        port.ReadTimeout = 500;
                        port.WriteTimeout = 500;
                        port.Open();
                        // Stale bytes are dropped so that the first '!' read belongs to the reply
                        // to this probe.
                        port.DiscardInBuffer();
                        byte[] rcvbuffer = new byte[32];
                        try
                        {
                            ComScanResult res = new ();
                            // The probe command is sent; the reply is read one byte at a time
                            // until '!' (0x21) arrives or 31 bytes have been read.
                            port.Write("#GR!\r\n");
                            int recByteLen = 0;
                            bool replyComplete = false;
                            do
                            {
                                // Each Read asks for one byte at the current offset; if nothing
                                // comes within ReadTimeout it throws TimeoutException, and the
                                // port is skipped.
                                recByteLen += port.Read(rcvbuffer, recByteLen, 1);
                                if (recByteLen > 0 && rcvbuffer[recByteLen - 1] == 0x21)
                                {
                                    replyComplete = true;
                                }
                            } while (!replyComplete && recByteLen < (32 - 1));

                            // Only the bytes actually received are decoded.
                            string reply = Encoding.UTF8.GetString(rcvbuffer, 0, recByteLen);

                            if (reply != null && reply.Contains("GR") && reply.Contains(";") && reply.Contains("!"))
                            {
                                // Keeps the text between the first ';' and the first '!'; for
                                // example, a reply of "GR;5.2!" leaves "5.2".
                                reply = reply.Substring(reply.IndexOf(';') + 1, reply.IndexOf('!') - reply.IndexOf(';') - 1);
                                // Version.TryParse needs at least major.minor, so a reply carrying
                                // a single number such as "6" does not match and the scan goes on.
                                if (Version.TryParse(reply, out Version? eagvers))
                                {
                                    res.comPortName = s;
                                    res.comPortBaudRate = baudRate;
                                    // The major number alone picks the model: 6, 5 and 4 map to
                                    // their models, and any other major still returns the port,
                                    // but with EagleModel.None.
                                    if (eagvers.Major == 6)
                                {
                                    res.eagleModel = EagleModel.Eagle6;
                                    }
                                    else if (eagvers.Major == 5)
                                    {
                                        res.eagleModel = EagleModel.Eagle5;
                                    }
                                    else if (eagvers.Major == 4)
                                    {
                                        res.eagleModel = EagleModel.Eagle4;
                                    }
                                    else
                                    {
                                        res.eagleModel = EagleModel.None;
                                    }
                                    // The return leaves from inside the try, so the finally still
                                    // closes the probe port before the result reaches the caller.
                                    return res;
                                }
                            }
                        }
                        catch (TimeoutException) { }
                        catch (Exception) { }
                        finally
                        {
                            // Every probed port is closed here, whether the probe matched, timed
                            // out or failed.
                            port.Close();
                        }
                    }
                    catch (UnauthorizedAccessException uex)
                    {
                        // do nothing
                    }
                    catch (Exception ex)
                    {
                        // do nothing
                    }
                }
            }

            // Null means no candidate port answered a valid reply at any baud rate.
            return null;
        }
    }
}
