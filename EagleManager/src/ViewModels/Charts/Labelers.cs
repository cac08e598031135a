/*
 * Provides label formatters for chart axes that turn a raw double into text, either as a DateTime
 * tick count or as a number with a unit suffix.
 */
using System;

namespace EagleManager.ViewModels.Charts;

public static class Labelers
{
    public static Func<double, string> DateTimeSecondsFromNow => value =>
        DateTimeDeltaSeconds(
            value,
            DateTime.Now
            );

    public static Func<double, string> Watts => value => 
        UnitValue(value, "W");

    public static Func<double, string> Gs => value =>
        UnitValue(value, "g");

    /// <summary>
    /// Reads the value as DateTime ticks and formats it with the current culture's short-time
    /// pattern.
    /// </summary>
    public static Func<double, string> Time => value =>
        new DateTime((long)value)
        .ToString("t");

    public static string DateTimeDeltaSeconds(double value, DateTime reference)
    {
        // A point stamped 30 seconds before the reference gives a timespan of -30 s, shown as
        // "-30s".
        var timespan = new DateTime((long)value) - reference;
        return $"{timespan.TotalSeconds:F0}s";
    }

    public static string UnitValue(double value, string unit)
    {
        // Drops trailing zeros and keeps at most three decimals: 12.34567 becomes "12.346W", 1.5
        // becomes "1.5W" and 0 becomes "0W".
        return $"{value:####0.###}{unit}";
    }
}
