/*
 * Exposes one native export of Microsoft.WindowsAppRuntime.dll to managed code through P/Invoke.
 */
#nullable enable

namespace Microsoft.Windows.Foundation.UndockedRegFreeWinRTCS
{
    internal static class NativeMethods
    {
        /// <summary>
        /// PreserveSig passes the native int result back unchanged instead of turning a failure
        /// code into an exception.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("Microsoft.WindowsAppRuntime.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true, PreserveSig = true)]
        internal static extern int WindowsAppRuntime_EnsureIsLoaded();
    }
}
