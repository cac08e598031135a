namespace EagleManager.Contracts.Services;

/// <summary>
/// Event payload pairing a port number with whether that port is active.
/// </summary>
public class GetPortActiveAnswerReceivedEventArgs : EventArgs
{
    public int Port { get; set; }
    public bool IsActive { get; set; }
}
