/*
 * Carries out the configured power button action, a reboot and a pending-update check on Windows.
 * ExecuteAsync and RebootAsync both log first, then await the buttons configuration service's
 * shutdown step, and only then start shutdown.exe or suspend the machine. This keeps that step
 * finished before the system goes down. The action is read from preferences on every access of
 * Function, so a changed preference takes effect on the next press.
 */
using EagleManager.Contracts.Services;

using Microsoft.Extensions.Logging;

using System.Diagnostics;
using System.Runtime.InteropServices;

namespace EagleManager.Services;

public class PowerButtonService : IPowerButtonService
{
    private readonly IPreferencesService _preferencesService;
    private readonly ILogService _logService;
    private readonly IButtonsConfigurationService _buttonsConfigurationService;

    /// <summary>
    /// The native BOOLEAN parameters and return value are one byte wide, so each is marshalled as
    /// U1 instead of the default four-byte Win32 BOOL.
    /// </summary>
    [DllImport("powrprof.dll", SetLastError = true)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool SetSuspendState([MarshalAs(UnmanagedType.U1)] bool hibernate, [MarshalAs(UnmanagedType.U1)] bool forceCritical, [MarshalAs(UnmanagedType.U1)] bool disableWakeEvent);

    public PowerButtonService(IPreferencesService preferencesService, ILogService logService, IButtonsConfigurationService buttonsConfigurationService)
    {
        _preferencesService = preferencesService;
        _logService = logService;
        _buttonsConfigurationService = buttonsConfigurationService;
    }

    public PowerButtonFunction Function => _preferencesService.PowerButtonFunction;

    public bool IsWindowsUpdatePending()
    {
        // Creates the Windows Update Agent session through COM late binding. The query counts
        // updates that are not installed, not hidden and still need a reboot, and any count above
        // zero means true.
        dynamic updateSession = Activator.CreateInstance(Type.GetTypeFromProgID("Microsoft.Update.Session"));
        dynamic updateSearcher = updateSession.CreateUpdateSearcher();
        dynamic pendingUpdates = updateSearcher.Search("IsInstalled=0 and IsHidden=0 and RebootRequired=1");
        return (int)pendingUpdates.Updates.Count > 0;
    }
    public async Task ExecuteAsync()
    {
        _logService.Write($"Executing power button function: {Function}", "PowerButtonService");
        // Awaited before the switch so the shutdown step has finished before the process starts or
        // the machine suspends; an enum value not listed below gets only the log and this step.
        await _buttonsConfigurationService.ApplyShutdownAsync().ConfigureAwait(false);
        switch (Function)
        {
            case PowerButtonFunction.Shutdown:
                // -s shuts down and -t 0 removes the default delay; the child process runs without
                // a window.
                Process.Start(new ProcessStartInfo() { FileName = "shutdown.exe", Arguments = "-s -t 0", CreateNoWindow = true, UseShellExecute = false });
                break;
            case PowerButtonFunction.Reboot:
                Process.Start(new ProcessStartInfo() { FileName = "shutdown.exe", Arguments = "-r -t 0", CreateNoWindow = true, UseShellExecute = false });
                break;
            case PowerButtonFunction.Standby:
                // The three SetSuspendState arguments are passed directly to the function in this
                // order.
                SetSuspendState(false, true, false);
                break;
        }
    }
    public async Task RebootAsync()
    {
        _logService.Write($"Executing Reboot function: {Function}", "PowerButtonService");
        await _buttonsConfigurationService.ApplyShutdownAsync().ConfigureAwait(false);
        // Always reboots, whatever Function holds, which is only logged; -f forces running
        // applications to close.
        Process.Start(new ProcessStartInfo() { FileName = "shutdown.exe", Arguments = "-r -f -t 0", CreateNoWindow = true, UseShellExecute = false });
    }
}
