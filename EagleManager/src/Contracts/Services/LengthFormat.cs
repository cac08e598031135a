/*
 * Lists length units; each Display attribute carries strings for the unit's name and its short
 * label.
 */
using System.ComponentModel.DataAnnotations;

namespace EagleManager.Contracts.Services;

public enum LengthFormat
{
    [Display(Name = "LengthFormatMeterName", ShortName = "LengthFormatMeterUom")]
    Meter,

    [Display(Name = "LengthFormatFootName", ShortName = "LengthFormatFootUom")]
    Foot,
}
