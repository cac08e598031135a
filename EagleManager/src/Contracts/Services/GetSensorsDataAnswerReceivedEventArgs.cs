namespace EagleManager.Contracts.Services;

/// <summary>
/// Event payload gathering board sensor readings: the firmware version and serial number, an
/// EccoBoardError status, and doubles for ambient temperature, humidity and pressure, three port
/// temperatures and dew point.
/// </summary>
public class GetSensorsDataAnswerReceivedEventArgs : EventArgs
{
    public string FirmwareVersion { get; set; }
    public int Ls { get; set; }
    public string SerialNumber { get; set; }
    public EccoBoardError Status { get; set; }
    public double AmbientTemperature { get; set; }
    public double AmbientHumidity { get; set; }
    public double AmbientPressure { get; set; }
    public double Port5Temperature { get; set; }
    public double Port6Temperature { get; set; }
    public double Port7Temperature { get; set; }
    public double DewPointTemperature { get; set; }
}
