/*
 * Extends the EagleLe view model with sky-brightness eyes, GPS, over-current and under-voltage
 * reporting. The constructor builds one EyeViewModel per id in Eagle.Eyes and subscribes four
 * board and power-source answer events, and Dispose removes the same four. Each handler only
 * queues a Set… method on _dispatcherQueue, which turns the answer into bindable properties.
 * Polling adds a light-sensor request and a GPS read to the base poll. GetBrightness converts raw
 * light readings using per-eye calibration that SetLightParameters fills from the light-parameter
 * answer.
 */
using System.Threading.Tasks;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.DependencyInjection;

using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;
using EagleManager.Data;
using EagleManager.ViewModels.Charts;

using Microsoft.Extensions.Logging;

using Windows.Graphics.Effects;

namespace EagleManager.ViewModels;

public class Eagle4ViewModel : EagleLeViewModel
{
    public Eagle4ViewModel(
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
        PowerSourceViewModel powerSourceViewModel,
        AccessPointViewModel accessPointViewModel,
        ConnectivityInfoViewModel connectivityInfoViewModel,
        PowerSourceChartViewModel powerSourceChartViewModel,
        LongPowerSourceChartViewModel longPowerSourceChartViewModel,
        JalletixDevicesViewModel jalletixDevicesViewModel,
        ICOMGhostDevicesSearcherService comGhostDevicesSearcherService,
        IMQTTMapPublisherService MQTTMapPublisherService)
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

