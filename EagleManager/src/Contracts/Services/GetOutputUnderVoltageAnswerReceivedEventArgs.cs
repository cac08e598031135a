namespace EagleManager.Contracts.Services;
/// <summary>
/// Event payload for an undervoltage report: the faulting port number, its voltage, and main versus
/// required supply voltage.
/// </summary>
public class GetOutputUnderVoltageAnswerReceivedEventArgs : EventArgs
{
    public int PortFault { get; set; }
    public double PortVoltage { get; set; }
    public double MainSupplyVoltage { get; set; }
    public double RequiredSupplyVoltage { get; set; }
}
