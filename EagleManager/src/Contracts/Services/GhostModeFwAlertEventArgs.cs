/*
 * Event payload for a ghost mode firmware alert: the device name, a JALLETIXType, and the current
 * and required firmware strings.
 */
using EagleManager.Extensions;

namespace EagleManager.Contracts.Services;

public class GhostModeFwAlertEventArgs : EventArgs
{
    public string DeviceName { get; set; }

    public JALLETIXType Type { get; set; }

    public string CurrentFw { get; set; }

    public string RequiredFw { get; set; }

}
