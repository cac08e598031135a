/*
 * A single output port numbered 1. The default value 0 is not a declared member.
 */
namespace EagleManager;

public enum OutputPort
{
    OutPort1 = 1,
}
