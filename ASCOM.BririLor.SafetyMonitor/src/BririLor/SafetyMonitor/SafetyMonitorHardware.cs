using ASCOM;
using ASCOM.Astrometry;
using ASCOM.Astrometry.AstroUtils;
using ASCOM.LocalServer;
using ASCOM.EagleSwitch;
using ASCOM.Utilities;
using ASCOM.Utilities.Exceptions;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Authentication.ExtendedProtection;
using System.Windows.Forms;

namespace ASCOM.BririLor.SafetyMonitor
{
    /// <summary>
    /// ASCOM Safety Monitor hardware class for BririLor.
    /// </summary>
    [HardwareClass]
    static class SafetyMonitorHardware
    {
        // Constants used for Profile persistence
        internal const string traceStateProfileName = "Trace Level";
        internal const string traceStateDefault = "true";

        // Limits and comparation signs
        public static int inclinometerLimit;
        public static ComparisonOperator inclinometerSign;
        public static bool inclinometerCheck;
        public static bool inclinometerIsSafe = false;
        
        public static int motionDelta_s = 5;
        public static bool motionCheck;
        public static bool motionIsSafe = false;
        
        public static int eyeLimit;
        public static ComparisonOperator eyeSign;
        public static bool eyeCheck;
        public static bool eyeIsSafe = false;
        
        public static int humiLimit;
        public static ComparisonOperator humiSign;
        public static bool humiCheck;
        public static bool humiIsSafe = false;
        
        public static int pressLimit;
        public static ComparisonOperator pressSign;
        public static bool pressCheck;
        public static bool pressIsSafe = false;
        
        public static int vInLimit;
        public static ComparisonOperator vInSign;
        public static bool vInCheck;
        public static bool vInIsSafe = false;
        
        public static int dewLimit;
        public static ComparisonOperator dewSign;
        public static bool dewCheck;
        public static bool dewIsSafe = false;
        public static double? dewCurrent = null;
        
        public static int t5dewLimit;
        public static ComparisonOperator t5dewSign;
        public static bool t5dewCheck;
        public static bool t5dewIsSafe = false;

        public static int t6dewLimit;
        public static ComparisonOperator t6dewSign;
        public static bool t6dewCheck;
        public static bool t6dewIsSafe = false;
        
        public static int t7dewLimit;
        public static ComparisonOperator t7dewSign;
        public static bool t7dewCheck;
        public static bool t7dewIsSafe = false;
        
        public static int tEnvLimit;
        public static ComparisonOperator tEnvSign;
        public static bool tEnvCheck;
        public static bool tEnvIsSafe = false;
        
        public static int t5Limit;
        public static ComparisonOperator t5Sign;
        public static bool t5Check;
        public static bool t5IsSafe = false;
        
        public static int t6Limit;
        public static ComparisonOperator t6Sign;
        public static bool t6Check;
        public static bool t6IsSafe = false;

        public static int t7Limit;
        public static ComparisonOperator t7Sign;
        public static bool t7Check;
        public static bool t7IsSafe = false;
        
        public static int a1Limit;
        public static ComparisonOperator a1Sign;
        public static bool a1Check;
        public static bool a1IsSafe = false;

        public static int a2Limit;
        public static ComparisonOperator a2Sign;
        public static bool a2Check;
        public static bool a2IsSafe = false;

        public static int a3Limit;
        public static ComparisonOperator a3Sign;
        public static bool a3Check;
        public static bool a3IsSafe = false;

        public static int a4Limit;
        public static ComparisonOperator a4Sign;
        public static bool a4Check;
        public static bool a4IsSafe = false;

        public static int a5Limit;
        public static ComparisonOperator a5Sign;
        public static bool a5Check;
        public static bool a5IsSafe = false;

        public static int a6Limit;
        public static ComparisonOperator a6Sign;
        public static bool a6Check;
        public static bool a6IsSafe = false;

        public static int a7Limit;
        public static ComparisonOperator a7Sign;
        public static bool a7Check;
        public static bool a7IsSafe = false;

        public static bool isEccoConnected = false;

        /// <summary>
        /// Private variable to hold the connected state
        /// </summary>
        private static bool connectedState;

        /// <summary>
        /// Private variable to hold the driver operation mode
        /// </summary>
        private static bool runOnce = false;

