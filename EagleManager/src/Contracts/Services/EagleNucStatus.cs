/*
 * Power states of the NUC, with On as the default value 0.
 */
namespace EagleManager.Contracts.Services;

public enum EagleNucStatus
{
    On,
    Off,
    Standby
}
