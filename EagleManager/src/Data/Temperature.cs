using EagleManager.Contracts.Services;

namespace EagleManager.Data
{
    /// <summary>
    /// Value is in degrees Celsius.
    /// </summary>
    public class Temperature : Quantity<TemperatureFormat>
    {
        public override TemperatureFormat DefaultUnit => TemperatureFormat.Celsius;

        protected override double Convert(TemperatureFormat fromUnit, TemperatureFormat toUnit, double value)
        {
            if (fromUnit == toUnit) return value;
            // For example 20 °C is 68 °F.
            return toUnit == TemperatureFormat.Fahrenheit ? value * 9.0 / 5.0 + 32.0 : (value - 32.0) * 5.0 / 9.0;
        }
    }
}
