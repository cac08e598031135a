/*
 * Connection state: Offline as the zero default, Online or Error.
 */
namespace EagleManager.Contracts.Services;

public enum WiFiStatus
{
    Offline,
    Online,
    Error,
}
