using EagleManager.Contracts.Services;

namespace EagleManager.Data
{
    /// <summary>
    /// Value is in meters; one foot is 0.3048 m.
    /// </summary>
    public class Length : Quantity<LengthFormat>
    {
        private const double MetersPerFoot = 0.3048;

        public override LengthFormat DefaultUnit => LengthFormat.Meter;

        protected override double Convert(LengthFormat fromUnit, LengthFormat toUnit, double value)
        {
            if (fromUnit == toUnit) return value;
            return toUnit == LengthFormat.Foot ? value / MetersPerFoot : value * MetersPerFoot;
        }
    }
}
