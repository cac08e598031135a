/*
 * Starts the WinUI app from a custom entry point. It checks XAML process requirements and sets up
 * COM wrappers, then starts the Application with a dispatcher-queue synchronization context, so
 * awaited work resumes on the UI thread.
 */
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using System;
using System.Runtime.InteropServices;
using System.Threading;
using WinRT;

namespace EagleManager;

public static class Program
{
    [STAThread]
    private static void Main(string[] args)
    {
        XamlCheckProcessRequirements();
        WinRT.ComWrappersSupport.InitializeComWrappers();
        Application.Start(p =>
        {
            var context = new DispatcherQueueSynchronizationContext(DispatcherQueue.GetForCurrentThread());
            SynchronizationContext.SetSynchronizationContext(context);
            _ = new App();
        });
    }

    /// <summary>
    /// Imports the check from Microsoft.ui.xaml.dll, searching for it only in safe directories.
    /// </summary>
    [DefaultDllImportSearchPaths(DllImportSearchPath.SafeDirectories)]
    [DllImport("Microsoft.ui.xaml.dll", EntryPoint = "XamlCheckProcessRequirements")]
    private static extern void XamlCheckProcessRequirements();
}
