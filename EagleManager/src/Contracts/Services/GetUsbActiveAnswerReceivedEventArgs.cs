namespace EagleManager.Contracts.Services;

/// <summary>
/// Event payload pairing a USB number with whether it is active.
/// </summary>
public class GetUsbActiveAnswerReceivedEventArgs : EventArgs
{
    public int Usb { get; set; }
    public bool IsActive { get; set; }
}
