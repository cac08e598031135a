/*
 * Event payload carrying a single motion acceleration value as a double.
 */
using System.Runtime.CompilerServices;

namespace EagleManager.Contracts.Services;

public class GetMotionAnswerReceivedEventArgs : EventArgs
{
    public double Acceleration { get; set; }
}
