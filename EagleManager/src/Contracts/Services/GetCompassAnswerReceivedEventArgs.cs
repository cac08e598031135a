/*
 * Event payload pairing a compass angle with its error value, both doubles.
 */
namespace EagleManager.Contracts.Services;

public class GetCompassAnswerReceivedEventArgs : EventArgs
{
    public double Angle { get; set; }
    public double Error { get; set; }
}
