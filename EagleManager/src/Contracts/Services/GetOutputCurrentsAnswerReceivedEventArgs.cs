/*
 * Event payload with total output current and a per-port list of currents.
 */
namespace EagleManager.Contracts.Services;

public class GetOutputCurrentsAnswerReceivedEventArgs : EventArgs
{
    public double TotalCurrent { get; set; }
    public Data.EntityList<double> PortsCurrents { get; set; }
}
