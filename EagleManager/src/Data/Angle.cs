using System.Globalization;
using EagleManager.Contracts.Services;

namespace EagleManager.Data
{
    /// <summary>
    /// An angle in decimal degrees, shown in the format it was made with. NaN (not reported yet)
    /// shows as "-".
    /// </summary>
    public class Angle
    {
        public Angle(double value, AngleFormat format)
        {
            Value = value;
            Format = format;
        }

        public double Value { get; }

        public AngleFormat Format { get; }

        /// <summary>
        /// Sexagesimal gives e.g. 45°30'15.0" for 45.504167, decimal gives 45.504167°.
        /// </summary>
        public override string ToString()
        {
            if (!double.IsFinite(Value)) return "-";
            if (Format == AngleFormat.Decimal) return Value.ToString("0.000000", CultureInfo.CurrentCulture) + "°";

            var seconds = Math.Round(Math.Abs(Value) * 3600.0, 1);
            var degrees = Math.Floor(seconds / 3600.0);
            var minutes = Math.Floor((seconds - degrees * 3600.0) / 60.0);
            seconds -= degrees * 3600.0 + minutes * 60.0;
            return string.Format(CultureInfo.CurrentCulture, "{0}{1}°{2:00}'{3:00.0}\"", Value < 0 ? "-" : "", degrees, minutes, seconds);
        }
    }
}
