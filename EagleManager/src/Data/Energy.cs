using EagleManager.Contracts.Services;

namespace EagleManager.Data
{
    /// <summary>
    /// Value is in watt-hours. Ampere-hours are watt-hours divided by Voltage, e.g. 120 Wh at 12 V
    /// is 10 Ah.
    /// </summary>
    public class Energy : Quantity<EnergyFormat>
    {
        private double _voltage;

        public override EnergyFormat DefaultUnit => EnergyFormat.WattHour;

        /// <summary>
        /// Changing the voltage keeps Value and recomputes the displayed figure.
        /// </summary>
        public double Voltage
        {
            get => _voltage;
            set
            {
                if (_voltage == value) return;
                var energy = Value;
                _voltage = value;
                DisplayValue = Convert(DefaultUnit, DisplayUnit, energy);
                OnPropertyChanged();
            }
        }

        protected override double Convert(EnergyFormat fromUnit, EnergyFormat toUnit, double value)
        {
            if (fromUnit == toUnit) return value;
            return toUnit == EnergyFormat.AmpereHour ? value / Voltage : value * Voltage;
        }
    }
}
