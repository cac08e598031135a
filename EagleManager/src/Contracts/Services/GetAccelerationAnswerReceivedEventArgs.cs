/*
 * Event payload holding three double acceleration components, X, Y and Z.
 */
namespace EagleManager.Contracts.Services;

public class GetAccelerationAnswerReceivedEventArgs : EventArgs
{
    public double X { get; set; }
    public double Y { get; set; }
    public double Z { get; set; }
}
