namespace EagleManager.Contracts.Services;

/// <summary>
/// Event payload carrying the Windows license as a string.
/// </summary>
public class GetWindowsLicenseAnswerReceivedEventArgs : EventArgs
{
    public string WindowsLicense { get; set; }
}
