/*
 * Names two output ports, one input port and the reset button.
 */
namespace EagleManager.Contracts.Services;

public enum EagleIOPorts
{
    portOUT1,
    portOUT2,
    portIN1,
    portRESETBUTTON
}
