/*
 * Base for every port entity: it gives each port an id, a display name and one active flag per
 * ButtonsConfiguration value, all loaded from the port's settings at construction. The flags live
 * in a dictionary and are saved under names built from the configuration.
 */
using System.Diagnostics.CodeAnalysis;
using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;
using EagleManager.Extensions;

namespace EagleManager.Services.Entities;

public abstract class PortDataService : DataService, IPortDataService
{
    /// <summary>
    /// A localized default, used as the starting value for the display name that the constructor
    /// reads from settings.
    /// </summary>
    private string _displayName = "DefaultPortDisplayName".GetLocalized();

    private readonly Dictionary<ButtonsConfiguration, bool> _configurationActiveStates = [];

    protected PortDataService(int id, ISettingsService settingsService)
        : base(settingsService)
    {
        Id = id;
        SettingsService.GetSetting(ref _displayName, nameof(DisplayName));
        // Every enum value gets an entry here, so GetActiveInConfiguration never misses for a
        // defined configuration; each flag starts false before its stored value is read.
        foreach (var configuration in Enum.GetValues<ButtonsConfiguration>())
        {
            var isActive = false;
            SettingsService.GetSetting(ref isActive, GetPropertyName(configuration));
            _configurationActiveStates[configuration] = isActive;
        }
    }

    public int Id { get; }
    /// <summary>
    /// Gives 0 or 1; for example id 4 gives column 1.
    /// </summary>
    public int Column2x2 => (Id - 1) % 2;

    public string DisplayName
    {
        get => _displayName;
        set
        {
            if (!SetProperty(ref _displayName, value))
                return;
            SettingsService.SetSetting(value);
        }
    }

    /// <summary>
    /// For a configuration member named X this gives IsConfigurationXActive.
    /// </summary>
    protected static string GetPropertyName(ButtonsConfiguration configuration)
        => $"IsConfiguration{configuration}Active";

    public bool GetActiveInConfiguration(ButtonsConfiguration configuration)
        => _configurationActiveStates[configuration];

    public void SetActiveInConfiguration(ButtonsConfiguration configuration, bool value)
    {
        if (_configurationActiveStates[configuration] == value)
            return;
        _configurationActiveStates[configuration] = value;
        SettingsService.SetSetting(value, GetPropertyName(configuration));
    }
}
