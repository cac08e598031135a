/*
 * Event payload carrying the supply voltage as a single double.
 */
namespace EagleManager.Contracts.Services;

public class GetSupplyVoltageAnswerReceivedEventArgs : EventArgs
{
    public double SupplyVoltage { get; set; }
}
