namespace EagleManager.Contracts.Services;

/// <summary>
/// Event payload pairing an output port number with its voltage as a double.
/// </summary>
public class GetOutputVoltageAnswerReceivedEventArgs : EventArgs
{
    public int Port { get; set; }
    public double Voltage { get; set; }
}
