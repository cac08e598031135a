// Stand-in for the ASCOM Platform's ASCOM.DeviceInterfaces (Windows-only, not served by any
// registry): the SafetyMonitor device interface.
using System.Collections;

namespace ASCOM.DeviceInterface
{
    public interface ISafetyMonitor
    {
        bool Connected { get; set; }
        string Description { get; }
        string DriverInfo { get; }
        string DriverVersion { get; }
        short InterfaceVersion { get; }
        string Name { get; }
        ArrayList SupportedActions { get; }
        bool IsSafe { get; }
        void SetupDialog();
        string Action(string actionName, string actionParameters);
        void CommandBlind(string command, bool raw);
        bool CommandBool(string command, bool raw);
        string CommandString(string command, bool raw);
        void Dispose();
    }
}