        /// <summary>
        /// Variable to hold the device's product/profile ID. Written in the static initialiser
        /// </summary>
        public static string DriverProgId = "";

        /// <summary>
        /// ASCOM Device description
        /// </summary>
        public static string DriverDescription = "";

        /// <summary>
        /// Variable to hold driver name that is displayed in the ASCOM Chooser. Written in class initialiser
        /// </summary>
        public static readonly string DriverShortName = "JALLETIX ASCOM SafetyMonitor";

        /// <summary>
        /// The driver version displayed in the ASCOM Chooser. Written in class initialiser
        /// </summary>
        public static readonly string DriverVer = "1.0";

        /// <summary>
        /// Private variable to hold an ASCOM Utilities object
        /// </summary>
        internal static Util utilities;

        /// <summary>
        /// Private variable to hold an ASCOM AstroUtilities object to provide the Range method
        /// </summary>
        internal static AstroUtils astroUtilities;

        /// <summary>
        /// Variable to hold the trace logger object (creates a diagnostic log file with information that you specify)
        /// </summary>
        internal static TraceLogger tl;

        /// <summary>
        /// Dictionary that maps data types to their default values.
        /// </summary>
        private static readonly Dictionary<Type, object> DefaultValues = new Dictionary<Type, object>
        {
            { typeof(bool), false },
            { typeof(int), 4 },
            { typeof(ComparisonOperator), ComparisonOperator.GreaterThan }
        };

