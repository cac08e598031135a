using Accord.Statistics.Models.Regression.Linear;
using EagleManager.Contracts.Services;
using EagleManager.Helpers;

namespace EagleManager.Extensions
{
    /// <summary>
    /// Fits the linear map from raw readings to unit gravity vectors, using six poses held in the
    /// fixed order defined below.
    /// </summary>
    public class InclinometerCalibration
    {
        public InclinometerCalibration()
        {
            // Ad ognuna delle 6 direzioni associa il vettore riferimento atteso
            outputsref[0] = ([0.0, 0.0, 1.0]);      // +Z up
            outputsref[1] = ([0.0, 0.0, -1.0]);     // -Z down
            outputsref[2] = ([0.0, 1.0, 0.0]);      // pitch back
            outputsref[3] = ([0.0, -1.0, 0.0]);     // pitch front
            outputsref[4] = ([1.0, 0.0, 0.0]);      // roll right
            outputsref[5] = ([-1.0, 0.0, 0.0]);      // roll left
        }

        /// <summary>
        /// These fields are static and are filled at type initialization, so Calc can be called
        /// before any instance is created.
        /// </summary>
        private static double[][] outputsref = new double[6][]
        {
            new double[] { 0.0, 0.0, 1.0 },
            new double[] { 0.0, 0.0, -1.0 },
            new double[] { 0.0, 1.0, 0.0 },
            new double[] { 0.0, -1.0, 0.0 },
            new double[] { 1.0, 0.0, 0.0 },
            new double[] { -1.0, 0.0, 0.0 }
        };
        private static OrdinaryLeastSquares ols = new OrdinaryLeastSquares();

        /// <summary>
        /// measures must hold exactly 6 rows, in the same pose order as outputsref. The results are
        /// 3 weight columns and 3 intercepts.
        /// </summary>
        public static void Calc(double[][] measures, out double[][] Coeff, out double[] intercepts)
        {
            intercepts = new double[3];
            MultivariateLinearRegression regression = ols.Learn(measures, outputsref);
            double[][] coef = regression.Weights;
            double[] irc = regression.Intercepts;
            Coeff = coef;
            intercepts = irc;
        }
    }
}
