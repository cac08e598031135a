/*
 * Two ways to show angles, sexagesimal or decimal, each tagged with a Display Name string.
 */
using System.ComponentModel.DataAnnotations;

namespace EagleManager.Contracts.Services;

public enum AngleFormat
{
    [Display(Name = "AngleFormatSexagesimalName")]
    Sexagesimal,
    [Display(Name = "AngleFormatDecimalName")]
    Decimal
}
