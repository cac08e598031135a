/*
 * Steps and outcomes of the AP2Ghost process, including waiting for WiFi and a WiFi-connection
 * failure.
 */
namespace EagleManager.Contracts.Services;

public enum AP2GhostProcessingStatus
{
    Ready,
    Started,
    Connected,
    wait4WiFiConnection,
    Done,
    Error,
    ErrorWiFiConnection,
    INVALID
}
