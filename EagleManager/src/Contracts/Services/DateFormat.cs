/*
 * Two date orders, day-month-year or month-day-year, each tagged with a Display Name string.
 */
using System.ComponentModel.DataAnnotations;

namespace EagleManager.Contracts.Services;

public enum DateFormat
{
    [Display(Name = "DateFormatDMYName")]
    DayMonthYear,
    [Display(Name = "DateFormatMDYName")]
    MonthDayYear
}
