/*
 * Event payload carrying an EagleNucStatus, the same shape as the NUC status answer.
 */
namespace EagleManager.Contracts.Services;

public class SetNucButtonAnswerReceivedEventArgs : EventArgs
{
    public EagleNucStatus NucStatus { get; set; }
}
