/*
 * Persists whether one eye entity is active, reading the flag on construction and writing it on
 * change.
 */
using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;

namespace EagleManager.Services.Entities;

public class EyeDataService : DataService, IEyeDataService
{
    private bool _isActive;

    public EyeDataService(int id, ISettingsService settingsService)
        : base(settingsService)
    {
        Id = id;
        // Eye 2 starts active and every other id starts inactive, before any stored value is read.
        if (id == 2)
            _isActive = true;
        SettingsService.GetSetting(ref _isActive, nameof(IsActive));
    }

    public int Id { get; }

    public bool IsActive
    {
        get => _isActive;
        set
        {
            if (!SetProperty(ref _isActive, value))
                return;
            SettingsService.SetSetting(value);
        }
    }
}
