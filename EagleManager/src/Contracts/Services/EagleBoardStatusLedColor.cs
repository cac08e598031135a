/*
 * Colors a status LED can take, with Off as the default value 0.
 */
namespace EagleManager.Contracts.Services;

public enum EagleBoardStatusLedColor
{
    Off,
    Green,
    Red,
    Orange
}
