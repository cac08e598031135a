/*
 * Event payload carrying one flag saying whether dark mode is active.
 */
namespace EagleManager.Contracts.Services;

public class GetDarkModeActiveAnswerReceivedEventArgs : EventArgs
{
    public bool IsActive { get; set; }
}
