/*
 * Names the three network address kinds: ip, mask and gateway.
 */
namespace EagleManager.Contracts.Services;

public enum NetworkAddresses
{
    ip,
    mask,
    gateway,
}
