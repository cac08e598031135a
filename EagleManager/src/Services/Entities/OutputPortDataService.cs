/*
 * Adds an output port's active flag, PolarityNA, mode, pulse count and pulse duration to the
 * shared port data. The base constructor runs first and loads the display name and configuration
 * flags. This constructor then reads the five values, and each setter persists its value when it
 * changes.
 */
using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;

namespace EagleManager.Services.Entities;

public class OutputPortDataService : PortDataService, IOutputPortDataService
{
    private bool _isActive;
    private bool _PolarityNA;
    /// <summary>
    /// Mode, numOfPulses and PulseDuration are doubles starting at 0, and both flags start false,
    /// until the stored values are read.
    /// </summary>
    private double _Mode;
    private double _numOfPulses;
    private double _PulseDuration;

    public OutputPortDataService(int id, ISettingsService settingsService)
        : base(id, settingsService)
    {
        SettingsService.GetSetting(ref _isActive, nameof(isActive));
        SettingsService.GetSetting(ref _PolarityNA, nameof(PolarityNA));
        SettingsService.GetSetting(ref _Mode, nameof(Mode));
        SettingsService.GetSetting(ref _numOfPulses, nameof(numOfPulses));
        SettingsService.GetSetting(ref _PulseDuration, nameof(PulseDuration));
    }

    /// <summary>
    /// isActive is separate from the per-configuration active flags kept by PortDataService and is
    /// stored under its own name.
    /// </summary>
    public bool isActive
    {
        get => _isActive;
        set
        {
            if (!SetProperty(ref _isActive, value))
                return;
            SettingsService.SetSetting(value);
        }
    }

    public bool PolarityNA
    {
        get => _PolarityNA;
        set
        {
            if (!SetProperty(ref _PolarityNA, value))
                return;
            SettingsService.SetSetting(value);
        }
    }

    public double Mode
    {
        get => _Mode;
        set
        {
            if (!SetProperty(ref _Mode, value))
                return;
            SettingsService.SetSetting(value);
        }
    }

    public double numOfPulses
    {
        get => _numOfPulses;
        set
        {
            if (!SetProperty(ref _numOfPulses, value))
                return;
            SettingsService.SetSetting(value);
        }
    }

    public double PulseDuration
    {
        get => _PulseDuration;
        set
        {
            if (!SetProperty(ref _PulseDuration, value))
                return;
            SettingsService.SetSetting(value);
        }
    }
}
