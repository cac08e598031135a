/*
 * Turns supply voltage and output current readings from the board service into power, energy and a
 * running battery estimate, and flags output ports that stay under-voltage. The constructor loads
 * settings from the "PowerSource" composite scope and subscribes to three board events; the
 * finalizer removes the subscriptions. The voltage and current handlers each store their reading
 * and call Update. Update multiplies the latest voltage and current and charges the time since the
 * previous reading against the battery. SetBatteryInfo resets the battery estimate and the clock.
 * PowerSource, BatteryEnergy and RememberChoice are written back to settings only when their value
 * changes.
 */
using EagleManager.Contracts.Services;

namespace EagleManager.Services;

public class PowerSourceService : IPowerSourceService
{
    private const double SUPPLY_VOLTAGE_ALERT = 12.0;
    private const double SUPPLY_VOLTAGE_MARGIN = 0.2f;
    private const int PORT_UNDERVOLTAGE_ALERT_CNT = 10;
    /// <summary>
    /// Consecutive low-reading counters for ports 1 to 4 at index port - 1; being static, they are
    /// shared by every instance.
    /// </summary>
    private static double[] portUndervoltageCNT = new double[4];

    public event EventHandler<GetOutputUnderVoltageAnswerReceivedEventArgs>? GetOutputUnderVoltageAnswerReceived;

    private PowerSource _powerSource;
    private double _batteryEnergy;
    private bool _rememberChoice;

    private readonly ISettingsService _settingsService;
    private readonly IEagleBoardService _eagleBoardService;

    public double Voltage { get; private set; }
    public double Current { get; private set; }
    public double Power { get; private set; }
    public double Energy { get; private set; }
    public double BatteryVoltage { get; } = 12;

    public PowerSource PowerSource
    {
        get => _powerSource;
        set
        {
            if (_powerSource != value)
            {
                _powerSource = value;
                _settingsService.SetSetting(value, nameof(PowerSource));
            }
        }
    }
    public bool IsBattery => PowerSource == PowerSource.Battery;
    public double BatteryEnergy
    {
        get => _batteryEnergy;
        private set
        {
            if (_batteryEnergy != value)
            {
                _batteryEnergy = value;
                _settingsService.SetSetting(value, nameof(BatteryEnergy));
            }
        }
    }
    public double AvailableBatteryEnergy { get; private set; }
    public double BatteryPercentage
    {
        get
        {
            // Returns 0 when the ratio is not finite, as happens when BatteryEnergy is 0; for
            // example 30 Wh left of 60 Wh gives 50.
            if (!double.IsFinite(AvailableBatteryEnergy * 100.0 / BatteryEnergy))
                return 0;
            else
                return AvailableBatteryEnergy * 100.0 / BatteryEnergy;
        }
    }
    public TimeSpan AvailableBatteryDuration
    {
        get
        {
            // Hours left at the current draw, for example 60 Wh / 30 W = 2 hours; zero power gives
            // a non-finite ratio and so TimeSpan.Zero.
            if (!double.IsFinite(AvailableBatteryEnergy / Power))
                return TimeSpan.Zero;
            else
                return TimeSpan.FromHours(AvailableBatteryEnergy / Power);
        }
    }

    public bool RememberChoice
    {
        get => _rememberChoice;
        set
        {
            if (_rememberChoice != value)
            {
                _rememberChoice = value;
                _settingsService.SetSetting(value, nameof(RememberChoice));
            }
        }
    }
    public DateTime LastUpdateTime { get; private set; } = DateTime.Now;

    public PowerSourceService(ISettingsService settingsService, IEagleBoardService eagleBoardService)
    {
        // All later reads and writes go through this composite scope, not the settings service
        // that was passed in.
        _settingsService = settingsService.GetCompositeSetting("PowerSource");
        _settingsService.GetSetting(ref _rememberChoice, nameof(RememberChoice));
        // The source and battery capacity are restored only when RememberChoice was saved as true;
        // otherwise they keep their defaults.
        if (RememberChoice)
        {
            _settingsService.GetSetting(ref _powerSource, nameof(PowerSource));
            _settingsService.GetSetting(ref _batteryEnergy, nameof(BatteryEnergy));
        }
        // The estimate starts at full capacity until SetBatteryInfo supplies a charge percentage.
        AvailableBatteryEnergy = BatteryEnergy;

        _eagleBoardService = eagleBoardService;
        _eagleBoardService.GetSupplyVoltageAnswerReceived += OnEagleBoardServiceGetSupplyVoltageAnswerReceived;
        _eagleBoardService.GetOutputCurrentsAnswerReceived += OnEagleBoardServiceGetOutputCurrentsAnswerReceived;
        _eagleBoardService.GetOutputVoltageAnswerReceived += OnEagleBoardServiceGetOutputVoltageAnswerReceived;
    }

