/*
 * Adds dark-mode handling and two power-source charts on top of the base board view model.
 * InitializeAsync runs the base setup and the history export setup, then restores the stored
 * dark-mode flag to the board unless the Startup buttons configuration is active. Each poll
 * refreshes IsDarkModeActive from the board. SetDarkModeActiveAsync persists the board's answer to
 * the dark-mode entity and mirrors it, inverted, onto the Ecco status LED.
 */
using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;
using EagleManager.Services;
using EagleManager.ViewModels.Charts;

namespace EagleManager.ViewModels;

public class EagleLeViewModel(
    ILogService logService,
    IPreferencesService preferencesService,
    IEagleBoardService eagleBoardService,
    IEccoBoardService eccoBoardService,
    IHttpServerService httpServerService,
    IAccessPointService wiFiAccessPointService,
    IInterfaceLockService interfaceLockService,
    IButtonsConfigurationService buttonsConfigurationService,
    IPowerButtonService powerButtonService,
    IHistoryService historyService,
    IEntityService entityService,
    IHistoryExportService historyExportService,
    PowerSourceViewModel powerSourceViewModel,
    AccessPointViewModel accessPointViewModel,
    ConnectivityInfoViewModel connectivityInfoViewModel,
    PowerSourceChartViewModel powerSourceChartViewModel,
    LongPowerSourceChartViewModel longPowerSourceChartViewModel,
    JalletixDevicesViewModel jalletixDevicesViewModel,
    ICOMGhostDevicesSearcherService comGhostDevicesSearcherService) : Eagle3ViewModel(
        logService,
        preferencesService,
        eagleBoardService,
        eccoBoardService,
        httpServerService,
        wiFiAccessPointService,
        interfaceLockService,
        buttonsConfigurationService,
        powerButtonService,
        historyService,
        entityService,
        powerSourceViewModel,
        accessPointViewModel,
        connectivityInfoViewModel,
        jalletixDevicesViewModel,
        comGhostDevicesSearcherService)
{
    private readonly IHistoryExportService _historyExportService = historyExportService;
    private bool _isDarkModeActive;

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        await _historyExportService.InitializeAsync();

        var isDarkModeActive = _entityService.GetDarkModeDataService().IsActive;
        // When the Startup buttons configuration is active, the board keeps its own dark-mode
        // state; otherwise the value saved in the dark-mode entity is pushed to it.
        if(!_preferencesService.GetConfigurationActive(ButtonsConfiguration.Startup))
        {
            await SetDarkModeActiveAsync(isDarkModeActive);
        }
    }

    protected override async Task PollAsync()
    {
        await base.PollAsync();
        await GetDarkModeActiveAsync();
    }

    #region DarkMode
    public bool IsDarkModeActive
    {
        get => _isDarkModeActive;
        private set => SetProperty(ref _isDarkModeActive, value);
    }

    public async Task SetDarkModeActiveAsync(bool value)
    {
        try
        {
            // IsDarkModeActive takes the state the board reports back, not the requested value,
            // and that reported state is what the entity stores.
            IsDarkModeActive = (await _eagleBoardService.SetDarkModeActiveAsync(value)).IsActive;
            _entityService.GetDarkModeDataService().IsActive = IsDarkModeActive;

            if(Ecco.IsActive)
            {
                // The status LED is driven opposite to dark mode, so turning dark mode on turns
                // the LED off; this happens only while Ecco is active.
                await Ecco.SetStatusLedActiveAsync(!IsDarkModeActive);
            }
        }
        catch(Exception)
        {
        }
    }

    public async Task GetDarkModeActiveAsync()
    {
        try
        {
            // Runs on every poll so changes made on the board itself reach IsDarkModeActive; the
            // entity value is not updated here.
            IsDarkModeActive = (await _eagleBoardService.GetDarkModeActiveAsync()).IsActive;
        }
        catch(Exception)
        {
        }
    }

    /// <summary>
    /// Check if at Shutdown, DarkMode is configured to behave at shutdown and was active before.
    /// Then return this before shutdown value, else the last updated value
    /// </summary>
    /// <returns>dark mode active value that will configure the board</returns>
    public bool IsDarkModeEnabledAtShutdown()
    {
        // With the Shutdown configuration active, the value recorded before shutdown wins over the
        // live state: dark mode on before shutdown but off now still returns true.
        if(_preferencesService.GetConfigurationActive(ButtonsConfiguration.Shutdown))
        {
            return _entityService.GetDarkModeDataService().IsActiveBeforeShutdown;
        }

        return IsDarkModeActive;
    }
    #endregion

    #region Charts
    /// <summary>
    /// Both properties return the injected instances directly, so every reader shares the same
    /// chart view models.
    /// </summary>
    public PowerSourceChartViewModel Chart { get => powerSourceChartViewModel; }
    public LongPowerSourceChartViewModel LongChart { get => longPowerSourceChartViewModel; }
    #endregion
}
