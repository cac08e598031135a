/*
 * Keeps three dark-mode flags in sync with a settings store: the constructor reads each flag from
 * its settings, and each setter writes the new value back only when it differs from the current
 * one. All three flags start false before the stored values are read.
 */
using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;

namespace EagleManager.Services.Entities;

public class DarkModeDataService : DataService, IDarkModeDataService
{
    private bool _isActive;
    private bool _isActiveAfterStartup;
    private bool _isActiveBeforeShutdown;

    public DarkModeDataService(ISettingsService settingsService)
        : base(settingsService)
    {
        SettingsService.GetSetting(ref _isActive, nameof(IsActive));
        SettingsService.GetSetting(ref _isActiveAfterStartup, nameof(IsActiveAfterStartup));
        SettingsService.GetSetting(ref _isActiveBeforeShutdown, nameof(IsActiveBeforeShutdown));
    }

    public bool IsActive
    {
        get => _isActive;
        set
        {
            // When SetProperty returns false the value did not change, so the setter returns and
            // the settings are left untouched.
            if (!SetProperty(ref _isActive, value))
                return;
            SettingsService.SetSetting(value);
        }
    }

    public bool IsActiveAfterStartup
    {
        get => _isActiveAfterStartup;
        set
        {
            if (!SetProperty(ref _isActiveAfterStartup, value))
                return;
            SettingsService.SetSetting(value);
        }
    }

    public bool IsActiveBeforeShutdown
    {
        get => _isActiveBeforeShutdown;
        set
        {
            if (!SetProperty(ref _isActiveBeforeShutdown, value))
                return;
            SettingsService.SetSetting(value);
        }
    }
}
