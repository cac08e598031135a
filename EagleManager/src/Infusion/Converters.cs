using EagleManager.Converters;
using EagleManager.Extensions;
using Microsoft.UI.Xaml.Data;
using System;

namespace EagleManager.Infusion
{
    /// <summary>
    /// True collapses the element, false shows it.
    /// </summary>
    public class TrueToCollapsedConverter : BooleanToVisibilityConverter
    {
        public TrueToCollapsedConverter()
        {
            Invert = true;
        }
    }

    /// <summary>
    /// False collapses the element, true shows it.
    /// </summary>
    public class FalseToCollapsedConverter : BooleanToVisibilityConverter
    {
    }

    /// <summary>
    /// A settings page's title from its resource key, in the chosen language.
    /// </summary>
    public class SettingsPageTitleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return value?.ToString()?.GetLocalized() ?? string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
