/*
 * Event data carrying a device name, a type value, and current and required firmware strings.
 */
using System;

namespace EagleManager.Services
{
    public class GhostModeFwAlertEventArgs : EventArgs
    {
        /// <summary>
        /// Nothing validates these settable properties, so any of them may stay null.
        /// </summary>
        public string DeviceName { get; set; }
        public EagleManager.Extensions.JALLETIXType type { get; set; }
        public string CurrentFw { get; set; }
        public string RequiredFw { get; set; }
    }
}
