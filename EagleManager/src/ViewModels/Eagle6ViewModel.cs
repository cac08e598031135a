/*
 * Adapts the Eagle5 view model to a board that reports both light sensors in one answer and also
 * gives compass, I/O port and reset-button readings. The constructor swaps the single-sensor light
 * handler inherited from Eagle4 for a two-sensor one. It also keeps the magnetic-deviation helper
 * in step with preference changes and builds the output and input port lists. PollAsync does
 * nothing; periodic work runs in ShortPollAsync, with some steps only every 5th or 15th call,
 * counted by two counters. Holding the reset button for the reset delay reboots through a timer.
 */
using System.ComponentModel;
using System.Security.AccessControl;
using System.Threading.Tasks;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Database;
using EagleManager.Contracts.Services.Entities;
using EagleManager.Data;
using EagleManager.Extensions;
using EagleManager.Helpers;
using EagleManager.ViewModels.Calibration;
using EagleManager.ViewModels.Charts;

using Microsoft.UI.Xaml.Controls;
using EagleManager.Core.Models;
using Windows.System;


namespace EagleManager.ViewModels;

public class Eagle6ViewModel : Eagle5ViewModel
{
    /// <summary>
    /// Counts short polls; reset to 0 each time it reaches LONG_POLL_COUNT_PERIOD.
    /// </summary>
    private int long_Poll_Count = 0;
    private const int LONG_POLL_COUNT_PERIOD = 5;
    /// <summary>
    /// Never reset, unlike long_Poll_Count; the modulo test still fires on every 15th counted poll.
    /// </summary>
    private int verylong_Poll_Count = 0;
    private const int VERYLONG_POLL_COUNT_PERIOD = 15;

    private magneticDeviation magDev;
    private bool _calibLoaded = false;

    public Eagle6ViewModel(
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
            powerSourceService,
            firmwareUpdateService,

            powerSourceViewModel,
            accessPointViewModel,
            connectivityInfoViewModel,
            powerSourceChartViewModel,
            longPowerSourceChartViewModel,
            motionChartViewModel,
            jalletixDevicesViewModel, comGhostDevicesSearcherService,
            MQTTMapPublisherService)
    {
        // Removes the handler the Eagle4 constructor added, so single-sensor answers no longer
        // reach SetLightSensorLight, and listens for the two-sensor answer instead.
        _eagleBoardService.GetLastLightSensorLightAnswerReceived -= EagleBoardService_GetLastLightSensorLightAnswerReceived;
        _eagleBoardService.GetLightSensorLightAnswerReceived += EagleBoardService_GetLightSensorsLightAnswerReceived;
        // Any preference change, whatever the property, refreshes magDev's settings.
        _preferencesService.PropertyChanged += OnPreferencesServicePropertyChanged;
        magDev = new magneticDeviation(_preferencesService);
        Outputs = new EntityList<OutputPortViewModel>();

        foreach (OutputPortId outputId in Eagle.OutputPorts)
        {
            OutputPortViewModel newOutput = new OutputPortViewModel(entityService.GetOutputPortDataService(outputId), eagleBoardService, historyService);
            // Ports whose stored name is still "NAME" get a readable default; other names are
            // kept.
            if (newOutput.DisplayName.Equals("NAME"))
            {
                newOutput.DisplayName = "CTRL-OUT";
            }
            Outputs.Insert(outputId, newOutput);
        }

        Inputs = new EntityList<InputPortViewModel>();

        foreach (InputPortId inputId in Eagle.InputPorts)
        {
            InputPortViewModel newInput = new InputPortViewModel(entityService.GetInputPortDataService(inputId), eagleBoardService, historyService, powerButtonService);
            if (newInput.DisplayName.Equals("NAME"))
            {
                newInput.DisplayName = "CTRL-IN";
            }
            Inputs.Insert(inputId, newInput);
        }
    }

