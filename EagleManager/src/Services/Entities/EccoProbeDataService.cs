/*
 * Stores per-probe temperature control values: whether a target is used, the target, the allowed
 * delta and a heat factor. Each is loaded from the probe's settings in the constructor and
 * persisted by its setter when it changes, and the probe is identified by the id passed in.
 */
using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;

namespace EagleManager.Services.Entities;

public class EccoProbeDataService : DataService, IEccoProbeDataService
{
    private bool _hasTemperatureTarget;
    private double _temperatureTarget;
    /// <summary>
    /// These are the values the reads start from: delta 1 and heat factor 0.1, while the flag and
    /// the target start at false and 0.
    /// </summary>
    private double _temperatureDelta = 1;
    private double _heatFactor = 0.1;

    public EccoProbeDataService(int id, ISettingsService settingsService)
        : base(settingsService)
    {
        Id = id;
        SettingsService.GetSetting(ref _hasTemperatureTarget, nameof(HasTemperatureTarget));
        SettingsService.GetSetting(ref _temperatureTarget, nameof(TemperatureTarget));
        SettingsService.GetSetting(ref _temperatureDelta, nameof(TemperatureDelta));
        SettingsService.GetSetting(ref _heatFactor, nameof(HeatFactor));
    }

    public int Id { get; }

    public bool HasTemperatureTarget
    {
        get => _hasTemperatureTarget;
        set
        {
            if (!SetProperty(ref _hasTemperatureTarget, value))
                return;
            SettingsService.SetSetting(value);
        }
    }

    public double TemperatureTarget
    {
        get => _temperatureTarget;
        set
        {
            if (!SetProperty(ref _temperatureTarget, value))
                return;
            SettingsService.SetSetting(value);
        }
    }

    public double TemperatureDelta
    {
        get => _temperatureDelta;
        set
        {
            if (!SetProperty(ref _temperatureDelta, value))
                return;
            SettingsService.SetSetting(value);
        }
    }

    /// <summary>
    /// Fixed bounds of 1 to 10 for TemperatureDelta; the setter does not apply them, so they are
    /// only reported to callers.
    /// </summary>
    public double TemperatureDeltaMin => 1;

    public double TemperatureDeltaMax => 10;

    public double HeatFactor
    {
        get => _heatFactor;
        set
        {
            if (!SetProperty(ref _heatFactor, value))
                return;
            SettingsService.SetSetting(value);
        }
    }
}
