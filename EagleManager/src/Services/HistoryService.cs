/*
 * Collects readings from the Eagle and Ecco board services into history lists and into a snapshot
 * of latest values held in Last. The constructor creates one list per port and per eye, seeds
 * default states, then subscribes a handler to each answer event. Numeric handlers append to the
 * histories, while the others overwrite fields of Last. Power is computed only when a current
 * answer arrives, using the most recent voltage already stored, so no power is recorded until a
 * voltage answer has come in. Every ten supply power values are averaged into one entry of a
 * longer history.
 */
using EagleManager.Contracts.Services;
using EagleManager.Data;


namespace EagleManager.Services
{
    public class HistoryService : IHistoryService
    {
        private readonly IEagleBoardService _eagleBoardService;
        private readonly IEccoBoardService _eccoBoardService;
        private readonly IPreferencesService _preferencesService;

        /// <summary>
        /// Most lists get this length; supply power uses the shorter one, and LongSupplyPowers gets
        /// the longest because each of its entries stands for HistoryLengthForLongAverage power
        /// values.
        /// </summary>
        const int HistoryLength = 120;
        const int ShortHistoryLength = 60;
        const int LongHistoryLength = 1440;

        /// <summary>
        /// Number of supply power values averaged into one LongSupplyPowers entry.
        /// </summary>
        const int HistoryLengthForLongAverage = 10;

#pragma warning disable CA1823
        /// <summary>
        /// Holds supply powers not yet averaged; it is cleared as soon as it reaches
        /// HistoryLengthForLongAverage entries, so it never holds more than that.
        /// </summary>
        private readonly Queue<double> _lastSupplyPowers = new(HistoryLengthForLongAverage);
#pragma warning restore CA1823

        public HistoryList<double> SupplyVoltages { get; } = new HistoryList<double>(HistoryLength);
        public HistoryList<double> SupplyCurrents { get; } = new HistoryList<double>(HistoryLength);
        public HistoryList<double> SupplyPowers { get; } = new HistoryList<double>(ShortHistoryLength);
        public HistoryList<double> LongSupplyPowers { get; } = new HistoryList<double>(LongHistoryLength);

        public EntityList<HistoryList<double>> OutputVoltages { get; } = [];
        public EntityList<HistoryList<double>> OutputCurrents { get; } = [];
        public EntityList<HistoryList<double>> OutputPowers { get; } = [];

        public EntityList<HistoryList<double>> SkyBrightnesses { get; } = [];
        public HistoryList<double> Motions { get; } = new(HistoryLength);

        public HistoryList<bool> InputPortActives { get; } = new(HistoryLength);
        public HistoryList<bool> OutputPortActives { get; } = new(HistoryLength);

        public HistoryLastData Last { get; } = new();

        public HistoryService(IEagleBoardService eagleBoardService, IEccoBoardService eccoBoardService, IPreferencesService preferencesService)
        {
            // Every port gets its lists up front, so the handlers can index them by port without
            // checking whether an entry exists.
            foreach (var port in Eagle.Ports)
            {
                OutputVoltages.Insert(port, new HistoryList<double>(HistoryLength));
                OutputCurrents.Insert(port, new HistoryList<double>(HistoryLength));
                OutputPowers.Insert(port, new HistoryList<double>(HistoryLength));
            }

            // Port and USB states read as false until a matching answer arrives.
            Last.PortActives = [];
            foreach (var port in Eagle.Ports)
            {
                Last.PortActives.Insert(port, false);
            }

            Last.UsbActives = [];
            foreach (var usb in Eagle.Usbs)
            {
                Last.UsbActives.Insert(usb, false);
            }

            foreach (var eye in Eagle.Eyes)
            {
                SkyBrightnesses.Insert(eye, new HistoryList<double>(HistoryLength));
            }

            // These start as empty objects so readers have a value before the first answer, and
            // the IO handler has a previous state to compare the first answer against.
            Last.Compass = new();
            Last.IOAllPorts = new();

            _eagleBoardService = eagleBoardService;
            _eagleBoardService.GetSupplyVoltageAnswerReceived += OnEagleBoardServiceGetSupplyVoltageAnswerReceived;
            _eagleBoardService.GetOutputVoltageAnswerReceived += OnEagleBoardServiceGetOutputVoltageAnswerReceived;
            _eagleBoardService.GetOutputCurrentsAnswerReceived += OnEagleBoardServiceGetOutputCurrentsAnswerReceived;
            _eagleBoardService.GetDarkModeActiveAnswerReceived += OnEagleBoardServiceGetDarkModeActiveAnswerReceived;
            _eagleBoardService.GetPortActiveAnswerReceived += OnEagleBoardServiceGetPortActiveAnswerReceived;
            _eagleBoardService.GetUsbActiveAnswerReceived += OnEagleBoardServiceGetUsbActiveAnswerReceived;
            _eagleBoardService.GetGpsDataAnswerReceived += OnEagleBoardServiceGetGpsDataAnswerReceived;
            _eagleBoardService.GetInclinationAnswerReceived += OnEagleBoardServiceGetInclinationAnswerReceived;
            _eagleBoardService.GetCompassAnswerReceived += OnEagleBoardServiceGetCompassAnswerReceived;
            _eagleBoardService.GetMotionAnswerReceived += OnEagleBoardServiceGetMotionAnswerReceived;
            _eagleBoardService.GetMotionSensitivityAnswerReceived += OnEagleBoardServiceGetMotionSensitivityAnswerReceived;
            _eagleBoardService.GetAccelerationAnswerReceived += OnEagleBoardServiceGetAccelerationAnswerReceived;
            _eagleBoardService.GetIOAllPortsAnswerReceived += EagleBoardService_GetIOAllPortsAnswerReceived;

            _eccoBoardService = eccoBoardService;
            _eccoBoardService.GetSensorsDataAnswerReceived += OnEccoBoardServiceGetSensorsDataAnswerReceived;

            _preferencesService = preferencesService;
        }

