/*
 * Groups last-known values in one object: a dark mode flag, per-port and per-USB active lists, and
 * the answer payload types for GPS, inclination, compass, motion sensitivity, acceleration, IO
 * ports and sensors.
 */
namespace EagleManager.Contracts.Services
{
    public class HistoryLastData
    {
        public bool IsDarkModeActive { get; set;}
        public Data.EntityList<bool> PortActives { get; set; }
        public Data.EntityList<bool> UsbActives { get; set; }
        /// <summary>
        /// These reference properties start out null, so each must be checked before it is read.
        /// </summary>
        public GetGpsDataAnswerReceivedEventArgs GpsData { get; set; }
        public GetInclinationAnswerReceivedEventArgs Inclination { get; set; }
        public GetCompassAnswerReceivedEventArgs Compass { get; set; }
        public GetMotionSensitivityAnswerReceivedEventArgs MotionSensitivity { get; set; }
        public GetAccelerationAnswerReceivedEventArgs Acceleration { get; set; }
        public GetIOAllPortsAnswerReceivedEventArgs IOAllPorts { get; set; }
        public GetSensorsDataAnswerReceivedEventArgs EccoSensorsData { get; set; }
    }
}
