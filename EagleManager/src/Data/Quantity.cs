/*
 * Holds a number in a fixed default unit with a cached copy converted into a selectable display
 * unit; the subclass supplies Convert. Setting Value, DisplayValue or DisplayUnit recomputes the
 * other stored number and raises change events for both affected properties, so bound views stay
 * consistent.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace EagleManager.Data
{
    public abstract class Quantity<TUnit> : INotifyPropertyChanged where TUnit : struct, Enum
    {
        private double _value;
        private double _displayValue;
        /// <summary>
        /// Starts as default(TUnit), which need not equal DefaultUnit; _displayValue stays 0 until
        /// a setter runs.
        /// </summary>
        private TUnit _displayUnit;

        public abstract TUnit DefaultUnit { get; }


        public event PropertyChangedEventHandler? PropertyChanged;

        protected abstract double Convert(TUnit fromUnit, TUnit toUnit, double value);

        public double Value
        {
            get => _value;
            set
            {
                // Exact comparison, so assigning the same number raises no events and does no
                // conversion.
                if (_value == value) return;
                _value = value;
                _displayValue = Convert(DefaultUnit, DisplayUnit, _value);
                OnPropertyChanged();
                OnPropertyChanged(nameof(DisplayValue));
            }
        }

        public double DisplayValue
        {
            get => _displayValue;
            set
            {
                if (_displayValue == value) return;
                _displayValue = value;
                // Edits made in the display unit are converted back so Value follows them.
                _value = Convert(DisplayUnit, DefaultUnit, _displayValue);
                OnPropertyChanged();
                OnPropertyChanged(nameof(Value));
            }
        }

        public TUnit DisplayUnit
        {
            get => _displayUnit;
            set
            {
                if (EqualityComparer<TUnit>.Default.Equals(_displayUnit, value)) return;
                _displayUnit = value;
                // Value stays fixed and only the displayed number is reconverted into the new
                // unit.
                _displayValue = Convert(DefaultUnit, DisplayUnit, _value);
                OnPropertyChanged();
                OnPropertyChanged(nameof(DisplayValue));
            }
        }

        public override string ToString() => $"{DisplayValue} {DisplayUnit}";

        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
