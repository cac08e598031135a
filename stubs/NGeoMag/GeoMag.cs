// Stand-in for NGeoMag (not served by the registry here): GeoMag.GetDeclination, computed from the
// World Magnetic Model 2025 (NOAA/NCEI and BGS, public domain coefficients, valid 2025.0-2030.0) by
// the model's spherical harmonic expansion.
namespace NGeoMag
{
    public class GeoMag
    {
        private const int MaxDegree = 12;
        private const double Epoch = 2025.0;
        /// <summary>
        /// Geomagnetic reference radius and the WGS 84 ellipsoid, in kilometres.
        /// </summary>
        private const double ReferenceRadius = 6371.2;
        private const double SemiMajorAxis = 6378.137;
        private const double Flattening = 1 / 298.257223563;

        /// <summary>
        /// n, m, g, h (nT) and their yearly changes gdot, hdot (nT/year).
        /// </summary>
        private static readonly double[] Coefficients =
        [
            1, 0, -29351.8, 0, 12, 0, 1, 1, -1410.8, 4545.4, 9.7, -21.5, 2, 0, -2556.6, 0, -11.6, 0,
            2, 1, 2951.1, -3133.6, -5.2, -27.7, 2, 2, 1649.3, -815.1, -8, -12.1, 3, 0, 1361, 0, -1.3, 0,
            3, 1, -2404.1, -56.6, -4.2, 4, 3, 2, 1243.8, 237.5, 0.4, -0.3, 3, 3, 453.6, -549.5, -15.6, -4.1,
            4, 0, 895, 0, -1.6, 0, 4, 1, 799.5, 278.6, -2.4, -1.1, 4, 2, 55.7, -133.9, -6, 4.1,
            4, 3, -281.1, 212, 5.6, 1.6, 4, 4, 12.1, -375.6, -7, -4.4, 5, 0, -233.2, 0, 0.6, 0,
            5, 1, 368.9, 45.4, 1.4, -0.5, 5, 2, 187.2, 220.2, 0, 2.2, 5, 3, -138.7, -122.9, 0.6, 0.4,
            5, 4, -142, 43, 2.2, 1.7, 5, 5, 20.9, 106.1, 0.9, 1.9, 6, 0, 64.4, 0, -0.2, 0,
            6, 1, 63.8, -18.4, -0.4, 0.3, 6, 2, 76.9, 16.8, 0.9, -1.6, 6, 3, -115.7, 48.8, 1.2, -0.4,
            6, 4, -40.9, -59.8, -0.9, 0.9, 6, 5, 14.9, 10.9, 0.3, 0.7, 6, 6, -60.7, 72.7, 0.9, 0.9,
            7, 0, 79.5, 0, 0, 0, 7, 1, -77, -48.9, -0.1, 0.6, 7, 2, -8.8, -14.4, -0.1, 0.5,
            7, 3, 59.3, -1, 0.5, -0.8, 7, 4, 15.8, 23.4, -0.1, 0, 7, 5, 2.5, -7.4, -0.8, -1,
            7, 6, -11.1, -25.1, -0.8, 0.6, 7, 7, 14.2, -2.3, 0.8, -0.2, 8, 0, 23.2, 0, -0.1, 0,
            8, 1, 10.8, 7.1, 0.2, -0.2, 8, 2, -17.5, -12.6, 0, 0.5, 8, 3, 2, 11.4, 0.5, -0.4,
            8, 4, -21.7, -9.7, -0.1, 0.4, 8, 5, 16.9, 12.7, 0.3, -0.5, 8, 6, 15, 0.7, 0.2, -0.6,
            8, 7, -16.8, -5.2, 0, 0.3, 8, 8, 0.9, 3.9, 0.2, 0.2, 9, 0, 4.6, 0, 0, 0,
            9, 1, 7.8, -24.8, -0.1, -0.3, 9, 2, 3, 12.2, 0.1, 0.3, 9, 3, -0.2, 8.3, 0.3, -0.3,
            9, 4, -2.5, -3.3, -0.3, 0.3, 9, 5, -13.1, -5.2, 0, 0.2, 9, 6, 2.4, 7.2, 0.3, -0.1,
            9, 7, 8.6, -0.6, -0.1, -0.2, 9, 8, -8.7, 0.8, 0.1, 0.4, 9, 9, -12.9, 10, -0.1, 0.1,
            10, 0, -1.3, 0, 0.1, 0, 10, 1, -6.4, 3.3, 0, 0, 10, 2, 0.2, 0, 0.1, 0,
            10, 3, 2, 2.4, 0.1, -0.2, 10, 4, -1, 5.3, 0, 0.1, 10, 5, -0.6, -9.1, -0.3, -0.1,
            10, 6, -0.9, 0.4, 0, 0.1, 10, 7, 1.5, -4.2, -0.1, 0, 10, 8, 0.9, -3.8, -0.1, -0.1,
            10, 9, -2.7, 0.9, 0, 0.2, 10, 10, -3.9, -9.1, 0, 0, 11, 0, 2.9, 0, 0, 0,
            11, 1, -1.5, 0, 0, 0, 11, 2, -2.5, 2.9, 0, 0.1, 11, 3, 2.4, -0.6, 0, 0,
            11, 4, -0.6, 0.2, 0, 0.1, 11, 5, -0.1, 0.5, -0.1, 0, 11, 6, -0.6, -0.3, 0, 0,
            11, 7, -0.1, -1.2, 0, 0.1, 11, 8, 1.1, -1.7, -0.1, 0, 11, 9, -1, -2.9, -0.1, 0,
            11, 10, -0.2, -1.8, -0.1, 0, 11, 11, 2.6, -2.3, -0.1, 0, 12, 0, -2, 0, 0, 0,
            12, 1, -0.2, -1.3, 0, 0, 12, 2, 0.3, 0.7, 0, 0, 12, 3, 1.2, 1, 0, -0.1,
            12, 4, -1.3, -1.4, 0, 0.1, 12, 5, 0.6, 0, 0, 0, 12, 6, 0.6, 0.6, 0.1, 0,
            12, 7, 0.5, -0.1, 0, 0, 12, 8, -0.1, 0.8, 0, 0, 12, 9, -0.4, 0.1, 0, 0,
            12, 10, -0.2, -1, -0.1, 0, 12, 11, -1.3, 0.1, 0, 0, 12, 12, -0.7, 0.2, -0.1, -0.1,
        ];

