using ASCOM.DeviceInterface;
using ASCOM.EagleSwitch;
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace ASCOM.BririLor.SafetyMonitor
{
    /// <summary>
    /// ASCOM SafetyMonitor driver served by the local server. Each member is handed to
    /// SafetyMonitorHardware, which all instances share; each instance counts itself with the
    /// server while it lives.
    /// </summary>
    [ComVisible(true)]
    [Guid("3be03da8-236c-4e18-a88a-ac01ee251b5c")]
    [ProgId("ASCOM.BririLor.SafetyMonitor")]
    [ServedClassName("BririLor SafetyMonitor")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SafetyMonitor : ReferenceCountedObjectBase, ISafetyMonitor
    {
        /// <summary>
        /// The ProgID and Chooser description come from the class attributes, so they match the
        /// keys the server registers.
        /// </summary>
        internal static string DriverProgId = Marshal.GenerateProgIdForType(typeof(SafetyMonitor));
        internal static string DriverDescription = ((ServedClassNameAttribute)Attribute.GetCustomAttribute(typeof(SafetyMonitor), typeof(ServedClassNameAttribute))).DisplayName;

        public SafetyMonitor()
        {
            SafetyMonitorHardware.InitialiseHardware();
        }

        public bool Connected { get => SafetyMonitorHardware.Connected; set => SafetyMonitorHardware.Connected = value; }
        public string Description => SafetyMonitorHardware.Description;
        public string DriverInfo => SafetyMonitorHardware.DriverInfo;
        public string DriverVersion => SafetyMonitorHardware.DriverVersion;
        public short InterfaceVersion => SafetyMonitorHardware.InterfaceVersion;
        public string Name => SafetyMonitorHardware.Name;
        public ArrayList SupportedActions => SafetyMonitorHardware.SupportedActions;
        public bool IsSafe => SafetyMonitorHardware.IsSafe;

        public void SetupDialog() => SafetyMonitorHardware.SetupDialog();
        public string Action(string actionName, string actionParameters) => SafetyMonitorHardware.Action(actionName, actionParameters);
        public void CommandBlind(string command, bool raw) => SafetyMonitorHardware.CommandBlind(command, raw);
        public bool CommandBool(string command, bool raw) => SafetyMonitorHardware.CommandBool(command, raw);
        public string CommandString(string command, bool raw) => SafetyMonitorHardware.CommandString(command, raw);

        /// <summary>
        /// Releases this client's instance only: the [HardwareClass] is shared by every instance
        /// the server serves, so its own Dispose is left to the server.
        /// </summary>
        public void Dispose()
        {
            SafetyMonitorHardware.LogMessage("Dispose", "Driver instance released.");
        }
    }
}
