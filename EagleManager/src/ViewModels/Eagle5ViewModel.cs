/*
 * Adds a firmware-version check, a motion chart and board inclination to the Eagle4 view model.
 * InitializeAsync runs the inherited setup and then asks the firmware service whether a newer
 * version exists. Each short poll appends to the motion chart, reads inclination and starts an
 * acceleration request, and the inclination is turned into values for a drawing and its bars.
 */
using System.Threading.Tasks;

using CommunityToolkit.Mvvm.ComponentModel;

using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Database;
using EagleManager.Contracts.Services.Entities;
using EagleManager.Data;
using EagleManager.Helpers;
using EagleManager.ViewModels.Charts;

namespace EagleManager.ViewModels;

public class Eagle5ViewModel : Eagle4ViewModel
{
    public Eagle5ViewModel(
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
        IPowerSourceService powerSourceService,
        IFirmwareUpdateService firmwareUpdateService,

        PowerSourceViewModel powerSourceViewModel,
        AccessPointViewModel accessPointViewModel,
        ConnectivityInfoViewModel connectivityInfoViewModel,
        PowerSourceChartViewModel powerSourceChartViewModel,
        LongPowerSourceChartViewModel longPowerSourceChartViewModel,
        MotionChartViewModel motionChartViewModel,
        JalletixDevicesViewModel jalletixDevicesViewModel,
        ICOMGhostDevicesSearcherService comGhostDevicesSearcherService,
        IMQTTMapPublisherService MQTTMapPublisherService
                )
        : base(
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
            historyExportService,
            powerSourceService,

            powerSourceViewModel,
            accessPointViewModel,
            connectivityInfoViewModel,
            powerSourceChartViewModel,
            longPowerSourceChartViewModel,
            jalletixDevicesViewModel, comGhostDevicesSearcherService,
            MQTTMapPublisherService)
    {
        _firmwareUpdateService = firmwareUpdateService;
        MotionChart = motionChartViewModel;
    }

    /// <summary>
    /// The firmware query has no try/catch, so its failure propagates out of InitializeAsync after
    /// the base initialization has already run.
    /// </summary>
    public override async Task InitializeAsync ()
    {
        await base.InitializeAsync();

        await _firmwareUpdateService.GetFirmwareVersionAsync();
        IsNewerFirmwareAvailable = _firmwareUpdateService.IsNewerFirmwareAvailable;
    }

    /// <summary>
    /// A 0 is appended to the motion chart on every short poll, before inclination is read. The
    /// acceleration request is not awaited, so the poll returns without waiting for its answer.
    /// </summary>
    protected override async Task ShortPollAsync ()
    {
        await base.ShortPollAsync();
        MotionChart.Motions.Add(0);

        await GetInclinationAsync();
        _eagleBoardService.GetAccelerationAsync();
    }

    public int swInfoTop => -80;

    public int TitleTop => -50;

    public int EagleRegion => -50;

    public int EccoRegion => +150;

    private double _inclination;
    public double Inclination
    {
        get => _inclination;
        private set => SetProperty(ref _inclination, value);
    }

    private double _drawInclination;
    public double DrawInclination
    {
        get => _drawInclination;
        private set => SetProperty(ref _drawInclination, value);
    }

    private double _drawInclinationBars;
    public double DrawInclinationBars
    {
        get => _drawInclinationBars;
        private set => SetProperty(ref _drawInclinationBars, value);
    }

    /// <summary>
    /// The angle is rounded to one decimal and negated when eye 2 is active. DrawInclination is the
    /// value clamped to 0–90 and negated: 37.5 gives −37.5, −10 gives 0, 120 gives −90.
    /// DrawInclinationBars is that times 1.5 modulo 15, and C# % keeps the sign, so −37.5 → −56.25
    /// → −11.25; results lie in (−15, 0]. Any failure leaves all three properties unchanged.
    /// </summary>
    public async Task GetInclinationAsync ()
    {
        try
        {
            double value = double.Round((await _eagleBoardService.GetInclinationAsync()).Angle, 1);

            if (Eyes[2].IsActive)
            {
                value = -value;
            }
            Inclination = value;

            DrawInclination = -double.Clamp(value, 0, 90);
            DrawInclinationBars = ((DrawInclination / 10) * 15) % 15;
        }
        catch (Exception)
        {
        }
    }


    private bool _isNewerFirmwareAvailable;
    public bool IsNewerFirmwareAvailable
    {
        get => _isNewerFirmwareAvailable;

        set => SetProperty(ref _isNewerFirmwareAvailable, value);
    }
    public MotionChartViewModel MotionChart { get; }

    protected readonly IFirmwareUpdateService _firmwareUpdateService;
}
