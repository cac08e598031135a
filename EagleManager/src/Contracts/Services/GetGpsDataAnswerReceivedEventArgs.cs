/*
 * Event payload bundling a GPS fix: satellite count, timestamp, latitude, longitude and an integer
 * altitude.
 */
namespace EagleManager.Contracts.Services;

public class GetGpsDataAnswerReceivedEventArgs : EventArgs
{
    public int Satellites { get; set; }
    public DateTime DateTime { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }
    public int Altitude { get; set; }
}