        /// <summary>
        /// Initializes static fields and performs necessary setup.
        /// </summary>
        static SafetyMonitorHardware()
        {
            // Runs once per process the first time the class is used. If loading the profile
            // fails, an error box is shown and the exception is rethrown, so the type becomes
            // unusable.
            try
            {
                // Create the trace logger
                tl = new TraceLogger("", "BririLor.Hardware");

                // Set the driver ID
                DriverProgId = SafetyMonitor.DriverProgId;
                
                // Read the current profile values
                ReadProfile();

                // Log that the initialization was completed
                LogMessage(nameof(SafetyMonitorHardware), "Static initialiser completed.");
            }
            catch (Exception ex)
            {
                // Logging is guarded because the failure may have come from creating the trace
                // logger itself.
                try { LogMessage(nameof(SafetyMonitorHardware), $"Initialisation exception: {ex}"); } catch { }
                MessageBox.Show($"{ex.Message}", "Exception creating ASCOM.BririLor.SafetyMonitor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw; // Rethrow to ensure the exception is propagated
            }
        }

        /// <summary>
        /// Initializes the hardware layer if this is the first time the driver code is being executed.
        /// This method performs one-off setup operations such as creating utility objects.
        /// </summary>
        internal static void InitialiseHardware()
        {
            LogMessage("InitialiseHardware", $"Start.");
            // This is called only once per Profile0
            if (!runOnce)
            {
                LogMessage("InitialiseHardware", $"Starting one-off initialisation.");

                DriverDescription = SafetyMonitor.DriverDescription;

                LogMessage("InitialiseHardware", $"ProgID: {DriverProgId}, Description: {DriverDescription}");

                connectedState = false; // Initialise connected to false

                // Initialise utilities object
                utilities = new Util();
                // Initialise astro utilities object
                astroUtilities = new AstroUtils();
                
                LogMessage("InitialiseHardware", $"Completed basic initialisation");

                LogMessage("InitialiseHardware", $"One-off initialisation complete.");
                // Set last so that a failure partway through lets a later call try the setup
                // again.
                runOnce = true; // Set the flag to ensure that this code is not run again
            }
        }

        /// <summary>
        /// Displays the setup dialog form.
        /// </summary>
        public static void SetupDialog()
        {
            // Check the capabilities of the EAGLE
            SharedResources.DiscoverCapabilities();

            // Disconnect if VeryOldEagle
            if (SharedResources.VeryOldEagle) { connectedState = false; return; }
            // The profile is saved however the dialog is closed, so settings changed on the form's
            // fields are saved even if the dialog is cancelled.
            using (SetupDialogForm F = new SetupDialogForm(tl))
            {
                _ = F.ShowDialog();
                WriteProfile();
            }
        }

        /// <summary>
        /// Returns the list of custom action names supported by this driver.
        /// </summary>
        /// <value>An ArrayList of strings (SafeArray collection) containing the names of supported actions.</value>
        public static ArrayList SupportedActions
        {
            get
            {
                LogMessage("SupportedActions Get", "Returning empty ArrayList");
                return new ArrayList();
            }
        }

        /// <summary>
        /// No action listed for now...
        /// Invokes the specified device-specific custom action.
        /// </summary>
        /// <param name="actionName">A well known name for the action. example: RotateLeft</param>
        /// <param name="actionParameters">An XML list of command parameters to be passed to the device</param>
        /// <returns>A string response. The meaning of returned strings is set by the driver author.
        /// Suppose filter wheels start to appear with automatic wheel changers; new actions could be <c>QueryWheels</c> and <c>SelectWheel</c>. The former returning a formatted list
        /// of wheel names and the second taking a wheel name and making the change, returning appropriate values to indicate success or failure.</returns>
        public static string Action(string actionName, string actionParameters)
        {
            LogMessage("Action", $"Action {actionName}" +
                                $", parameters {actionParameters} is not implemented");
            throw new ActionNotImplementedException("Action " + actionName + " is not implemented by this driver");
        }

        /// <summary>
        /// No commands listed for now...
        /// </summary>
        public static void CommandBlind(string command, bool raw)
        {
            CheckConnected("CommandBlind");
            throw new MethodNotImplementedException($"CommandBlind - Command:{command}, Raw: {raw}.");
        }

        /// <summary>
        /// No commands listed for now...
        /// </summary>
        public static bool CommandBool(string command, bool raw)
        {
            CheckConnected("CommandBool");
            throw new MethodNotImplementedException($"CommandBool - Command:{command}, Raw: {raw}.");
        }

        /// <summary>
        /// No commands listed for now...
        /// </summary>
        public static string CommandString(string command, bool raw)
        {
            CheckConnected("CommandString");
            throw new MethodNotImplementedException($"CommandString - Command:{command}, Raw: {raw}.");
        }

        /// <summary>
        /// Deactivates device and releases all resources.
        /// </summary>
        public static void Dispose()
        {
            // Clean up the trace logger and utility objects
            try { LogMessage("Dispose", $"Disposing of assets and closing down."); } catch { }
            // Each release step is separately guarded so that a null or already-disposed object
            // does not stop the others. After this, LogMessage fails until tl is created again.
            try { tl.Enabled = false; tl.Dispose(); tl = null; } catch { }
            try { utilities.Dispose(); utilities = null; } catch { }
            try { astroUtilities.Dispose(); astroUtilities = null; } catch { }
        }

        /// <summary>
        /// Gets whether the device is currently connected.
        /// </summary>
        public static bool Connected
        {
            get
            {
                bool connected = connectedState && IsConnected;
                LogMessage("Connected", $"Get {connected}");
                return connected;
            }
            set
            {
                LogMessage("Connected", $"Set {value}");
                // The getter also pings the unit, so a unit that stops answering reads as
                // disconnected even while connectedState is set.
                if (value == connectedState)
                    return;

                if (value)
                {
                    LogMessage("Connected Set", "Connecting to EAGLE MANAGER X");

                    // Test connection
                    connectedState = SharedResources.PingEagle();

                    // Check if the capabilites of Eagle w.r.t. to Camera.
                    SharedResources.DiscoverCapabilities();

                    // Disconnect if VeryOldEagle
                    if (SharedResources.VeryOldEagle) { connectedState = false; return; }
                }
                else
                {
                    LogMessage("Connected Set", $"Disconnecting from EAGLE MANAGER X, clearing all suspended requests");
                    connectedState = false;
                }
            }
        }

        /// <summary>
        /// Device description.
        /// </summary>
        public static string Description
        {
            get
            {
                LogMessage("Description Get", DriverDescription);
                return DriverDescription;
            }
        }

        /// <summary>
        /// Driver description that displays in the ASCOM Chooser.
        /// </summary>
        public static string DriverInfo
        {
            get
            {
                string driverInfo = $"{DriverShortName}" +
                    $", version: {DriverVer}";
                LogMessage("DriverInfo Get", driverInfo);
                return driverInfo;
            }
        }

        /// <summary>
        /// A string containing only the major and minor version of the driver formatted as 'm.n'.
        /// </summary>
        public static string DriverVersion
        {
            get
            {
                LogMessage("DriverVersion Get", DriverVer);
                return DriverVer;
            }
        }

        /// <summary>
        /// The interface version number that this device supports.
        /// </summary>
        public static short InterfaceVersion
        {
            // set by the driver wizard
            get
            {
                LogMessage("InterfaceVersion Get", "3");
                return Convert.ToInt16("3");
            }
        }

        /// <summary>
        /// The short name of the driver, for display purposes
        /// </summary>
        public static string Name
        {
            get
            {
                LogMessage("Name Get", DriverShortName);
                return DriverShortName;
            }
        }

        /// <summary>
        /// Safe only when every enabled check passes. A reading whose Check flag is off is ignored,
        /// so with every flag off the result is true whenever the unit returns data.
        /// </summary>
        public static bool IsSafe
        {
            get
            {
                LogMessage("IsSafe Get", $"starting check all sensors");

                var eagleData = SharedResources.GetEagleData();

                // With no data from the unit nothing can be checked, so the monitor reports
                // unsafe.
                if (eagleData == null)
                {
                    LogMessage($"IsSafe Get", $"ERORR: eagleData is null");
                    return false;
                }

                // EVALUATE 1 BY ONE EACH PARAM WITH: value, sign, limit, and check
                if (inclinometerCheck)
                {
                    // Each enabled reading refreshes its static IsSafe field here. A disabled
                    // reading keeps whatever value it had from an earlier call, and the combined
                    // result below ignores it because its Check flag is false.
                    inclinometerIsSafe = CheckIfIsSafe(eagleData?.inclination?.angle, inclinometerSign, inclinometerLimit, "inclinometer");
                }

                // When motion checking is enabled but the unit does not report motion,
                // motionIsSafe is not updated and keeps its last value, which starts as false.
                if (motionCheck)
                {
                    if (SharedResources.EagleHas_motion)
                    {
                        // An empty motion list means no events were recorded, so motion counts as
                        // safe without looking at timestamps.
                        bool anyMotions = eagleData.motion.motions.Any();
                        if (anyMotions)
                        {
                            // IsSafe_motion writes motionIsSafe itself, so its return value is not
                            // needed here.
                            IsSafe_motion(eagleData.motion, motionDelta_s);
                        }
                        else
                        {
                            motionIsSafe = true;
                        }
                    }
                }

                if (eyeCheck)
                {
                    eyeIsSafe = CheckIfIsSafe(eagleData?.eye?.value, eyeSign, eyeLimit, "eye");
                }

                if (vInCheck)
                {
                    vInIsSafe = CheckIfIsSafe(eagleData?.supply?.supply, vInSign, vInLimit, "vIn");
                }

                if (a1Check)
                {
                    a1IsSafe = CheckIfIsSafe(eagleData?.pwrout1?.current, a1Sign, a1Limit, "a1");
                }

                if (a2Check)
                {
                    a2IsSafe = CheckIfIsSafe(eagleData?.pwrout2?.current, a2Sign, a2Limit, "a2");
                }

                if (a3Check)
                {
                    a3IsSafe = CheckIfIsSafe(eagleData?.pwrout3?.current, a3Sign, a3Limit, "a3");
                }

                if (a4Check)
                {
                    a4IsSafe = CheckIfIsSafe(eagleData?.pwrout4?.current, a4Sign, a4Limit, "a4");
                }

                if (a5Check)
                {
                    a5IsSafe = CheckIfIsSafe(eagleData?.regout5?.current, a5Sign, a5Limit, "a5");
                }

                if (a6Check)
                {
                    a6IsSafe = CheckIfIsSafe(eagleData?.regout6?.current, a6Sign, a6Limit, "a6");
                }

                if (a7Check)
                {
                    a7IsSafe = CheckIfIsSafe(eagleData?.regout7?.current, a7Sign, a7Limit, "a7");
                }

                // The environment sensor readings are evaluated only when the unit reports the
                // sensor as attached. Anything other than the exact text "Not connected" counts as
                // attached.
                isEccoConnected = eagleData.ecco.ecco != "Not connected";
                if (isEccoConnected)
                {
                    if (humiCheck)
                    {
                        humiIsSafe = CheckIfIsSafe(eagleData?.ecco?.hum, humiSign, humiLimit, "humi");
                    }

                    if (pressCheck)
                    {
                        pressIsSafe = CheckIfIsSafe(eagleData?.ecco?.pressure, pressSign, pressLimit, "pressure");
                    }


                    if (dewCheck)
                    {
                        dewIsSafe = CheckIfIsSafe(eagleData?.ecco?.dew, dewSign, dewLimit, "dew");
                    }
                    // Stored so the three temperature-minus-dew checks below can use the same dew
                    // value. For example, temp5 = 12.0 and dew = 9.5 gives a margin of 2.5, which
                    // is compared against t5dewLimit.
                    dewCurrent = (double)eagleData.ecco.dew;

                    if (t5dewCheck)
                    {
                        // If dewCurrent is null the subtraction gives null, and CheckIfIsSafe then
                        // reports unsafe.
                        t5dewIsSafe = CheckIfIsSafe((double)eagleData.ecco.temp5 - dewCurrent, t5dewSign, t5dewLimit, "t5-Dew");
                    }

                    if (t6dewCheck)
                    {
                        t6dewIsSafe = CheckIfIsSafe((double)eagleData.ecco.temp6 - dewCurrent, t6dewSign, t6dewLimit, "t6-Dew");
                    }

                    if (t7dewCheck)
                    {
                        t7dewIsSafe = CheckIfIsSafe((double)eagleData.ecco.temp7 - dewCurrent, t7dewSign, t7dewLimit, "t7-Dew");
                    }


                    if (tEnvCheck)
                    {
                        tEnvIsSafe = CheckIfIsSafe(eagleData?.ecco?.temp, tEnvSign, tEnvLimit, "tEnv");
                    }

                    if (t5Check)
                    {
                        t5IsSafe = CheckIfIsSafe(eagleData?.ecco?.temp5, t5Sign, t5Limit, "t5");
                    }

                    if (t6Check)
                    {
                        t6IsSafe = CheckIfIsSafe(eagleData?.ecco?.temp6, t6Sign, t6Limit, "t6");
                    }

                    if (t7Check)
                    {
                        t7IsSafe = CheckIfIsSafe(eagleData?.ecco?.temp7, t7Sign, t7Limit, "t7");
                    }

                }
                else
                {
                    // Turning the dew check off here changes the in-memory setting. It stays off
                    // after the sensor comes back until the profile is read again, and a later
                    // WriteProfile would save it as false.
                    dewCheck = false;
                }

                // Return whether everything is safe
                bool isMasterSafe = true;
                if (inclinometerCheck && !inclinometerIsSafe) { isMasterSafe = false; }
                if (motionCheck && !motionIsSafe) { isMasterSafe = false; }
                if (eyeCheck && !eyeIsSafe) { isMasterSafe = false; }
                if (vInCheck && !vInIsSafe) { isMasterSafe = false; }
                if (a1Check && !a1IsSafe) { isMasterSafe = false; }
                if (a2Check && !a2IsSafe) { isMasterSafe = false; }
                if (a3Check && !a3IsSafe) { isMasterSafe = false; }
                if (a4Check && !a4IsSafe) { isMasterSafe = false; }
                if (a5Check && !a5IsSafe) { isMasterSafe = false; }
                if (a6Check && !a6IsSafe) { isMasterSafe = false; }
                if (a7Check && !a7IsSafe) { isMasterSafe = false; }

                // Environment results count only while the sensor is attached. Otherwise their
                // stale IsSafe values are left out of the combined result.
                if (isEccoConnected)
                {
                    if (humiCheck && !humiIsSafe) { isMasterSafe = false; }
                    if (pressCheck && !pressIsSafe) { isMasterSafe = false; }
                    if (dewCheck && !dewIsSafe) { isMasterSafe = false; }
                    if (t5dewCheck && !t5dewIsSafe) { isMasterSafe = false; }
                    if (t6dewCheck && !t6dewIsSafe) { isMasterSafe = false; }
                    if (t7dewCheck && !t7dewIsSafe) { isMasterSafe = false; }
                    if (tEnvCheck && !tEnvIsSafe) { isMasterSafe = false; }
                    if (t5Check && !t5IsSafe) { isMasterSafe = false; }
                    if (t6Check && !t6IsSafe) { isMasterSafe = false; }
                    if (t7Check && !t7IsSafe) { isMasterSafe = false; }
                }

                LogMessage($"IsSafe Get", $"finished checking all sensors, isMasterSafe?: {isMasterSafe}");
                return isMasterSafe;
            }
        }

        /// <summary>
        /// Returns false when the reading is null, so a missing sensor value counts as unsafe
        /// rather than being skipped. The limit is an int, so a fractional reading such as 3.7 is
        /// compared against a whole-number limit such as 4.
        /// </summary>
        public static bool CheckIfIsSafe(double? value, ComparisonOperator sign, int limit, string paramToCheck)
        {
            if (!value.HasValue) return false;
            double valueDouble = (double)value;
            Comparison cmp = new Comparison() { Sign = sign };
            bool isSafe = cmp.Compare(valueDouble, limit);
            LogMessage($"Checking {paramToCheck}", $"{valueDouble} is {sign} then {limit}, so is safe? {isSafe}");
            return isSafe;
        }

        /// <summary>
        /// A motion event counts as recent when its Unix timestamp (in seconds) is within the last
        /// `seconds`. For example, with now = 1000 and seconds = 5, any event stamped 995 or later
        /// makes motion unsafe.
        /// </summary>
        public static bool IsSafe_motion(MotionResponse motionData, int seconds)
        {
            long unixTimestamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            long timeThreshold = unixTimestamp - seconds;
            // Also writes the static motionIsSafe field, and IsSafe reads that field rather than
            // this method's return value.
            motionIsSafe = !motionData.motions.Any(motion => motion.timestamp >= timeThreshold);
            LogMessage($"Check motion events:", $"last motion event was < {seconds}s ago");
            return motionIsSafe;
        }



        #region Private properties and methods
        // here are some useful properties and methods that can be used as required
        // to help with

        /// <summary>
        /// Returns true if there is a valid connection to the driver hardware.
        /// </summary>
        /// <value><c>true</c> if the driver is connected; otherwise, <c>false</c>.</value>
        private static bool IsConnected
        {
            // Every read makes a network ping to the unit, so CheckConnected, and Connected while
            // connectedState is set, each cost a round trip.
            get
            {
                return SharedResources.PingEagle();
            }
        }

        /// <summary>
        /// Checks that the driver is connected and throws a <see cref="NotConnectedException"/> if it is not.
        /// </summary>
        /// <param name="message">The error message to include in the exception if the driver is not connected.</param>
        /// <exception cref="NotConnectedException">Thrown when the driver is not connected.</exception>
        private static void CheckConnected(string message)
        {
            if (!IsConnected)
            {
                throw new NotConnectedException(message);
            }
        }

        /// <summary>
        /// Reads a value from the driver profile and assigns it to a specified static field in the <see cref="SafetyMonitorHardware"/> class.
        /// </summary>
        /// <param name="driverProfile">The profile object to read the value from.</param>
        /// <param name="paramName">The name of the static field to assign the value to.</param>
        /// <exception cref="ArgumentException">
        /// Thrown when the specified field is not found in the <see cref="SafetyMonitorHardware"/> class or when the field type is unsupported.
        /// </exception>
        /// <remarks>
        /// This method uses reflection to dynamically set the value of a static field in the <see cref="SafetyMonitorHardware"/> class.
        /// The field type must match one of the predefined types in <see cref="DefaultValues"/>.
        /// If the value is not found in the profile, the field will be assigned the default value.
        /// </remarks>
        /// <code>
        /// // Example usage:
        /// var profile = new ASCOM.Utilities.Profile();
        /// profile.DeviceType = "SafetyMonitor";
        /// ReadProfileValue(profile, "motionCheck");
        /// </code>
        /// <seealso cref="DefaultValues"/>
        internal static void ReadProfileValue(Profile driverProfile, string paramName)
        {
            // Any failure, including an unknown field name or an unsupported field type, is logged
            // and rethrown. This stops ReadProfile, and during the static initialiser it makes the
            // class fail to load.
            try
            {
                // Get the field info dynamically based on the provided paramName
                var fieldInfo = typeof(SafetyMonitorHardware).GetField(paramName, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);

                if (fieldInfo == null)
                {
                    throw new ArgumentException($"Field {paramName} not found in SafetyMonitorHardware");
                }

                Type fieldType = fieldInfo.FieldType;
                if (!DefaultValues.ContainsKey(fieldType))
                {
                    throw new ArgumentException($"Unsupported type: {fieldType}");
                }

                // An empty string from the profile means the value was never stored. The default
                // already set in `value` is then kept, because every TryParse below fails on an
                // empty string.
                string valueUnparsed = driverProfile.GetValue(DriverProgId, paramName);

                // Default value if not found
                object value = DefaultValues[fieldType];
                // Only logs. The default is applied because no parse succeeds, not by this branch.
                if (valueUnparsed.Length < 1)
                {
                    LogMessage("DEBUG", $"No value found for {paramName}, defaulting to '{DefaultValues[fieldType]}'");
                }

                // Read values depending on the field type
                if (fieldType == typeof(ComparisonOperator))
                {
                    // A stored value that cannot be parsed falls back to the type default just as
                    // a missing one does, with no separate log entry.
                    if (Enum.TryParse(valueUnparsed, out ComparisonOperator parsedEnum))
                    {
                        value = parsedEnum;
                    };
                }
                else if (fieldType == typeof(int))
                {
                    if (int.TryParse(valueUnparsed, out int parsedInt))
                    {
                        value = parsedInt;
                    }
                }
                else if (fieldType == typeof(bool))
                {
                    if (bool.TryParse(valueUnparsed, out bool parsedBool))
                    {
                        value = parsedBool;
                    }
                }


                // Assign parsed value to the static field
                fieldInfo.SetValue(null, value);

                LogMessage("DEBUG", $"Read {paramName}, with value: {value}");
            }
            catch (Exception ex)
            {
                LogMessage("ERROR", $"Failed to read {paramName}: {ex.Message}");
                throw;
            }
        }

        /// <summary>
        /// Writes a value to the driver profile for a specified static field in the <see cref="SafetyMonitorHardware"/> class.
        /// </summary>
        /// <param name="driverProfile">The profile object to write the value to.</param>
        /// <param name="paramName">The name of the static field whose value should be written to the profile.</param>
        /// <remarks>
        /// This method uses reflection to retrieve the value of a static field in the <see cref="SafetyMonitorHardware"/> class
        /// and writes it to the provided profile object. The value is written as a string to the profile for the specified driver ID.
        /// </remarks>
        /// <code>
        /// // Example usage:
        /// var profile = new ASCOM.Utilities.Profile();
        /// profile.DeviceType = "SafetyMonitor";
        /// WriteProfileValue(profile, "motionCheck");
        /// </code>
        /// <seealso cref="ReadProfileValue"/>
        internal static void WriteProfileValue(Profile driverProfile, string paramName)
        {
            // paramName must name an existing static field in this class. There is no check for
            // that here, unlike in ReadProfileValue.
            var fieldInfo = typeof(SafetyMonitorHardware).GetField(paramName, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);

            var value = fieldInfo.GetValue(null);

            // Values are saved with ToString so ReadProfileValue can parse them back: enum names,
            // int digits, and "True"/"False" for bools.
            driverProfile.WriteValue(DriverProgId, paramName, value.ToString());

            LogMessage("DEBUG", $"Writing {paramName}, with value: {value}");
        }

        /// <summary>
        /// Reads the profile data from the driver profile store.
        /// </summary>
        internal static void ReadProfile()
        {
            using (Profile driverProfile = new Profile { DeviceType = "SafetyMonitor" })
            {
                // Trace is enabled by default when the profile has no stored value.
                tl.Enabled = Convert.ToBoolean(driverProfile.GetValue(DriverProgId, traceStateProfileName, string.Empty, traceStateDefault));

                // Each name here must match a field prefix followed by Limit, Sign and Check. A
                // prefix with no matching field throws during profile reading.
                ReadProfile_full(driverProfile, "inclinometer");
                // Motion has only a Check flag stored. Its time window, motionDelta_s, is not
                // stored and stays at 5 seconds.
                ReadProfileValue(driverProfile, "motionCheck");
                ReadProfile_full(driverProfile, "eye");
                ReadProfile_full(driverProfile, "humi");
                ReadProfile_full(driverProfile, "press");
                ReadProfile_full(driverProfile, "vIn");
                // ecco
                ReadProfile_full(driverProfile, "dew");
                ReadProfile_full(driverProfile, "t5dew");
                ReadProfile_full(driverProfile, "t6dew");
                ReadProfile_full(driverProfile, "t7dew");
                ReadProfile_full(driverProfile, "tEnv");
                ReadProfile_full(driverProfile, "t5");
                ReadProfile_full(driverProfile, "t6");
                ReadProfile_full(driverProfile, "t7");
                ReadProfile_full(driverProfile, "a1");
                ReadProfile_full(driverProfile, "a2");
                ReadProfile_full(driverProfile, "a3");
                ReadProfile_full(driverProfile, "a4");
                ReadProfile_full(driverProfile, "a5");
                ReadProfile_full(driverProfile, "a6");
                ReadProfile_full(driverProfile, "a7");
            }
        }

        /// <summary>
        /// Reads the three settings that make up one check: `{baseName}Limit`, `{baseName}Sign` and
        /// `{baseName}Check`. All three fields must exist.
        /// </summary>
        internal static void ReadProfile_full(Profile driverProfile, string baseName)
        {
            ReadProfileValue(driverProfile, $"{baseName}Limit");
            ReadProfileValue(driverProfile, $"{baseName}Sign");
            ReadProfileValue(driverProfile, $"{baseName}Check");
        }

        /// <summary>
        /// Writes the profile data to the driver profile store.
        /// </summary>
        internal static void WriteProfile()
        {
            using (Profile driverProfile = new Profile { DeviceType = "SafetyMonitor" })
            {
                driverProfile.WriteValue(DriverProgId, traceStateProfileName, tl.Enabled.ToString());

                // The list must match the one in ReadProfile so that every setting that is read is
                // also saved.
                WriteProfile_full(driverProfile, "inclinometer");
                WriteProfileValue(driverProfile, "motionCheck");
                WriteProfile_full(driverProfile, "eye");
                WriteProfile_full(driverProfile, "humi");
                WriteProfile_full(driverProfile, "press");
                WriteProfile_full(driverProfile, "vIn");
                // ecco
                WriteProfile_full(driverProfile, "dew");
                WriteProfile_full(driverProfile, "t5dew");
                WriteProfile_full(driverProfile, "t6dew");
                WriteProfile_full(driverProfile, "t7dew");
                WriteProfile_full(driverProfile, "tEnv");
                WriteProfile_full(driverProfile, "t5");
                WriteProfile_full(driverProfile, "t6");
                WriteProfile_full(driverProfile, "t7");
                WriteProfile_full(driverProfile, "a1");
                WriteProfile_full(driverProfile, "a2");
                WriteProfile_full(driverProfile, "a3");
                WriteProfile_full(driverProfile, "a4");
                WriteProfile_full(driverProfile, "a5");
                WriteProfile_full(driverProfile, "a6");
                WriteProfile_full(driverProfile, "a7");
            }
        }

        internal static void WriteProfile_full(Profile driverProfile, string baseName)
        {
            WriteProfileValue(driverProfile, $"{baseName}Limit");
            WriteProfileValue(driverProfile, $"{baseName}Sign");
            WriteProfileValue(driverProfile, $"{baseName}Check");
        }
        /// <summary>
        /// Log helper function that takes identifier and message strings as arguments
        /// and logs them to the diagnostics logger.
        /// </summary>
        internal static void LogMessage(string identifier, string message)
        {
            // tl must not be null. Calls made after Dispose or before the static initialiser has
            // created the logger throw here.
            tl.LogMessageCrLf(identifier, message);
        }

        /// <summary>
        /// Logs a formatted message with the specified identifier.
        /// </summary>
        internal static void LogMessage(string identifier, string message, params object[] args)
        {
            // The message is used as a composite format string, so literal braces in it must be
            // doubled.
            var msg = string.Format(message, args);
            LogMessage(identifier, msg);
        }


        #endregion
    }
}
