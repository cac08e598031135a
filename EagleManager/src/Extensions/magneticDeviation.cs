/*
 * Supplies a magnetic declination chosen by the MagDeclMode preference. It can be a manual value,
 * a value computed once from stored latitude, longitude and altitude with the NGeoMag GeoMag
 * model, or, in GPS mode, a value recomputed from each good GPS fix. updateSettings loads the
 * mode, computes the fractional year and resets _declination; the constructor calls it.
 * declination returns the cached value and refreshes it only in GPS mode. Exceptions are
 * swallowed: if the constructor fails, _declination stays 0.
 */
using EagleManager.Contracts.Services;
using EagleManager.Helpers;
using NGeoMag;
using System.Globalization;

namespace EagleManager.Extensions
{
    public class magneticDeviation
    {
        GeoMag magModel;
        MagneticDeclination mode;
        private double _declination;
        /// <summary>
        /// Fractional year passed to the model; updateSettings overwrites this starting value.
        /// </summary>
        private double year = 2025;

        public magneticDeviation(IPreferencesService preferencesService)
        {
            try
            {
                magModel = new GeoMag();
                updateSettings(preferencesService);
            }
            catch (Exception)
            {

            }
        }
        public double declination(GetGpsDataAnswerReceivedEventArgs gpsData)
        {
            // Outside GPS mode, or without fix data, the value cached by updateSettings is
            // returned.
            if ((mode == MagneticDeclination.GPS) && (gpsData != null))
            {
                // At least six satellites are required. Weaker fixes keep the last value, which is
                // 0 until a good fix arrives after updateSettings.
                if (gpsData.Satellites > 5)
                {
                    try
                    {
                        _declination = magModel.GetDeclination(gpsData.Latitude, gpsData.Longitude, year, gpsData.Altitude);
                    }
                    catch (Exception)
                    {

                    }
                }
            }
            return _declination;
        }

        public void updateSettings(IPreferencesService preferencesService)
        {
            double lat = 0;
            double lon = 0;
            double alt = 0;
            double man = 0;
            NumberStyles style = NumberStyles.Float;
            CultureInfo culture;
            culture = CultureInfo.InvariantCulture;
            // Month and day become a fraction of a year. For month 3, day 16: (2 + 15/30) / 12 =
            // 2.5 / 12 ≈ 0.208, added to the current year.
            year = DateTime.Now.Year + (((double)(DateTime.Now.Month - 1) + ((double)(DateTime.Now.Day - 1) / 30.0)) / 12);

            // The mode is saved here so declination knows whether to follow GPS fixes.
            mode = preferencesService.MagDeclMode;
            double newDec = 0;

            try
            {
                switch (preferencesService.MagDeclMode)
                {
                    case MagneticDeclination.GPS:
                        // Stays 0 until declination computes a value from a fix.
                        newDec = 0;
                        break;

                    case MagneticDeclination.LatLongAlt:
                        if ((preferencesService.MagDeclLat != null) && (preferencesService.MagDeclLong != null) && (preferencesService.MagDeclAlt != null))
                        {
                            // Commas become dots before invariant parsing, so "45,5" reads as
                            // 45.5. If any of the three fields fails to parse, the value stays 0.
                            if (double.TryParse(preferencesService.MagDeclLat.Replace(',', '.'), style, culture, out lat) && double.TryParse(preferencesService.MagDeclLong.Replace(',', '.'), style, culture, out lon) && double.TryParse(preferencesService.MagDeclAlt.Replace(',', '.'), style, culture, out alt))
                            {
                                newDec = magModel.GetDeclination(lat, lon, year, alt);
                            }
                        }
                        break;

                    case MagneticDeclination.Manual:
                        if (preferencesService.MagDeclManual != null)
                        {
                            if (double.TryParse(preferencesService.MagDeclManual.Replace(',', '.'), style, culture, out man))
                            {
                                newDec = man;
                            }
                        }
                        break;
                }
            }
             catch (Exception) { }

            // This is assigned even after a caught exception, so a failure resets the value to 0
            // instead of keeping the old one.
            _declination = newDec;
        }

    }
}
