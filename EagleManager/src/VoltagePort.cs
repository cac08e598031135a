/*
 * Voltage ports numbered 5 to 7, where each value equals the digit in its name.
 */
namespace EagleManager;

public enum VoltagePort
{
    Port5 = 5,
    Port6 = 6,
    Port7 = 7,
}