    ~PowerSourceService()
    {
        _eagleBoardService.GetSupplyVoltageAnswerReceived -= OnEagleBoardServiceGetSupplyVoltageAnswerReceived;
        _eagleBoardService.GetOutputCurrentsAnswerReceived -= OnEagleBoardServiceGetOutputCurrentsAnswerReceived;
        _eagleBoardService.GetOutputVoltageAnswerReceived -= OnEagleBoardServiceGetOutputVoltageAnswerReceived;
    }

    private void OnEagleBoardServiceGetSupplyVoltageAnswerReceived(object? sender, GetSupplyVoltageAnswerReceivedEventArgs e)
    {
        Voltage = e.SupplyVoltage;
        Update();
    }
    private void OnEagleBoardServiceGetOutputCurrentsAnswerReceived(object? sender, GetOutputCurrentsAnswerReceivedEventArgs e)
    {
        Current = e.TotalCurrent;
        Update();
    }

    private void OnEagleBoardServiceGetOutputVoltageAnswerReceived(object? sender, GetOutputVoltageAnswerReceivedEventArgs e)
    {
        var port = e.Port;
        var voltage = e.Voltage;

        // Readings are counted only for ports 1 to 4 while both the port and the main supply are
        // above 5 V; other readings leave the counters unchanged.
        if (port >= 1 && port <= 4)
        { // if port number is valid
            if (voltage > 5.0 && // if voltage is sufficient to enable DC DCs
                Voltage > 5.0) { //if the battery/supply voltage is OK
                var idx = port - 1;
                // Each reading under 12 V adds one to the port's counter, and a reading at or
                // above 12 V clears it. The event fires on the 11th consecutive low reading and on
                // every low reading after that, because firing does not reset the counter.
                if (voltage < SUPPLY_VOLTAGE_ALERT)
                {
                    if (idx < portUndervoltageCNT.Length)
                    {
                        portUndervoltageCNT[idx]++;
                    }
                    if ((idx < portUndervoltageCNT.Length) && (portUndervoltageCNT[idx] > PORT_UNDERVOLTAGE_ALERT_CNT))
                    { //notify the error
                        // This always equals the alert level plus the margin, about 12.2 V,
                        // whatever the port reading is.
                        var requiredVoltage = voltage + (SUPPLY_VOLTAGE_ALERT - voltage) + SUPPLY_VOLTAGE_MARGIN;
                        var args = new GetOutputUnderVoltageAnswerReceivedEventArgs()
                        {
                            PortFault = port,
                            PortVoltage = voltage,
                            MainSupplyVoltage = Voltage,
                            RequiredSupplyVoltage = requiredVoltage
                        };
                        GetOutputUnderVoltageAnswerReceived?.Invoke(this, args);
                    }
                }
                else
                {
                    if (idx < portUndervoltageCNT.Length)
                    {
                        portUndervoltageCNT[idx] = 0;
                    }
                }
            }
        }
    }

    private void Update()
    {
        // Uses the newest voltage and the newest current, which may come from different event
        // times.
        Power = Voltage * Current;
        var now = DateTime.Now;
        // Only the energy for this interval, not a running total; for example 12 V × 2 A = 24 W
        // over 0.5 h gives 12 Wh.
        Energy = Power * (now - LastUpdateTime).TotalHours;
        LastUpdateTime = now;
        // Drain is subtracted only in battery mode and the estimate is clamped at zero.
        if (IsBattery)
        {
            AvailableBatteryEnergy -= Energy;
            if (AvailableBatteryEnergy < 0)
            {
                AvailableBatteryEnergy = 0;
            }
        }
    }

    public void SetBatteryInfo(double energy, double percentage)
    {
        BatteryEnergy = energy;
        // Percentage is on a 0–100 scale, so 50 Wh at 80 gives 40 Wh available.
        AvailableBatteryEnergy = energy * percentage * 0.01;
        // Resets the clock so the next Update does not charge the time before this call against
        // the new estimate.
        LastUpdateTime = DateTime.Now;
    }
}
