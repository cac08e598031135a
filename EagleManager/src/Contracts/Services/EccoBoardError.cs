/*
 * Board fault bits that can be combined with |. ConcernsCalibration groups the three position bits
 * with NoCalibration, so a nonzero (errors & ConcernsCalibration) means at least one of them is
 * set.
 */
namespace EagleManager.Contracts.Services;

[Flags]
public enum EccoBoardError : ushort
{
    None = 0,
    Shtc1 = 1,
    Shtc1Hum = 2,
    Shtc1Temp = 4,
    Temperature7 = 8,
    Temperature6 = 16,
    Temperature5 = 32,
    Position1 = 64,
    Position2 = 128,
    Position3 = 256,
    NoCalibration = 512,
    ConcernsCalibration = Position1 | Position2 | Position3 | NoCalibration // 960
}
