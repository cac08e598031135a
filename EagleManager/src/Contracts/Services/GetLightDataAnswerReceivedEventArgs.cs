/*
 * Event payload holding integer readings from the two light sensors.
 */
namespace EagleManager.Contracts.Services;

public class GetLightDataAnswerReceivedEventArgs : EventArgs
{
    public int LightSensor1 { get; set; }
    public int LightSensor2 { get; set; }
}
