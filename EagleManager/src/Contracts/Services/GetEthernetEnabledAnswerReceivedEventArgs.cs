/*
 * Event payload carrying one flag saying whether Ethernet is enabled.
 */
namespace EagleManager.Contracts.Services;

public class GetEthernetEnabledAnswerReceivedEventArgs : EventArgs
{
    public bool Enabled { get; set; }
}