        /// <summary>
        /// Keeps three decimals, for example 1.23456 becomes 1.235.
        /// </summary>
        static double Round(double value) => Math.Round(value, 3);

        private void OnEagleBoardServiceGetOutputCurrentsAnswerReceived(object? sender, GetOutputCurrentsAnswerReceivedEventArgs e)
        {
            SupplyCurrents.Add(e.TotalCurrent);
            // Power needs a voltage, so before the first supply voltage answer only the current is
            // stored. For example, 2.5 A with a latest voltage of 12.1 V gives 30.25.
            if (SupplyVoltages.Count > 0)
            {
                var value = Round(e.TotalCurrent * SupplyVoltages.Latest().Value);
                SupplyPowers.Add(value);

                // Historiques longs
                _lastSupplyPowers.Enqueue(value);
                // After ten values, for example ten readings of 30.0 or 31.0 that average 30.4,
                // one entry of 30.4 is added and the buffer starts again. This makes one long
                // entry for every ten power values.
                if (_lastSupplyPowers.Count >= HistoryLengthForLongAverage)
                {
                    LongSupplyPowers.Add(Round(_lastSupplyPowers.Average()));
                    _lastSupplyPowers.Clear();
                }
            }

            // Every known port is read from e.PortsCurrents, so each answer is expected to carry a
            // current for all of them.
            foreach (var port in Eagle.Ports)
            {
                var current = e.PortsCurrents[port];
                OutputCurrents[port].Add(current);
                // Each port uses the same rule as the supply: no power is added until that port
                // has a voltage.
                if (OutputVoltages[port].Count > 0)
                {
                    OutputPowers[port].Add(Round(current * OutputVoltages[port].Latest().Value));
                }
            }
        }

        private void OnEagleBoardServiceGetOutputVoltageAnswerReceived(object? sender, GetOutputVoltageAnswerReceivedEventArgs e)
        {
            OutputVoltages[e.Port].Add(e.Voltage);
        }

        private void OnEagleBoardServiceGetSupplyVoltageAnswerReceived(object? sender, GetSupplyVoltageAnswerReceivedEventArgs e)
        {
            SupplyVoltages.Add(e.SupplyVoltage);
        }

        private void OnEagleBoardServiceGetDarkModeActiveAnswerReceived(object? sender, GetDarkModeActiveAnswerReceivedEventArgs e)
        {
            Last.IsDarkModeActive = e.IsActive;
        }

        private void OnEagleBoardServiceGetPortActiveAnswerReceived(object? sender, GetPortActiveAnswerReceivedEventArgs e)
        {
            // Replaces the false value seeded in the constructor for this port.
            Last.PortActives[e.Port] = e.IsActive;
        }

        private void OnEagleBoardServiceGetUsbActiveAnswerReceived(object? sender, GetUsbActiveAnswerReceivedEventArgs e)
        {
            Last.UsbActives[e.Usb] = e.IsActive;
        }

        private void OnEagleBoardServiceGetGpsDataAnswerReceived(object? sender, GetGpsDataAnswerReceivedEventArgs e)
        {
            Last.GpsData = e;
        }

        private void OnEagleBoardServiceGetInclinationAnswerReceived(object? sender, GetInclinationAnswerReceivedEventArgs e)
        {
            Last.Inclination = e;
        }

        private void OnEagleBoardServiceGetCompassAnswerReceived(object? sender, GetCompassAnswerReceivedEventArgs e)
        {
            Last.Compass = e;
        }

        private void OnEagleBoardServiceGetMotionAnswerReceived(object? sender, GetMotionAnswerReceivedEventArgs e)
        {
            // On the Eagle6, readings below the user's threshold are dropped. With a threshold of
            // 0.5, 0.3 is ignored and 0.7 is kept. Other models record every reading.
            if (Eagle.Model == EagleModel.Eagle6)
            {
                var value = e.Acceleration;
                if (value >= _preferencesService.MotionAccelerationThreshold)
                {
                    Motions.Add(value);
                }
            }
            else
            {
                Motions.Add(e.Acceleration);
            }
        }

        private void OnEagleBoardServiceGetMotionSensitivityAnswerReceived(object? sender, GetMotionSensitivityAnswerReceivedEventArgs e)
        {
            Last.MotionSensitivity = e;
        }

        private void OnEagleBoardServiceGetAccelerationAnswerReceived(object? sender, GetAccelerationAnswerReceivedEventArgs e)
        {
            Last.Acceleration = e;
        }

        private void EagleBoardService_GetIOAllPortsAnswerReceived(object? sender, GetIOAllPortsAnswerReceivedEventArgs e)
        {
            // A value is added only when it differs from the previous answer, so these lists hold
            // changes of state rather than one entry per poll.
            if (e.In1 != Last.IOAllPorts.In1)
            {
                InputPortActives.Add(e.In1);
            }
            if (e.Out1 != Last.IOAllPorts.Out1)
            {
                OutputPortActives.Add(e.Out1);
            }
            // The snapshot is replaced only after both comparisons. Storing it first would make
            // every comparison equal, and nothing would be added.
            Last.IOAllPorts = e;
        }

        private void OnEccoBoardServiceGetSensorsDataAnswerReceived(object? sender, GetSensorsDataAnswerReceivedEventArgs e)
        {
            // Ecco sensor data is only kept as the latest value and adds no history.
            Last.EccoSensorsData = e;
        }
    }
}
