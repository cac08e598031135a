/*
 * Device types FOCUSER, COVER and FLATFIELD, plus UNKNOWN; firmware alert services are looked up
 * by this type.
 */
using Accord.Statistics.Distributions.Univariate;

using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;

using Microsoft.UI.Xaml.Navigation;

namespace EagleManager.Extensions;

public enum JALLETIXType
{
    FOCUSER,
    COVER,
    FLATFIELD,
    UNKNOWN
}
