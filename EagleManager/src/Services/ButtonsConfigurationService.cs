using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;

namespace EagleManager.Services;

/// <summary>
/// Switches ports, USBs and dark mode to the states stored for a configuration, when that
/// configuration is enabled in the preferences. A failing board call is logged and the rest still
/// runs.
/// </summary>
public class ButtonsConfigurationService : IButtonsConfigurationService
{
    /// <summary>
    /// With the USB delay on, USBs are switched this long after the ports at startup, so devices
    /// powered by the ports are up before their USB links.
    /// </summary>
    private const int UsbDelayMilliseconds = 3000;

    private readonly IPreferencesService _preferencesService;
    private readonly IEagleBoardService _eagleBoardService;
    private readonly IEntityService _entityService;
    private readonly ILogService _logService;

    public ButtonsConfigurationService(
        IPreferencesService preferencesService,
        IEagleBoardService eagleBoardService,
        IEntityService entityService,
        ILogService logService)
    {
        _preferencesService = preferencesService;
        _eagleBoardService = eagleBoardService;
        _entityService = entityService;
        _logService = logService;
    }

    public Task ApplyStartupAsync() => ApplyAsync(ButtonsConfiguration.Startup);

    public Task ApplyShutdownAsync() => ApplyAsync(ButtonsConfiguration.Shutdown);

    private async Task ApplyAsync(ButtonsConfiguration configuration)
    {
        if (!_preferencesService.GetConfigurationActive(configuration))
            return;
        _logService.Write($"Applying {configuration} configuration", nameof(ButtonsConfigurationService));

        foreach (CurrentPortId id in Eagle.CurrentPorts)
        {
            bool isActive = _entityService.GetCurrentPortDataService(id).GetActiveInConfiguration(configuration);
            await TryAsync(() => _eagleBoardService.SetPortActiveAsync(id, isActive), $"port {id}");
        }
        foreach (VoltagePortId id in Eagle.VoltagePorts)
        {
            bool isActive = _entityService.GetVoltagePortDataService(id).GetActiveInConfiguration(configuration);
            await TryAsync(() => _eagleBoardService.SetPortActiveAsync(id, isActive), $"port {id}");
        }

        if (configuration == ButtonsConfiguration.Startup && _preferencesService.IsUSBDelayActive)
            await Task.Delay(UsbDelayMilliseconds);

        foreach (UsbId id in Eagle.Usbs)
        {
            bool isActive = _entityService.GetUsbPortDataService(id).GetActiveInConfiguration(configuration);
            await TryAsync(() => _eagleBoardService.SetUsbActiveAsync(id, isActive), $"USB {id}");
        }

        IDarkModeDataService darkMode = _entityService.GetDarkModeDataService();
        bool isDarkModeActive = configuration == ButtonsConfiguration.Startup ? darkMode.IsActiveAfterStartup : darkMode.IsActiveBeforeShutdown;
        await TryAsync(() => _eagleBoardService.SetDarkModeActiveAsync(isDarkModeActive), "dark mode");
    }

    private async Task TryAsync(Func<Task> action, string what)
    {
        try
        {
            await action();
        }
        catch (Exception ex)
        {
            _logService.Write($"Could not set {what}: {ex.Message}", nameof(ButtonsConfigurationService));
        }
    }
}
