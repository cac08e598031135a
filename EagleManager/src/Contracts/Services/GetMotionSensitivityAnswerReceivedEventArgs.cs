/*
 * Event payload with integer motion acceleration threshold and maximum duration settings.
 */
namespace EagleManager.Contracts.Services;

public class GetMotionSensitivityAnswerReceivedEventArgs : EventArgs
{
    public int AccelerationThreshold { get; set; }
    public int MaxDuration { get; set; }
}
