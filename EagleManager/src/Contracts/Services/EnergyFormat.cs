/*
 * Energy shown in watt-hours or ampere-hours. Each value carries both a Display Name string and a
 * ShortName string.
 */
using System.ComponentModel.DataAnnotations;

namespace EagleManager.Contracts.Services;

public enum EnergyFormat
{
    [Display(Name = "EnergyFormatWattHourName", ShortName = "EnergyFormatWattHourUom")]
    WattHour,
    [Display(Name = "EnergyFormatAmpereHourName", ShortName = "EnergyFormatAmpereHourUom")]
    AmpereHour
}
