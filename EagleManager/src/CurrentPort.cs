/*
 * Ports numbered 1 to 4, where each value equals the digit in its name.
 */
namespace EagleManager;

public enum CurrentPort
{
    Port1 = 1,
    Port2 = 2,
    Port3 = 3,
    Port4 = 4
}
