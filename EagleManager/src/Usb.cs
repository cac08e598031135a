/*
 * USB letters A to J, mapped to the values 1 through 10 in order.
 */
namespace EagleManager;

public enum Usb
{
    A = 1,
    B = 2,
    C = 3,
    D = 4,
    E = 5,
    F = 6,
    G = 7,
    H = 8,
    I = 9,
    J = 10,
}
