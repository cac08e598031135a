// Stand-in for the SolarCalculator package (not served by the registry here): the times of
// astronomical dusk and dawn for a day and place, from the sun's declination and the equation of
// time (NOAA's low-precision formulas, good to about a minute).
namespace Innovative.SolarCalculator
{
    public class SolarTimes
    {
        /// <summary>
        /// The sun's centre 18° below the horizon (zenith 108°).
        /// </summary>
        private const double AstronomicalZenith = 108.0;

        private readonly DateTime _date;
        private readonly double _latitude;
        private readonly double _longitude;

        /// <summary>
        /// Latitude and longitude in degrees, north and east positive. Times are given in the
        /// local time zone of this machine for the calendar day of forDate.
        /// </summary>
        public SolarTimes(DateTime forDate, double latitude, double longitude)
        {
            _date = forDate.Date;
            _latitude = latitude;
            _longitude = longitude;
        }

        /// <summary>
        /// When the evening twilight ends; DateTime.MinValue where the sun does not get 18° below
        /// the horizon that day.
        /// </summary>
        public DateTime DuskAstronomical => TimeOfZenith(AstronomicalZenith, isMorning: false);

        /// <summary>
        /// When the morning twilight starts; DateTime.MinValue where the sun does not get 18°
        /// below the horizon that day.
        /// </summary>
        public DateTime DawnAstronomical => TimeOfZenith(AstronomicalZenith, isMorning: true);

        private DateTime TimeOfZenith(double zenith, bool isMorning)
        {
            // Two passes: the second takes the sun's position at the time the first one found.
            double minutesUtc = 720 - 4 * _longitude;
            for (int pass = 0; pass < 2; pass++)
            {
                var (declination, equationOfTime) = SunPosition(minutesUtc / 1440.0);
                double lat = _latitude * Math.PI / 180, dec = declination * Math.PI / 180;
                double cosHourAngle = Math.Cos(zenith * Math.PI / 180) / (Math.Cos(lat) * Math.Cos(dec)) - Math.Tan(lat) * Math.Tan(dec);
                if (cosHourAngle is < -1 or > 1)
                    return DateTime.MinValue;
                double hourAngle = Math.Acos(cosHourAngle) * 180 / Math.PI;
                minutesUtc = 720 - 4 * (_longitude + (isMorning ? hourAngle : -hourAngle)) - equationOfTime;
            }
            var utc = DateTime.SpecifyKind(_date, DateTimeKind.Utc).AddMinutes(minutesUtc);
            return utc + TimeZoneInfo.Local.GetUtcOffset(utc);
        }

        /// <summary>
        /// Sun's declination (degrees) and equation of time (minutes) at a fraction of the day
        /// (UTC).
        /// </summary>
        private (double declination, double equationOfTime) SunPosition(double dayFraction)
        {
            double julianDay = (_date - new DateTime(2000, 1, 1, 12, 0, 0)).TotalDays + 2451545.0 + dayFraction;
            double t = (julianDay - 2451545.0) / 36525.0;
            double meanLongitude = (280.46646 + t * (36000.76983 + t * 0.0003032)) % 360;
            double meanAnomaly = (357.52911 + t * (35999.05029 - 0.0001537 * t)) * Math.PI / 180;
            double eccentricity = 0.016708634 - t * (0.000042037 + 0.0000001267 * t);
            double center = Math.Sin(meanAnomaly) * (1.914602 - t * (0.004817 + 0.000014 * t))
                + Math.Sin(2 * meanAnomaly) * (0.019993 - 0.000101 * t) + Math.Sin(3 * meanAnomaly) * 0.000289;
            double omega = (125.04 - 1934.136 * t) * Math.PI / 180;
            double apparentLongitude = (meanLongitude + center - 0.00569 - 0.00478 * Math.Sin(omega)) * Math.PI / 180;
            double obliquity = (23.0 + (26.0 + (21.448 - t * (46.815 + t * (0.00059 - t * 0.001813))) / 60.0) / 60.0 + 0.00256 * Math.Cos(omega)) * Math.PI / 180;
            double declination = Math.Asin(Math.Sin(obliquity) * Math.Sin(apparentLongitude)) * 180 / Math.PI;

            double y = Math.Pow(Math.Tan(obliquity / 2), 2);
            double l0 = meanLongitude * Math.PI / 180;
            double equationOfTime = 4 * 180 / Math.PI * (y * Math.Sin(2 * l0) - 2 * eccentricity * Math.Sin(meanAnomaly)
                + 4 * eccentricity * y * Math.Sin(meanAnomaly) * Math.Cos(2 * l0)
                - 0.5 * y * y * Math.Sin(4 * l0) - 1.25 * eccentricity * eccentricity * Math.Sin(2 * meanAnomaly));
            return (declination, equationOfTime);
        }
    }
}