        /// <summary>
        /// Declination in degrees, east positive, at a geodetic latitude and longitude (degrees,
        /// north and east positive), a decimal year (2025.5 is early July 2025) and an altitude in
        /// metres above the ellipsoid.
        /// </summary>
        public double GetDeclination(double latitude, double longitude, double decimalYear, double altitude)
        {
            var (x, y, _) = GetField(latitude, longitude, decimalYear, altitude / 1000.0);
            return Math.Atan2(y, x) * 180.0 / Math.PI;
        }

        /// <summary>
        /// North, east and down field components in nT; altitude in kilometres.
        /// </summary>
        private static (double x, double y, double z) GetField(double latitude, double longitude, double decimalYear, double altitude)
        {
            double lat = latitude * Math.PI / 180.0, lon = longitude * Math.PI / 180.0;
            // Geodetic to geocentric spherical coordinates.
            double e2 = Flattening * (2 - Flattening);
            double rc = SemiMajorAxis / Math.Sqrt(1 - e2 * Math.Sin(lat) * Math.Sin(lat));
            double p = (rc + altitude) * Math.Cos(lat);
            double zc = (rc * (1 - e2) + altitude) * Math.Sin(lat);
            double r = Math.Sqrt(p * p + zc * zc);
            double latc = Math.Asin(zc / r);
            double cosTheta = Math.Sin(latc), sinTheta = Math.Cos(latc);

            // Schmidt semi-normalised associated Legendre functions of cos(colatitude) and their
            // derivatives with respect to the colatitude.
            var pnm = new double[MaxDegree + 1, MaxDegree + 1];
            var dpnm = new double[MaxDegree + 1, MaxDegree + 1];
            pnm[0, 0] = 1;
            for (int n = 1; n <= MaxDegree; n++)
            {
                for (int m = 0; m <= n; m++)
                {
                    if (m == n)
                    {
                        double k = n == 1 ? 1 : Math.Sqrt((2.0 * n - 1) / (2.0 * n));
                        pnm[n, n] = k * sinTheta * pnm[n - 1, n - 1];
                        dpnm[n, n] = k * (sinTheta * dpnm[n - 1, n - 1] + cosTheta * pnm[n - 1, n - 1]);
                    }
                    else
                    {
                        double a = (2.0 * n - 1) / Math.Sqrt((double)(n * n - m * m));
                        double b = n > 1 ? Math.Sqrt((double)((n - 1) * (n - 1) - m * m) / (n * n - m * m)) : 0;
                        pnm[n, m] = a * cosTheta * pnm[n - 1, m] - (n > 1 ? b * pnm[n - 2, m] : 0);
                        dpnm[n, m] = a * (cosTheta * dpnm[n - 1, m] - sinTheta * pnm[n - 1, m]) - (n > 1 ? b * dpnm[n - 2, m] : 0);
                    }
                }
            }

            double dt = decimalYear - Epoch;
            double xc = 0, yc = 0, zcomp = 0;
            for (int i = 0; i < Coefficients.Length; i += 6)
            {
                int n = (int)Coefficients[i], m = (int)Coefficients[i + 1];
                double g = Coefficients[i + 2] + dt * Coefficients[i + 4];
                double h = Coefficients[i + 3] + dt * Coefficients[i + 5];
                double ratio = Math.Pow(ReferenceRadius / r, n + 2);
                double cosMl = Math.Cos(m * lon), sinMl = Math.Sin(m * lon);
                double gh = g * cosMl + h * sinMl;
                xc += ratio * gh * dpnm[n, m];
                yc += ratio * m * (g * sinMl - h * cosMl) * pnm[n, m];
                zcomp -= ratio * (n + 1) * gh * pnm[n, m];
            }
            // At the poles the east component is taken from the limit, which the sine removes.
            yc = sinTheta > 1e-10 ? yc / sinTheta : yc;

            // Back from the geocentric to the geodetic frame.
            double psi = latc - lat;
            return (xc * Math.Cos(psi) - zcomp * Math.Sin(psi), yc, xc * Math.Sin(psi) + zcomp * Math.Cos(psi));
        }
    }
}
