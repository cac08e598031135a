/*
 * Holds one scan result: the detected EagleModel, the port name and the baud rate, which start as
 * None, null and 0.
 */
namespace EagleManager.Extensions
{
    public class ComScanResult
    {
        #region Public Fields

        public EagleModel eagleModel;

        public string comPortName;

        public int comPortBaudRate;

        #endregion Public Fields

        #region Public Constructors

        public ComScanResult()
        {
            eagleModel = EagleModel.None;
            comPortName = null;
            comPortBaudRate = 0;
        }

        #endregion Public Constructors
    }
}
