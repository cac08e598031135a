// Stand-in for Accord.Statistics (Accord.NET; not served by the registry here): the
// multiple-output least-squares fit EagleManager's inclinometer calibration uses.
namespace Accord.Statistics.Models.Regression.Linear
{
    /// <summary>
    /// y = x · Weights + Intercepts for each sample row x.
    /// </summary>
    public class MultivariateLinearRegression
    {
        public MultivariateLinearRegression(double[][] weights, double[] intercepts)
        {
            Weights = weights;
            Intercepts = intercepts;
        }

        /// <summary>
        /// One row per input, one column per output: Weights[i][j] scales input i in output j.
        /// </summary>
        public double[][] Weights { get; }

        public double[] Intercepts { get; }
    }

    /// <summary>
    /// Fits weights and intercepts that minimise the squared error over all samples, by solving
    /// the normal equations with Gaussian elimination (partial pivoting).
    /// </summary>
    public class OrdinaryLeastSquares
    {
        /// <summary>
        /// inputs and outputs hold one row per sample. Throws InvalidOperationException when the
        /// inputs do not determine the fit (too few or linearly dependent samples).
        /// </summary>
        public MultivariateLinearRegression Learn(double[][] inputs, double[][] outputs)
        {
            if (inputs.Length != outputs.Length || inputs.Length == 0)
                throw new ArgumentException("Inputs and outputs must have the same, non-zero number of rows");
            int inputCount = inputs[0].Length, outputCount = outputs[0].Length;
            int columns = inputCount + 1;

            // Normal equations: (AᵀA) B = AᵀY, A being the inputs with a column of ones appended.
            var ata = new double[columns, columns];
            var aty = new double[columns, outputCount];
            foreach (var (x, y) in inputs.Zip(outputs))
            {
                for (int i = 0; i < columns; i++)
                {
                    double ai = i < inputCount ? x[i] : 1;
                    for (int k = 0; k < columns; k++)
                        ata[i, k] += ai * (k < inputCount ? x[k] : 1);
                    for (int j = 0; j < outputCount; j++)
                        aty[i, j] += ai * y[j];
                }
            }

            for (int col = 0; col < columns; col++)
            {
                int pivot = col;
                for (int row = col + 1; row < columns; row++)
                    if (Math.Abs(ata[row, col]) > Math.Abs(ata[pivot, col])) pivot = row;
                if (Math.Abs(ata[pivot, col]) < 1e-12)
                    throw new InvalidOperationException("The inputs do not determine a least-squares fit");
                for (int k = 0; k < columns; k++) (ata[col, k], ata[pivot, k]) = (ata[pivot, k], ata[col, k]);
                for (int j = 0; j < outputCount; j++) (aty[col, j], aty[pivot, j]) = (aty[pivot, j], aty[col, j]);
                for (int row = 0; row < columns; row++)
                {
                    if (row == col) continue;
                    double factor = ata[row, col] / ata[col, col];
                    for (int k = col; k < columns; k++) ata[row, k] -= factor * ata[col, k];
                    for (int j = 0; j < outputCount; j++) aty[row, j] -= factor * aty[col, j];
                }
            }

            var weights = new double[inputCount][];
            for (int i = 0; i < inputCount; i++)
            {
                weights[i] = new double[outputCount];
                for (int j = 0; j < outputCount; j++) weights[i][j] = aty[i, j] / ata[i, i];
            }
            var intercepts = new double[outputCount];
            for (int j = 0; j < outputCount; j++) intercepts[j] = aty[inputCount, j] / ata[inputCount, inputCount];
            return new MultivariateLinearRegression(weights, intercepts);
        }
    }
}
