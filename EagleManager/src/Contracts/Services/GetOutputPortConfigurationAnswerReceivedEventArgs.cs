/*
 * Event payload describing an output port: its mode, a normally-closed polarity flag, and integer
 * pulse duration and repetition count.
 */
namespace EagleManager.Contracts.Services;

public class GetOutputPortConfigurationAnswerReceivedEventArgs : EventArgs
{
    public EagleOutputPortMode mode { get; set; }
    public bool polarityNC { get; set; }
    public int pulseDuration { get; set; }
    public int pulseRepetitions { get; set; }
}
