/*
 * Holds a voltage port's chosen voltage and whether that choice is remembered across runs, on top
 * of the shared port data.
 */
using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;

namespace EagleManager.Services.Entities;

public class VoltagePortDataService : PortDataService, IVoltagePortDataService
{
    private bool _rememberChoice;
    private double _voltageSetting;

    public VoltagePortDataService(int id, ISettingsService settingsService)
        : base(id, settingsService)
    {
        SettingsService.GetSetting(ref _rememberChoice, nameof(RememberChoice));
        // RememberChoice must be read first because the stored voltage is loaded only when it is
        // true; otherwise the port starts at 3 each time, even though the setter keeps saving new
        // values.
        _voltageSetting = 3;
        if (RememberChoice)
            SettingsService.GetSetting(ref _voltageSetting, nameof(VoltageSetting));
    }

    public bool RememberChoice
    {
        get => _rememberChoice;
        set
        {
            if (!SetProperty(ref _rememberChoice, value))
                return;
            SettingsService.SetSetting(value);
        }
    }

    public double VoltageSetting
    {
        get => _voltageSetting;
        set
        {
            if (!SetProperty(ref _voltageSetting, value))
                return;
            SettingsService.SetSetting(value);
        }
    }
}
