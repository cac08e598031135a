/*
 * Sources of magnetic declination: GPS, latitude-longitude-altitude or a manual value.
 */
namespace EagleManager.Contracts.Services;

public enum MagneticDeclination
{
    GPS,
    LatLongAlt,
    Manual,
}
