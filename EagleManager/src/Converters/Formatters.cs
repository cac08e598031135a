/*
 * Two configurable XAML converters turn values into text, with their settings given as properties
 * in markup. Both use the invariant culture unless IsLocalized is set. In that case they use the
 * binding's language, or the current culture when the language is empty. DoubleFormatter accepts
 * only doubles bound to string targets and appends a unit. ToStringFormatter applies an optional
 * format string to any IFormattable.
 */
using Microsoft.UI.Xaml.Data;
using System;
using System.Globalization;
using System.Linq;

namespace EagleManager.Converters
{
    public class DoubleFormatter : IValueConverter
    {
        public int Decimals { get; set; }
        public bool IsLocalized { get; set; }
        public string Unit { get; set; }
        public string NaNText { get; set; }

        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value == null)
                return null;
            if (targetType != typeof(string) || value is not double d) //combides both checks
                throw new NotSupportedException();
            // NaN skips numeric formatting and the unit, so NaNText is shown instead, and that
            // text may be null.
            if (double.IsNaN(d))
            {
                return this.NaNText;
            }

            var culture = this.IsLocalized
                ? string.IsNullOrEmpty(language) ? CultureInfo.CurrentCulture : CultureInfo.GetCultureInfo(language)
                : CultureInfo.InvariantCulture;
            string unit = Unit ?? string.Empty;
            // Negative Decimals are clamped to zero. For example, 3.14159 with Decimals 2 and Unit
            // " V" uses format "F2" and gives "3.14 V".
            return d.ToString("F" + Math.Max(0, Decimals), culture) + unit;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }


    public class ToStringFormatter : IValueConverter
    {
        public string Format { get; set; }
        public bool IsLocalized { get; set; }

        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value == null)
                return null;

            // Without a Format, or for values that are not IFormattable such as strings, the
            // culture is ignored and plain ToString is used.
            if (Format == null || value is not IFormattable formattable)
                return value.ToString();

            var culture = this.IsLocalized
                ? string.IsNullOrEmpty(language) ? CultureInfo.CurrentCulture : CultureInfo.GetCultureInfo(language)
                : CultureInfo.InvariantCulture;

            return formattable.ToString(this.Format, culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
