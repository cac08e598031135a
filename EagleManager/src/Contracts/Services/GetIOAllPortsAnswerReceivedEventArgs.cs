/*
 * Event payload snapshotting both outputs, the input and the reset button as flags.
 */
namespace EagleManager.Contracts.Services;

public class GetIOAllPortsAnswerReceivedEventArgs : EventArgs
{
    public bool Out1 { get; set; }
    public bool Out2 { get; set; }
    public bool In1 { get; set; }
    public bool ResetButton { get; set; }
}
