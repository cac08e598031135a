/*
 * Adds an input port's mode, setPorts and resetPorts values and its PolarityNC flag to the shared
 * port data. These are loaded from the port's settings after the base constructor has loaded the
 * display name and configuration states, and each is saved when it changes.
 */
using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;

namespace EagleManager.Services.Entities;

public class InputPortDataService : PortDataService, IInputPortDataService
{
    /// <summary>
    /// Mode, setPorts and resetPorts are held as doubles and start at 0, and PolarityNC starts
    /// false, before the stored values are read.
    /// </summary>
    private double _Mode;
    private double _setPorts;
    private double _resetPorts;
    private bool _PolarityNC;

    public InputPortDataService(int id, ISettingsService settingsService)
        : base(id, settingsService)
    {
        SettingsService.GetSetting(ref _Mode, nameof(Mode));
        SettingsService.GetSetting(ref _setPorts, nameof(setPorts));
        SettingsService.GetSetting(ref _resetPorts, nameof(resetPorts));
        SettingsService.GetSetting(ref _PolarityNC, nameof(PolarityNC));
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

    /// <summary>
    /// The constructor reads each value under nameof of its property, so renaming a property
    /// changes the name its value is read back under.
    /// </summary>
    public double setPorts
    {
        get => _setPorts;
        set
        {
            if (!SetProperty(ref _setPorts, value))
                return;
            SettingsService.SetSetting(value);
        }
    }

    public double resetPorts
    {
        get => _resetPorts;
        set
        {
            if (!SetProperty(ref _resetPorts, value))
                return;
            SettingsService.SetSetting(value);
        }
    }

    public bool PolarityNC
    {
        get => _PolarityNC;
        set
        {
            if (!SetProperty(ref _PolarityNC, value))
                return;
            SettingsService.SetSetting(value);
        }
    }
}
