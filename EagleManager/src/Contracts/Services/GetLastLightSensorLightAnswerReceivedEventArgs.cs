/*
 * Event payload pairing a light sensor number with its latest integer light reading.
 */
namespace EagleManager.Contracts.Services;

public class GetLastLightSensorLightAnswerReceivedEventArgs : EventArgs
{
    public int Sensor
    {
        get; set;
    }
    public int Light
    {
        get; set;
    }
}
