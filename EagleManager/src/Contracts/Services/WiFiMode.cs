/*
 * Wi-Fi modes AP, STA and BT, plus an INVALID member; AP is the zero default.
 */
namespace EagleManager.Contracts.Services;

public enum WiFiMode
{
    AP,
    STA,
    BT,
    INVALID,
}