            powerSourceViewModel,
            accessPointViewModel,
            connectivityInfoViewModel,
            powerSourceChartViewModel,
            longPowerSourceChartViewModel,
            jalletixDevicesViewModel, comGhostDevicesSearcherService)
    {
        _powerSourceService = powerSourceService;
        _MQTTPublisherService = MQTTMapPublisherService;
        Eyes = new EntityList<EyeViewModel>();

        // Eyes is keyed by the ids in Eagle.Eyes; SetLightSensorLight and SetLightParameters index
        // it with ids 1 and 2, so those ids must be present.
        foreach (var eyeId in Eagle.Eyes)
        {
            Eyes.Insert(eyeId, new EyeViewModel(entityService.GetEyeDataService(eyeId), historyService));
        }

        // GpsData must be registered in Ioc.Default; the ! only silences the compiler's null
        // warning.
        GpsData = Ioc.Default.GetService<GpsDataViewModel>()!;

        var systemDateTimeService = Ioc.Default.GetService<ISystemDateTimeService>()!;

        // Each subscription here has a matching removal in Dispose; any new one needs the same, or
        // the service keeps referencing and calling this instance.
        _eagleBoardService.GetOutputOverCurrentsAnswerReceived += EagleBoardService_GetOutputOverCurrentsAnswerReceived;
        _eagleBoardService.GetLastLightSensorLightAnswerReceived += EagleBoardService_GetLastLightSensorLightAnswerReceived;
        _eagleBoardService.GetLightParametersAnswerReceived += EagleBoardService_GetLightParametersAnswerReceived;
        _powerSourceService.GetOutputUnderVoltageAnswerReceived += PowerSourceService_GetOutputUnderVoltageAnswerReceived;

    }



    public int swInfoTop => -80;

    public int TitleTop => -50;

    public int EagleRegion => -50;

    public int EccoRegion => +150;

    public override void Dispose ()
    {
        foreach (var eye in Eyes)
        {
            eye.Dispose();
        }

        GpsData.Dispose();

        _eagleBoardService.GetOutputOverCurrentsAnswerReceived -= EagleBoardService_GetOutputOverCurrentsAnswerReceived;
        _eagleBoardService.GetLastLightSensorLightAnswerReceived -= EagleBoardService_GetLastLightSensorLightAnswerReceived;
        _eagleBoardService.GetLightParametersAnswerReceived -= EagleBoardService_GetLightParametersAnswerReceived;
        _powerSourceService.GetOutputUnderVoltageAnswerReceived -= PowerSourceService_GetOutputUnderVoltageAnswerReceived;

        base.Dispose();
    }

    /// <summary>
    /// Base initialization runs first. The light parameters are applied later by SetLightParameters
    /// from the answer event, not from this call; a failed request is swallowed, so initialization
    /// still completes.
    /// </summary>
    public override async Task InitializeAsync ()
    {
        await base.InitializeAsync();

        try
        {
            await _eagleBoardService.GetLightParametersAsync();
        }
        catch (Exception)
        {
        }
    }

    public EntityList<EyeViewModel> Eyes { get; }

    public GpsDataViewModel GpsData { get; }

    /// <summary>
    /// TryEnqueue moves the update onto the dispatcher queue so bound properties change on its
    /// thread; if enqueuing fails the answer is dropped.
    /// </summary>
    public void EagleBoardService_GetLastLightSensorLightAnswerReceived (object? sender, GetLastLightSensorLightAnswerReceivedEventArgs e)
    {
        _dispatcherQueue.TryEnqueue(() => SetLightSensorLight(e));
    }

    public void EagleBoardService_GetLightParametersAnswerReceived (object? sender, GetLightParametersAnswerReceivedEventArgs e)
    {
        _dispatcherQueue.TryEnqueue(() => SetLightParameters(e));
    }


    /// <summary>
    /// After the base poll, requests a light reading (applied through the answer event) and then
    /// reads GPS.
    /// </summary>
    protected override async Task PollAsync ()
    {
        await base.PollAsync();

        await RequestLastLightSensorLightAsync();
        await GetGpsDataAsync();
    }

    /// <summary>
    /// Lets derived classes run only the EagleLe poll, without this class's light and GPS steps.
    /// </summary>
    protected virtual async Task PollBaseOnlyAsync ()
    {
        await base.PollAsync();
    }

    protected async Task RequestLastLightSensorLightAsync ()
    {
        try
        {
            await _eagleBoardService.RequestLastLightSensorLightAsync();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// When GPS is disabled, an empty answer is applied and Satellites is then set to null,
    /// overriding the count SetGpsData wrote. When enabled, a failed read is swallowed and the
    /// previous values stay.
    /// </summary>
    public async Task GetGpsDataAsync ()
    {
        if (GpsData.IsEnabled)
        {
            try
            {
                var result = await _eagleBoardService.GetGpsDataAsync();

                SetGpsData(result);
            }
            catch (Exception)
            {
            }
        }
        else
        {
            SetGpsData(new GetGpsDataAnswerReceivedEventArgs());
            GpsData.Satellites = null;
        }
    }

    private void SetLightSensorLight (GetLastLightSensorLightAnswerReceivedEventArgs e)
    {
        // The indexer is given the raw sensor id; inactive eyes ignore the reading and record no
        // history.
        EyeViewModel eye = Eyes[e.Sensor];

        if (eye.IsActive == true)
        {
            eye.Brightness = GetBrightness(e.Light, eye);
            eye.BortleBrightness = EyeViewModel.SQM2Bortle(eye.Brightness);

            _historyService.SkyBrightnesses[e.Sensor].Add(eye.Brightness);

            // Only one Bortle value is shown at a time: the reporting sensor's value is set and
            // the other becomes NaN. Ids other than 1 or 2 update the eye and history but neither
            // value.
            if (e.Sensor == 1)
            {
                BortleValue1 = eye.BortleBrightness;
                BortleValue2 = double.NaN;
            }
            else if (e.Sensor == 2)
            {
                BortleValue2 = eye.BortleBrightness;
                BortleValue1 = double.NaN;
            }
        }

    }

    private const double MAX_EYE_DARKNESS = 23;
    /// <summary>
    /// 5000/sensorValue gives a frequency; the eye's dark frequency Fdark is subtracted, the rest
    /// divided by clock*Nr and scaled by 6.83 to get lux. The result is M − 2.51·log10(lux) −
    /// Eoffs, capped at 23 and rounded to 4 places; less light gives a larger value. Example:
    /// reading 100, Fdark 1, Nr 1, M 20, Eoffs 0: (50−1)/2300·6.83 ≈ 0.1455 lux, log10 ≈ −0.837,
    /// result ≈ 22.10.
    /// </summary>
    public static double GetBrightness (int sensorValue, EyeViewModel eyeParams)
    {
        // A zero reading would divide by zero below, so it returns the darkest value.
        if (sensorValue == 0)
        {
            return MAX_EYE_DARKNESS;
        }

        double clock = 2300;
        double lux = ((5000.0 / sensorValue) - eyeParams.Fdark) / (clock * eyeParams.Nr) * 6.83;

        // When Fdark reaches the signal frequency, lux is zero or negative and Log10 would give
        // −Infinity or NaN; the 1e-12 floor gives log10 = −12, which pushes the result past the
        // cap to 23.
        if (lux < 0.000000000001)
        {
            lux = 0.000000000001;
        }
        return Math.Round(Math.Min((eyeParams.M - (2.51 * Math.Log10(lux)) - eyeParams.Eoffs), MAX_EYE_DARKNESS), 4);
    }

    /// <summary>
    /// Nr and M are shared by both eyes; Eoffs and Fdark are per eye. M and Eoffs arrive in
    /// hundredths (M 2150 gives 21.50). Fdark is 5000/Ndark, the same scale as the frequency in
    /// GetBrightness; Ndark 0 falls back to 1.0 instead of dividing by zero.
    /// </summary>
    private void SetLightParameters (GetLightParametersAnswerReceivedEventArgs e)
    {
        Eyes[1].Nr = e.Nr;
        Eyes[2].Nr = e.Nr;
        Eyes[1].M = e.M * 0.01;
        Eyes[2].M = e.M * 0.01;
        Eyes[1].Eoffs = e.Eoffs1 * 0.01;
        Eyes[2].Eoffs = e.Eoffs2 * 0.01;
        Eyes[1].Fdark = e.Ndark1 != 0 ? 5000.0 / e.Ndark1 : 1.0;
        Eyes[2].Fdark = e.Ndark2 != 0 ? 5000.0 / e.Ndark2 : 1.0;
    }

    private bool _isSupplyOverCurrentInfoOpen;
    public bool IsSupplyOverCurrentInfoOpen
    {
        get => _isSupplyOverCurrentInfoOpen;

        set => SetProperty(ref _isSupplyOverCurrentInfoOpen, value);
    }

    private bool _isPortOverCurrentInfoOpen;
    public bool IsPortOverCurrentInfoOpen
    {
        get => _isPortOverCurrentInfoOpen;

        set => SetProperty(ref _isPortOverCurrentInfoOpen, value);
    }

    private void EagleBoardService_GetOutputOverCurrentsAnswerReceived (object? sender, GetOutputOverCurrentsAnswerReceivedEventArgs e)
    {
        _dispatcherQueue.TryEnqueue(() =>
        {
            SetOverCurrents(e);
        });
    }

    /// <summary>
    /// Only sets flags: a supply fault opens the supply info, and each faulty port gets
    /// IsOverCurrent = true, with one log line listing all faulty ids. Nothing here clears a flag.
    /// </summary>
    private void SetOverCurrents (GetOutputOverCurrentsAnswerReceivedEventArgs e)
    {

        if (e.IsSupplyFault)
        {
            _logService.Write("Overcurrent detected on supply");

            IsSupplyOverCurrentInfoOpen = true;
        }

        var isOverCurrent = false;
        List<int> faultsList = new List<int>();
        foreach (var portId in Eagle.Ports)
        {
            if (e.PortsFaults[portId])
            {
                isOverCurrent = true;
                faultsList.Add(portId);
                Ports[portId].IsOverCurrent = true;
            }
        }

        if (isOverCurrent)
        {
            _logService.Write("Overcurrent detected on ports " + string.Join(", ", faultsList));

            IsPortOverCurrentInfoOpen = true;
        }
    }

    private bool _isSupplyUnderVoltageInfoOpen;
    public bool IsSupplyUnderVoltageInfoOpen
    {
        get => _isSupplyUnderVoltageInfoOpen;

        set => SetProperty(ref _isSupplyUnderVoltageInfoOpen, value);
    }

    private string _supplyUnderVoltageInfoMessage;
    public string SupplyUnderVoltageInfoMessage
    {
        get => _supplyUnderVoltageInfoMessage;

        set => SetProperty(ref _supplyUnderVoltageInfoMessage, value);
    }

    private void PowerSourceService_GetOutputUnderVoltageAnswerReceived (object? sender, GetOutputUnderVoltageAnswerReceivedEventArgs e)
    {
        _dispatcherQueue.TryEnqueue(() =>
        {
            SetUnderVoltage(e);
        });
    }

    private void SetUnderVoltage (GetOutputUnderVoltageAnswerReceivedEventArgs e)
    {
        // Rebuilt on every answer; :0.0 shows one decimal, so 12.34 becomes 12.3V.
        SupplyUnderVoltageInfoMessage = $"On port: {e.PortFault}. We suggest to increase the voltage on the main power supply to " +
            $"{e.RequiredSupplyVoltage:0.0}V.";

        // Logging only while the info is closed stops repeated answers from writing the same line;
        // once it is open, only the message updates.
        if (IsSupplyUnderVoltageInfoOpen == false)
        {
            _logService.Write($"Undervoltage detected on supply port {e.PortFault} with Voltage {e.PortVoltage}V: Suggested input voltage {e.RequiredSupplyVoltage}V, (Actual Input {e.MainSupplyVoltage}V.)");
        }

        IsSupplyUnderVoltageInfoOpen = true;
    }

    public double _bortleBrighness1;
    public double BortleValue1
    {
        get => _bortleBrighness1;
        set => SetProperty(ref _bortleBrighness1, value);

    }

    public double _bortleBrighness2;
    public double BortleValue2
    {
        get => _bortleBrighness2;
        set => SetProperty(ref _bortleBrighness2, value);

    }

    /// <summary>
    /// Hides the base SetGpsData, so calls through the base type reach the base version. Fewer than
    /// 3 satellites counts as no fix: time becomes null and coordinates and altitude NaN.
    /// Satellites is written either way.
    /// </summary>
    private new void SetGpsData (GetGpsDataAnswerReceivedEventArgs e)
    {
        if (e.Satellites < 3)
        {
            GpsData.DateTime = null;
            GpsData.LatitudeValue = double.NaN;
            GpsData.LongitudeValue = double.NaN;
            GpsData.Altitude.Value = double.NaN;
        }
        else
        {
            GpsData.DateTime = e.DateTime;
            GpsData.LatitudeValue = e.Latitude;
            GpsData.LongitudeValue = e.Longitude;
            GpsData.Altitude.Value = e.Altitude;
        }

        GpsData.Satellites = e.Satellites;
    }

    protected readonly IPowerSourceService _powerSourceService;

    protected readonly IMQTTMapPublisherService _MQTTPublisherService;
}
