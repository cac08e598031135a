/*
 * Event payload carrying the NUC status as an EagleNucStatus value.
 */
namespace EagleManager.Contracts.Services;

public class GetNucStatusAnswerReceivedEventArgs : EventArgs
{
    public EagleNucStatus NucStatus { get; set; }
}
