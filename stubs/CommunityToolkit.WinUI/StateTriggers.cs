// Stand-in for the state triggers of CommunityToolkit.WinUI (not served by the registry here):
// a visual state is active while Value equals To (IsEqualStateTrigger) or compares to it as
// Comparison says (CompareStateTrigger). To is often written in markup as text ("True", "5",
// "Checking"), so it is converted to Value's type before comparing.
using System.Globalization;
using Microsoft.UI.Xaml;

namespace CommunityToolkit.WinUI
{
    public enum Comparison
    {
        LessThan,
        LessThanOrEqual,
        Equal,
        GreaterThanOrEqual,
        GreaterThan,
    }

    public class IsEqualStateTrigger : StateTriggerBase
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(nameof(Value), typeof(object), typeof(IsEqualStateTrigger), new PropertyMetadata(null, OnChanged));
        public static readonly DependencyProperty ToProperty = DependencyProperty.Register(nameof(To), typeof(object), typeof(IsEqualStateTrigger), new PropertyMetadata(null, OnChanged));

        public object? Value { get => GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
        public object? To { get => GetValue(ToProperty); set => SetValue(ToProperty, value); }

        private static void OnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var trigger = (IsEqualStateTrigger)d;
            trigger.SetActive(Equals(trigger.Value, Converted(trigger.To, trigger.Value)));
        }

        internal static object? Converted(object? to, object? value)
        {
            if (to is not string text || value is null or string) return to;
            var type = value.GetType();
            try
            {
                return type.IsEnum ? Enum.Parse(type, text, true) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            }
            catch (Exception e) when (e is FormatException or InvalidCastException or ArgumentException or OverflowException)
            {
                return to;
            }
        }
    }

    public class CompareStateTrigger : StateTriggerBase
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(nameof(Value), typeof(object), typeof(CompareStateTrigger), new PropertyMetadata(null, OnChanged));
        public static readonly DependencyProperty ToProperty = DependencyProperty.Register(nameof(To), typeof(object), typeof(CompareStateTrigger), new PropertyMetadata(null, OnChanged));
        public static readonly DependencyProperty ComparisonProperty = DependencyProperty.Register(nameof(Comparison), typeof(Comparison), typeof(CompareStateTrigger), new PropertyMetadata(Comparison.Equal, OnChanged));

        public object? Value { get => GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
        public object? To { get => GetValue(ToProperty); set => SetValue(ToProperty, value); }
        public Comparison Comparison { get => (Comparison)GetValue(ComparisonProperty); set => SetValue(ComparisonProperty, value); }

        private static void OnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var trigger = (CompareStateTrigger)d;
            if (trigger.Value is not IComparable value || IsEqualStateTrigger.Converted(trigger.To, trigger.Value) is not { } to || to.GetType() != value.GetType())
            {
                trigger.SetActive(false);
                return;
            }
            var order = value.CompareTo(to);
            trigger.SetActive(trigger.Comparison switch
            {
                Comparison.LessThan => order < 0,
                Comparison.LessThanOrEqual => order <= 0,
                Comparison.Equal => order == 0,
                Comparison.GreaterThanOrEqual => order >= 0,
                _ => order > 0,
            });
        }
    }
}