    /// <summary>
    /// Removes only the two handlers this class added; the inherited ones are removed by
    /// base.Dispose.
    /// </summary>
    public override void Dispose ()
    {
        _preferencesService.PropertyChanged -= OnPreferencesServicePropertyChanged;
        _eagleBoardService.GetLightSensorLightAnswerReceived -= EagleBoardService_GetLightSensorsLightAnswerReceived;

        base.Dispose();
    }

    public EntityList<OutputPortViewModel> Outputs { get;  }
    public EntityList<InputPortViewModel> Inputs { get;  }

    private void OnPreferencesServicePropertyChanged (object? sender, PropertyChangedEventArgs e)
    {
        magDev.updateSettings(_preferencesService);
    }
    private void EagleBoardService_GetLightSensorsLightAnswerReceived(object? sender, GetLightDataAnswerReceivedEventArgs e)
    {
        _dispatcherQueue.TryEnqueue(() => SetLightSensorsLight(e));
    }

    /// <summary>
    /// Both readings arrive together and are processed for eye 1, then eye 2, with the same
    /// conversion and history entry as Eagle4.SetLightSensorLight. Each branch sets the other
    /// Bortle value to NaN, so with both eyes active eye 2 comes last and only BortleValue2
    /// remains. Inactive eyes change nothing.
    /// </summary>
    private void SetLightSensorsLight (GetLightDataAnswerReceivedEventArgs e)
    {
        for (int id = 1; id <= 2; ++id)
        {
            EyeViewModel eye = Eyes[id];
            int value = id == 1 ? e.LightSensor1 : e.LightSensor2;
            if (eye.IsActive == true)
            {
                eye.Brightness = Eagle4ViewModel.GetBrightness(value, eye);
                eye.BortleBrightness = EyeViewModel.SQM2Bortle(eye.Brightness);

                _historyService.SkyBrightnesses[id].Add(eye.Brightness);

                if (id == 1)
                {
                    BortleValue1 = eye.BortleBrightness;
                    BortleValue2 = double.NaN;
                }
                else if (id == 2)
                {
                    BortleValue2 = eye.BortleBrightness;
                    BortleValue1 = double.NaN;
                }
            }
        }
    }

    public async Task GetLightSensorLightAsync ()
    {
        try
        {
            await _eagleBoardService.GetLightSensorLightAsync();
        }
        catch (Exception)
        {
        }
    }

    private async Task GetMotionAsync ()
    {
        try
        {
            await _eagleBoardService.GetMotionAsync();
        }
        catch (Exception)
        {
        }
    }

    public override async Task InitializeAsync ()
    {
        await base.InitializeAsync();

    }

    /// <summary>
    /// Does no work and skips the base PollAsync; the polling this type needs runs in
    /// ShortPollAsync.
    /// </summary>
    protected override async Task PollAsync ()
    {
        await Task.Delay(0);
    }

    /// <summary>
    /// While motion calibration is enabled the whole poll is skipped and the counters do not
    /// advance. On every 5th counted poll the status LED, dark mode and light sensors are also
    /// updated. On every 15th, the last light reading is requested again, but only while
    /// calibration is enabled.
    /// </summary>
    protected override async Task ShortPollAsync ()
    {
        if (_eagleBoardService.isMotionCalibrationEnabled)
        {
            return;
        }

        long_Poll_Count++;
        verylong_Poll_Count++;

        // Runs the Eagle5 short poll (motion chart, inclination, acceleration request) before this
        // class's reads.
        await base.ShortPollAsync();

        await GetGpsDataAsync();
        await GetCompassAsync();
        await GetMotionAsync();
        await GetIOportsAsync();

        if (long_Poll_Count % LONG_POLL_COUNT_PERIOD == 0)
        {
            long_Poll_Count = 0;
            await SetStatusLedColorAsync();
            await GetDarkModeActiveAsync();
            await GetLightSensorLightAsync();
        }

        if (verylong_Poll_Count % VERYLONG_POLL_COUNT_PERIOD == 0 && _eagleBoardService.isCalibrationEnabled)
        {
            await RequestLastLightSensorLightAsync();
        }
    }

