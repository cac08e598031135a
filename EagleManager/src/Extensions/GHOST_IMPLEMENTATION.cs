/*
 * Ghost implementation choices: two Wi-Fi variants that differ by search method, BT, and disabled.
 */
namespace EagleManager.Extensions;

public enum GHOST_IMPLEMENTATION
{
    ghostWiFi_COM_SEARCH,
    ghostWiFi_WiFi_SEARCH,
    ghostBT,
    ghostDISABLED,
}
