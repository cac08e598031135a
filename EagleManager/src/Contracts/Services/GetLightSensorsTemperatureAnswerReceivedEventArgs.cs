namespace EagleManager.Contracts.Services;
/// <summary>
/// Holds two light sensor temperatures as doubles, but it is not an EventArgs subclass.
/// </summary>
public class GetLightSensorsTemperatureAnswerReceivedEventArgs
{
    public double Temperature1
    {
        get; set;
    }
    public double Temperature2
    {
        get; set;
    }
}
