/*
 * Event payload with a single flag telling whether DHCP is in use.
 */
namespace EagleManager.Contracts.Services;

public class GetDHCPAnswerReceivedEventArgs : EventArgs
{
    public bool isDHCP { get; set; }
}
