/*
 * A single input port numbered 1. The default value 0 is not a declared member.
 */
namespace EagleManager;

public enum InputPort
{
    InPort1 = 1,
}
