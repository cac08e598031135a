namespace EagleManager.Contracts.Services;

/// <summary>
/// Event payload carrying one flag saying whether silent mode is active.
/// </summary>
public class GetSilentModeActiveAnswerReceivedEventArgs : EventArgs
{
    public bool IsActive { get; set; }
}
