/*
 * Event payload with a supply fault flag and a per-port list of fault flags.
 */
namespace EagleManager.Contracts.Services;

public class GetOutputOverCurrentsAnswerReceivedEventArgs : EventArgs
{
    public bool IsSupplyFault { get; set; }
    public Data.EntityList<bool> PortsFaults { get; set; }
}
