/*
 * Two eyes numbered 1 and 2. The default value 0 is not a declared member.
 */
namespace EagleManager;

public enum Eye
{
    Eye1 = 1,
    Eye2 = 2
}
