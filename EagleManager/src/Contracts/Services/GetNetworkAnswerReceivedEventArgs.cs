/*
 * Event payload pairing a NetworkAddresses kind with its address as a string.
 */
namespace EagleManager.Contracts.Services;

public class GetNetworkAnswerReceivedEventArgs : EventArgs
{
    public NetworkAddresses addrtype { get; set; }
    public string address { get; set; }
}
