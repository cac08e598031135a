/*
 * Event payload pairing one EagleIOPorts value with that port's boolean status.
 */
namespace EagleManager.Contracts.Services;

public class GetIOPortAnswerReceivedEventArgs : EventArgs
{
    public EagleIOPorts eagleIOPort { get; set; }
    public bool Status { get; set; }
}
