/*
 * Works like the display-name enum converter but uses DisplayAttribute.ShortName, passed through
 * GetLocalized, as the text. Enum members without the attribute, undefined enum values and
 * non-enum values fall back to the member name or ToString, and null becomes an empty string.
 */
using EagleManager.Extensions;
using Microsoft.UI.Xaml.Data;
using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace EagleManager.Converters
{
    public class EnumDisplayShortNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Bindings whose target is not a string get the value unchanged. This check runs
            // before the null check, so a null reaches such targets as null.
            if (targetType != typeof(string))
                return value;
            if (value == null)
                return string.Empty;
            var valueType = value.GetType();

            if (!valueType.IsEnum)
                return value.ToString();

            string name = Enum.GetName(value.GetType(), value);
            if (name == null)
                return value.ToString();
            var fi = valueType.GetField(name);

            if (fi != null)
            {
                var attrs = fi.GetCustomAttribute<DisplayAttribute>();
                if (attrs != null)
                {
                    name = attrs.GetShortName().GetLocalized();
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
