/*
 * Event payload carrying inclinometer calibration coefficients as a double array, null until
 * assigned.
 */
namespace EagleManager.Contracts.Services;
public class GetInclinometerCalibrationDataAnswerReceivedEventArgs : EventArgs
{
    public double[] coeff
    {
        get; set;
    }
}
