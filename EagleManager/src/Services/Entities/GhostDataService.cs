/*
 * Persists two flags, whether the ghost entity is active and whether its notification is hidden.
 * Both start false, are loaded from settings in the constructor, and are saved by their setters
 * when they change.
 */
using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;

namespace EagleManager.Services.Entities;

public class GhostDataService : DataService, IGhostDataService
{
    private bool _isActive;
    private bool _IsNotificationHidden;
    public GhostDataService(ISettingsService settingsService)
        : base(settingsService)
    {
        SettingsService.GetSetting(ref _isActive, nameof(IsActive));
        SettingsService.GetSetting(ref _IsNotificationHidden, nameof(IsNotificationHidden));
    }

    public bool IsActive
    {
        get => _isActive;
        set
        {
            // Nothing is saved when SetProperty reports the value as unchanged.
            if (!SetProperty(ref _isActive, value))
                return;
            SettingsService.SetSetting(value);
        }
    }

    public bool IsNotificationHidden
    {
        get => _IsNotificationHidden;
        set
        {
            if (!SetProperty(ref _IsNotificationHidden, value))
                return;
            SettingsService.SetSetting(value);
        }
    }
}
