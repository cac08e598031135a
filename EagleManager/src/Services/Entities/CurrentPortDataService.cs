/*
 * Holds a current-limited port's limit and its allowed range, reading the limit from the port's
 * settings on construction and writing it back whenever it changes; the defaults and bounds depend
 * on the port id.
 */
using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;

namespace EagleManager.Services.Entities;

public class CurrentPortDataService : PortDataService, ICurrentPortDataService
{
    private double _currentLimit;

    public CurrentPortDataService(int id, ISettingsService settingsService)
        : base(id, settingsService)
    {
        // Defaults by id: ports 1 and 2 get limit 3 with range 2 to 4, ports 3 and 4 get limit 8
        // with range 7 to 9, and any other id gets 0 for all three.
        _currentLimit = id is 1 or 2 ? 3 :
            id is 3 or 4 ? 8 : 0;
        CurrentLimitMin = id is 1 or 2 ? 2 :
            id is 3 or 4 ? 7 : 0;
        CurrentLimitMax = id is 1 or 2 ? 4 :
            id is 3 or 4 ? 9 : 0;
        // The id-based default is set before this read, so it is the value the by-reference read
        // starts from; neither this value nor the setter is held to
        // CurrentLimitMin..CurrentLimitMax here.
        SettingsService.GetSetting(ref _currentLimit, nameof(CurrentLimit));
    }

    public double CurrentLimit
    {
        get => _currentLimit;
        set
        {
            if (!SetProperty(ref _currentLimit, value))
                return;
            SettingsService.SetSetting(value);
        }
    }

    public double CurrentLimitMin { get; }

    public double CurrentLimitMax { get; }
}
