/*
 * How an output port behaves, Switch or Pulse, with Switch as the default value 0.
 */
namespace EagleManager.Contracts.Services;

public enum EagleOutputPortMode
{
    Switch,
    Pulse
}
