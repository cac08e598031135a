/*
 * Event payload carrying a single inclination angle as a double.
 */
namespace EagleManager.Contracts.Services;

public class GetInclinationAnswerReceivedEventArgs : EventArgs
{
    public double Angle { get; set; }
}
