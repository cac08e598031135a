/*
 * Turns an enum value into text for XAML bindings. It finds the member's name, reads the
 * DisplayAttribute on that field if present, and passes the attribute's Name through GetLocalized.
 * Without the attribute, the plain member name is returned, and non-enum values fall back to
 * ToString. Converting back is not supported.
 */
using EagleManager.Extensions;
using Microsoft.UI.Xaml.Data;
using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace EagleManager.Converters
{
    /// <summary>
    /// Display name enum converter
    /// </summary>
    /// <remarks>
    /// Converts an enum into a display name (DisplayAttribute Name)
    /// </remarks>
    public class EnumDisplayNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (targetType != typeof(string))
                return value;
            if (value == null)
                return string.Empty;
            var valueType = value.GetType();

            if (!valueType.IsEnum)
                return value.ToString();

            // Enum.GetName returns null for values that match no declared member. For example,
            // (T)42 then falls back to ToString and gives "42".
            string name = Enum.GetName(value.GetType(), value);
            if (name == null)
                return value.ToString();
            var fi = valueType.GetField(name);

            if (fi != null)
            {
                var attrs = fi.GetCustomAttribute<DisplayAttribute>();
                if (attrs != null)
                {
                    name = attrs.GetName().GetLocalized();
                }
            }

            return name;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
