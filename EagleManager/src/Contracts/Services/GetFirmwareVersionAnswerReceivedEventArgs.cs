/*
 * Event payload carrying the firmware version as a string, null until assigned.
 */
namespace EagleManager.Contracts.Services;
public class GetFirmwareVersionAnswerReceivedEventArgs : EventArgs
{
    public string FirmwareVersion
    {
        get; set;
    }
}
