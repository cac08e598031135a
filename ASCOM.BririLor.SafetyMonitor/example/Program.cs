using System;
using System.Runtime.InteropServices;
using ASCOM.DeviceInterface;
using ASCOM.EagleSwitch;

// What an ASCOM client does once COM has activated the driver: the server's class factory makes
// the object and hands over its IUnknown, which the client uses through ISafetyMonitor.
class SafetyMonitorClient
{
    [STAThread]
    static void Main()
    {
        Guid iid = new Guid("00000000-0000-0000-C000-000000000046"); // IUnknown
        new ClassFactory(typeof(ASCOM.BririLor.SafetyMonitor.SafetyMonitor)).CreateInstance(IntPtr.Zero, ref iid, out IntPtr unknown);
        var monitor = (ISafetyMonitor)Marshal.GetObjectForIUnknown(unknown);
        Marshal.Release(unknown);

        monitor.Connected = true;
        Console.WriteLine($"Connected: {monitor.Connected}");
        Console.WriteLine($"IsSafe: {monitor.IsSafe}");
        Console.WriteLine($"Name: {monitor.Name}\nDescription: {monitor.Description}\nDriverInfo: {monitor.DriverInfo}");
        Console.WriteLine($"DriverVersion: {monitor.DriverVersion}\nInterfaceVersion: {monitor.InterfaceVersion}\nSupportedActions: {monitor.SupportedActions.Count}");
        monitor.SetupDialog();
        Console.WriteLine($"IsSafe: {monitor.IsSafe}");
        monitor.Connected = false;
        monitor.Dispose();
    }
}