    private double _compass;
    public double Compass
    {
        get => _compass;
        private set => SetProperty(ref _compass, value);
    }

    private double _compasserror;
    public double CompassError
    {
        get => _compasserror;
        private set => SetProperty(ref _compasserror, value);
    }

    private double _drawcompass;
    public double DrawCompass
    {
        get => _drawcompass;
        private set => SetProperty(ref _drawcompass, value);
    }

    /// <summary>
    /// Adds magnetic declination from the last GPS fix in history (an empty answer if there is
    /// none; a declination failure counts as 0) and rounds to whole degrees. With eye 1 active the
    /// heading turns 180°, e.g. 350 → 170; otherwise the sum is not reduced modulo 360. DrawCompass
    /// shifts by 270, so 90 → 0 and 0 → 270. A failed compass call leaves the properties unchanged.
    /// </summary>
    public async Task GetCompassAsync ()
    {
        try
        {
            GetCompassAnswerReceivedEventArgs result = await _eagleBoardService.GetCompassAsync();

            double value = result.Angle;

            double err = double.Round(result.Error, 1);
            double declination = 0;

            GetGpsDataAnswerReceivedEventArgs _lastGps = _historyService.Last.GpsData ?? new GetGpsDataAnswerReceivedEventArgs();
            try
            {
                declination = magDev.declination(_lastGps);
            }
            catch (Exception)
            {
                declination = 0;
            }
            value = double.Round(value + declination);
            if (Eyes[1].IsActive)
            {
                value = (value + 180) % 360;
            }
            Compass = value;
            CompassError = err;
            DrawCompass = (value + 270) % 360;
        }
        catch (Exception)
        {
        }
    }

    private bool _ctrl_in;
    public bool Ctrl_In
    {
        get => _ctrl_in;
        private set => SetProperty(ref _ctrl_in, value);
    }

    private bool _ctrl_out;
    public bool Ctrl_Out
    {
        get => _ctrl_out;
        private set => SetProperty(ref _ctrl_out, value);
    }

    /// <summary>
    /// Reset-button state from the previous poll, used to detect press and release edges.
    /// </summary>
    bool isRstPressedPrev = false;

    System.Timers.Timer RstTimer = new System.Timers.Timer();
    private const int RESET_PRESS_DELAY = 4000;
    /// <summary>
    /// Mirrors the first output and input lines into Ctrl_Out, Ctrl_In and Inputs[1]. A press seen
    /// now but not on the last poll starts a new 4000 ms timer, and a release stops it, so only a
    /// press held until the timer fires reboots. Edges are seen only at poll times, so a release is
    /// noticed at the next short poll.
    /// </summary>
    async Task GetIOportsAsync()
    {
        try
        {
            GetIOAllPortsAnswerReceivedEventArgs result = await _eagleBoardService.GetIOAllPortsAsync();

            Ctrl_Out = result.Out1;
            Ctrl_In = result.In1;
            Inputs[1].On = result.In1;

            bool isRstPressed = result.ResetButton;

            if (isRstPressed && (isRstPressedPrev == false))
            {
                RstTimer = new System.Timers.Timer(RESET_PRESS_DELAY);
                RstTimer.Elapsed += RstTimer_Elapsed;
                RstTimer.Start();
            }
            else if (isRstPressedPrev && (isRstPressed == false))
            {
                if (RstTimer != null)
                {
                    RstTimer.Stop();
                }
            }

            isRstPressedPrev = isRstPressed;
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// System.Timers.Timer raises Elapsed on a thread-pool thread and, with its default AutoReset,
    /// fires again every 4000 ms until stopped; the reboot call is not awaited.
    /// </summary>
    private void RstTimer_Elapsed (object? sender, System.Timers.ElapsedEventArgs e)
    {
        _powerButtonService.RebootAsync();
    }

    private EagleManager.ViewModels.Calibration.CalibrationViewModel _calibrationViewModel;

}
