/*
 * Board models with explicit codes, None being 0. The codes don't follow the digits in the names:
 * Eagle5 is 4 and EagleLe is 5.
 */
namespace EagleManager;

public enum EagleModel
{
    None = 0,
    Eagle2 = 1,
    Eagle3 = 2,
    Eagle4 = 3,
    Eagle5 = 4,
    EagleLe = 5,
    Eagle6 = 6,
}
