/*
 * What an input port event can trigger: nothing, switching on or off, or a manager event.
 */
namespace EagleManager.Contracts.Services;

public enum EagleInputPortAction
{
    None,
    EagleON,
    EagleOFF,
    EagleON_OFF,
    EagleManagerEvent
}
