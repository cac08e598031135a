namespace EagleManager.Contracts.Services;

/// <summary>
/// Event payload carrying the device serial number as a string.
/// </summary>
public class GetSerialNumberAnswerReceivedEventArgs : EventArgs
{
    public string SerialNumber { get; set; }
}
