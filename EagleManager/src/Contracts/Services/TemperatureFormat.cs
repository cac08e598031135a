/*
 * Lists temperature units, with Display attribute strings for each unit's name and short label;
 * Celsius is the zero default.
 */
using System.ComponentModel.DataAnnotations;

namespace EagleManager.Contracts.Services;

public enum TemperatureFormat
{
    [Display(Name = "TemperatureFormatCelsiusName", ShortName = "TemperatureFormatCelsiusUom")]
    Celsius,

    [Display(Name = "TemperatureFormatFahrenheitName", ShortName = "TemperatureFormatFahrenheitUom")]
    Fahrenheit,
}
