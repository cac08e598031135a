/*
 * Drives a calibration page that runs three board procedures through IEagleBoardService: a timed
 * bias calibration, a start/stop compass calibration, and reading and writing twelve inclinometer
 * coefficients. Board answers arrive as events that may come from other threads. They are pushed
 * onto the UI thread through the DispatcherQueue captured at construction, so bound properties
 * change there. Starting bias calibration first stops a running compass calibration, and starting
 * compass calibration clears the bias flag, so these commands set at most one in-progress flag at
 * a time. InitializeAsync copies the board's stored coefficients and inclinometer enabled flag
 * into the bound properties.
 */
using System;
using System.Threading.Tasks;
using System.Timers;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EagleManager.Contracts.Services;
using EagleManager.Data;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;


namespace EagleManager.ViewModels.Calibration;

public partial class CompassCalibrationViewModel : ObservableObject, IDisposable
{
    /// <summary>
    /// This is the queue of the constructing thread, so the view model must be built on the UI
    /// thread for every TryEnqueue below to update bound properties there. GetForCurrentThread
    /// returns null on a thread that has no queue.
    /// </summary>
    private readonly DispatcherQueue _dispatcherQueue = DispatcherQueue.GetForCurrentThread();

    private readonly ILogService _logService;
    private readonly IEagleBoardService _eagleBoardService;
    /// <summary>
    /// A new timer is created each time compass calibration starts, and it polls calibration
    /// quality once per second while that calibration runs.
    /// </summary>
    private DispatcherTimer _compassTimer;

    private TimeSpan contdownTimerElapsedTime;
    private readonly TimeSpan _oneSecond = TimeSpan.FromSeconds(1);
    public EntityList<EyeCalibrationReadingsViewModel> EyeCalibrations { get; } = new();

    public CompassCalibrationViewModel(ILogService logService, IEagleBoardService eagleBoardService)
    {
        _logService = logService;
        _eagleBoardService = eagleBoardService;

        // Both board answers may be raised off the UI thread, so the handlers only marshal the
        // value through _dispatcherQueue and do the work there.
        _eagleBoardService.MotionCalibrationDoneAnswerReceived += OnEagleBoardServiceMotionCalibrationDoneAnswerReceived;
        _eagleBoardService.CompassCalibrationQualityAnswerReceived += OnEagleBoardCompassCalibrationQualityAnswerReceived;

        IsBiasInProgress = false;
        IsCompassInProgress = false;
        CompassButtonString = "Start";
        CompassCalibrationStatus = "Unknown";

    }

    public void Dispose()
    {
        _eagleBoardService.MotionCalibrationDoneAnswerReceived -= OnEagleBoardServiceMotionCalibrationDoneAnswerReceived;
        GC.SuppressFinalize(this);
    }

    private void OnEagleBoardServiceMotionCalibrationDoneAnswerReceived(object sender, bool e)
    {
        _dispatcherQueue.TryEnqueue(() => MotionCalibrationDone(e));
    }

    private void OnEagleBoardCompassCalibrationQualityAnswerReceived(object sender, int e)
    {
        _dispatcherQueue.TryEnqueue(() => CompassCalibrationQualitySet(e));
    }

    /// <summary>
    /// Runs on the UI thread through the motion-done handler. A true result asks the board to save
    /// the G bias values and false does nothing. Being async void, it catches any exception here so
    /// nothing escapes to the dispatcher.
    /// </summary>
    private async void MotionCalibrationDone(bool res)
    {
        if (res)
        {
            try
            {
                await _eagleBoardService.SaveGBiasValuesAsync();
            }
            catch (Exception) { }
        }
    }

    /// <summary>
    /// Passes the page's enabled state straight to the board service flag; no state of this view
    /// model changes.
    /// </summary>
    public void setCompassCalibrationPageEnabled(bool enabled)
    {
         _eagleBoardService.isMotionCalibrationEnabled  = enabled;
    }

    #region Bias Calibration - related
     
    private bool _IsBiasInProgress;
    private bool _IsBiasDone;
    /// <summary>
    /// Length of a bias run in one-second ticks; tick 33 is the first one past the limit and ends
    /// the run.
    /// </summary>
    private const int BIAS_CAL_TIME_LIMIT_SECONDS = 32;
    /// <summary>
    /// System.Timers.Timer raises Elapsed on a thread-pool thread, which is why the tick handler
    /// changes bound properties only through _dispatcherQueue.
    /// </summary>
    private System.Timers.Timer counterTimer;
    /// <summary>
    /// Counts the ticks since the current bias run started; StartBiasCalc resets it to 0.
    /// </summary>
    private int progressValue = 0;
      
    private double _biasProgress;
    private string _displayBiasProgress;
     

    public bool IsBiasInProgress
    {
        get => _IsBiasInProgress;
        set => SetProperty(ref _IsBiasInProgress, value);
    }

    public bool IsBiasDone
    {
        get => _IsBiasDone;
        set => SetProperty(ref _IsBiasDone, value);
    }
 
    public double biasProgress
    {
        get => _biasProgress;
        set => SetProperty(ref _biasProgress, value);
    }

    public string DisplayBiasProgress
    {
        get => _displayBiasProgress;
        set => SetProperty(ref _displayBiasProgress, value);
    }


    /// <summary>
    /// Adds one tick of bias progress per second. When the count passes the limit, the timer stops
    /// and the done and in-progress flags flip on the UI thread. Progress is still published for
    /// that last tick.
    /// </summary>
    private void OnCntTimeTimerTick(object sender, object e)
    {
        progressValue++;

        if (progressValue > BIAS_CAL_TIME_LIMIT_SECONDS)
        {
            counterTimer.Stop();
            counterTimer.Enabled = false;
            _dispatcherQueue.TryEnqueue(() =>
            {
                IsBiasDone = true;
                IsBiasInProgress = false;
            });
        }

        // One tick is 100/32 = 3.125 percent; tick 16 gives 50.
        double bbiasProgress = progressValue * 100.00 / BIAS_CAL_TIME_LIMIT_SECONDS;
        // At tick 33 the raw value is 103.125, and Math.Min holds the bar at 100.
        _dispatcherQueue.TryEnqueue(() => SetProgress(Math.Min(bbiasProgress, 100))); // if so far from 100% , no extra needed 

    }

    /// <summary>
    /// Sets the numeric bar value and its whole-number text; for tick 15 the value is 46.875 and
    /// the text is "47".
    /// </summary>
    private void SetProgress(double progress)
    {
        biasProgress = progress;
        DisplayBiasProgress = Math.Round(progress).ToString();
    }


    [RelayCommand]
    public async Task<bool> StartBiasCalc()
    {
        // While a bias run is active, the call does nothing and still returns true.
        if (!IsBiasInProgress) // initiate calibration
        {
            // The compass poll timer is stopped and the board told to stop compass calibration
            // before bias starts, so these commands do not start the two together.
            if (IsCompassInProgress)
            {
                _compassTimer?.Stop();
                await StopCompassCalibrationAsync();
            }

            _dispatcherQueue.TryEnqueue(() =>
            {
                IsBiasInProgress = true;
                IsCompassInProgress = false;
                CompassButtonString = "Start";
            });

            // Each run gets a fresh timer, and its first Elapsed comes about one second after
            // Start.
            counterTimer = new System.Timers.Timer();
            counterTimer.Stop();
            counterTimer.Elapsed += OnCntTimeTimerTick;
            counterTimer.Interval = 1000; // 1 second
            counterTimer.Enabled = true;
            counterTimer.Start();
            progressValue = 0;

            // Asks the board to begin bias calculation. StartGBiasCalcAsync swallows a failing
            // call, and the local progress timer keeps running either way.
            await StartGBiasCalcAsync();
        }
        return true;
    }

       
    [RelayCommand]
    public async Task<bool> SaveGBias()
    {
        return true;
    }
    #endregion

    #region Compass Calibration - related

    #region Service Callers
    /// <summary>
    /// Each service caller in this region wraps one board request and discards any exception, so a
    /// failed request leaves the page state as the calling command set it.
    /// </summary>
    public async Task StartGBiasCalcAsync()
    {
        try
        {

            await _eagleBoardService.StartGBiasCalcAsync();
             
        }
        catch (Exception) { }
    }

    public async Task StartCompassCalibrationAsync()
    {
        try
        {
            await _eagleBoardService.StartCompassCalibrationAsync();
        }
        catch (Exception) { }
    }

    public async Task StopCompassCalibrationAsync()
    {
        try
        {
            await _eagleBoardService.StopCompassCalibrationAsync();
        }
        catch (Exception) { }
    }

    public async Task SaveCompassCalibrationAsync()
    {
        try
        {
            await _eagleBoardService.SaveCompassCalibrationAsync();
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Only requests the current quality. The displayed value changes only when the quality-answer
    /// event handler runs, not from this call's result.
    /// </summary>
    public async Task GetCompassCalibrationStatusAsync()
    {
        try
        {
            await _eagleBoardService.GetCompassCalibrationQualityAsync();
        }
        catch (Exception) { }
    }

    #endregion

    #region Compass Calibration UI bindings
    private bool _IsCompassProgress;
    private string _CompassCalibrationStatus;
    private int _CompassCalibrationQuality;
    private string _CompassButtonString;

    public bool IsCompassInProgress
    {
        get => _IsCompassProgress;
        set => SetProperty(ref _IsCompassProgress, value);
    }

    public string CompassCalibrationStatus
    {
        get => _CompassCalibrationStatus;
        set => SetProperty(ref _CompassCalibrationStatus, value);
    }

    public int CompassCalibrationQuality
    {
        get => _CompassCalibrationQuality;
        set => SetProperty(ref _CompassCalibrationQuality, value);
    }

    public string CompassButtonString
    {
        get => _CompassButtonString;
        set => SetProperty(ref _CompassButtonString, value);
    }

    /// <summary>
    /// Maps the board's quality code to status text and stores both on the UI thread. A code of 3
    /// shows "GOOD" and is also the level that lets stopping compass calibration save. A code of 4
    /// or a negative code shows "UNKNOWN".
    /// </summary>
    private void CompassCalibrationQualitySet(int Qvalue)
    {
        string Cstatus;

        switch (Qvalue)
        {
            case 0:
                Cstatus = "-";
                break;
            case 1:
                Cstatus = "POOR";
                break;
            case 2:
                Cstatus = "MEDIUM";
                break;
            case 3:
                Cstatus = "GOOD";
                break;
            default:
                Cstatus = "UNKNOWN";
                break;
        }

        _dispatcherQueue.TryEnqueue(() =>
        {
            CompassCalibrationStatus = Cstatus;
            CompassCalibrationQuality = Qvalue;
        });
    }

    /// <summary>
    /// Toggles compass calibration. The first call starts it along with a one-second quality poll.
    /// The next call stops both and saves only when the last reported quality is at least 3.
    /// </summary>
    [RelayCommand]
    public async Task<bool> StartCompassCalibration()
    {
        if (!IsCompassInProgress) // initiate calibration
        {
            _dispatcherQueue.TryEnqueue(() =>
            {
                IsCompassInProgress = true;
                IsBiasInProgress = false;

                CompassButtonString = "Stop";

            });

            // DispatcherTimer ticks on the UI thread, so OnCompassTimeTimerTick can update
            // ElapsedTime without enqueueing.
            _compassTimer = new DispatcherTimer();
            _compassTimer.Interval = _oneSecond;
            _compassTimer.Tick += OnCompassTimeTimerTick;
            _compassTimer.Start();
            await StartCompassCalibrationAsync();
        }
        else // stop Compass calibration
        {
            // The timer is stopped before the stop request so that no further quality poll is sent
            // while calibration ends.
            _compassTimer.Stop();
            await StopCompassCalibrationAsync();  // Compass calibration status is checked within update thread
            
            // Uses whatever quality last arrived; with 2 (MEDIUM) nothing is saved and the button
            // still returns to "Start".
            if (CompassCalibrationQuality >= 3)
            {
                await SaveCompassCalibrationAsync();
            }
            
            _dispatcherQueue.TryEnqueue(() =>
            {
                IsCompassInProgress = false;
                IsBiasInProgress = false;

                CompassButtonString = "Start";

            });
        }

        return true;
    }

    #endregion
    #endregion
    #region Inclinometer Calibration - related

    private bool _IsInclinometerCalibrationActive;

    private string _c00;
    private string _c01;
    private string _c02;
    private string _c10;
    private string _c11;
    private string _c12;
    private string _c20;
    private string _c21;
    private string _c22;
    private string _off0;
    private string _off1;
    private string _off2;

    private TimeSpan _elapsedTime;

    /// <summary>
    /// Every assignment, including the one from InitializeAsync and repeats of the same value,
    /// sends the value to the board on a thread-pool task whose result is not awaited.
    /// </summary>
    public bool IsInclinometerCalibrationActive
    {
        get => _IsInclinometerCalibrationActive;
        set
        {
            _ = SetProperty(ref _IsInclinometerCalibrationActive, value);

            _ = Task.Run(async () => await _eagleBoardService.SetInclinometerCalibrationEnabledAsync(value));
        }
    }

    public string c00
    {
        get => _c00;
        set => SetProperty(ref _c00, value);
    }

    public string c01
    {
        get => _c01;
        set => SetProperty(ref _c01, value);
    }

    public string c02
    {
        get => _c02;
        set => SetProperty(ref _c02, value);
    }
    public string c10
    {
        get => _c10;
        set => SetProperty(ref _c10, value);
    }
    public string c11
    {
        get => _c11;
        set => SetProperty(ref _c11, value);
    }

    public string c12
    {
        get => _c12;
        set => SetProperty(ref _c12, value);
    }

    public string c20
    {
        get => _c20;
        set => SetProperty(ref _c20, value);
    }

    public string c21
    {
        get => _c21;
        set => SetProperty(ref _c21, value);
    }

    public string c22
    {
        get => _c22;
        set => SetProperty(ref _c22, value);
    }

    public string off0
    {
        get => _off0;
        set => SetProperty(ref _off0, value);
    }

    public string off1
    {
        get => _off1;
        set => SetProperty(ref _off1, value);
    }

    public string off2
    {
        get => _off2;
        set => SetProperty(ref _off2, value);
    }

    [RelayCommand]
    public async Task<bool> SaveInclinometerCoefficientsAsync()
    {
        // Field order fixes array positions: c00 through c22, row by row, fill indices 0 to 8, and
        // off0 to off2 fill 9 to 11. InitializeAsync reads back the same layout.
        var coeffs = new double[12]; ;
        var culture = System.Globalization.CultureInfo.InvariantCulture;

        // A comma is taken as a decimal point, so "1,5" parses as 1.5. Any field that fails to
        // parse is sent as 0; nothing is sent while any field is null.
        if (c00 == null || c01 == null || c02 == null || c10 == null || c11 == null || c12 == null ||
            c20 == null || c21 == null || c22 == null || off0 == null || off1 == null || off2 == null)
        {
            return false;
        }

        double.TryParse(c00.Replace(',', '.'), culture, out coeffs[0]);
        double.TryParse(c01.Replace(',', '.'), culture, out coeffs[1]);
        double.TryParse(c02.Replace(',', '.'), culture, out coeffs[2]);
        double.TryParse(c10.Replace(',', '.'), culture, out coeffs[3]);
        double.TryParse(c11.Replace(',', '.'), culture, out coeffs[4]);
        double.TryParse(c12.Replace(',', '.'), culture, out coeffs[5]);
        double.TryParse(c20.Replace(',', '.'), culture, out coeffs[6]);
        double.TryParse(c21.Replace(',', '.'), culture, out coeffs[7]);
        double.TryParse(c22.Replace(',', '.'), culture, out coeffs[8]);
        double.TryParse(off0.Replace(',', '.'), culture, out coeffs[9]);
        double.TryParse(off1.Replace(',', '.'), culture, out coeffs[10]);
        double.TryParse(off2.Replace(',', '.'), culture, out coeffs[11]);

        // Returns the board's own result; the earlier false return means nothing was sent.
        return await _eagleBoardService.SetInclinometerCalibrationCoefficientsAsync(coeffs);
    }

    /// <summary>
    /// Grows by one second on each compass poll tick; only OnCompassTimeTimerTick changes it.
    /// </summary>
    public TimeSpan ElapsedTime
    {
        get => _elapsedTime;
        private set => SetProperty(ref _elapsedTime, value);
    }

    /// <summary>
    /// Awaits the quality request before counting the second. Because the handler is async void, it
    /// relies on GetCompassCalibrationStatusAsync catching errors.
    /// </summary>
    private async void OnCompassTimeTimerTick(object sender, object e)
    {
        await GetCompassCalibrationStatusAsync();
        ElapsedTime += _oneSecond;
    }


    private async Task<GetInclinometerCalibrationDataAnswerReceivedEventArgs>
        InclinometerCoeffsRequestAsync()
    {
        return await _eagleBoardService.GetInclinometerCalibrationCoefficientsAsync();
    }

    /// <summary>
    /// Loads the coefficients and then the enabled flag from the board. When the coefficient answer
    /// is null, the text fields keep their values and only the flag is loaded.
    /// </summary>
    public async Task InitializeAsync()
    {
        var res = await InclinometerCoeffsRequestAsync();
        if (res != null)
        {
            var args = res;
            if (args != null)
            {
                // c[9] c[10] c[11] -incl. offsets 
                _dispatcherQueue.TryEnqueue(() =>
                {
                    // ToString uses the current culture, so a comma-decimal culture produces text
                    // such as "1,5". SaveInclinometerCoefficientsAsync accepts that text back
                    // because it maps the comma to a point.
                    c00 = args.coeff[0].ToString();
                    c01 = args.coeff[1].ToString();
                    c02 = args.coeff[2].ToString();
                    c10 = args.coeff[3].ToString();
                    c11 = args.coeff[4].ToString();
                    c12 = args.coeff[5].ToString();
                    c20 = args.coeff[6].ToString();
                    c21 = args.coeff[7].ToString();
                    c22 = args.coeff[8].ToString();
                    off0 = args.coeff[9].ToString();
                    off1 = args.coeff[10].ToString();
                    off2 = args.coeff[11].ToString();
                });

            }
        }

        var inclCalEnabled = await _eagleBoardService.GetInclinometerCalibrationEnabledAsync();

        _dispatcherQueue.TryEnqueue(() =>
        {
            // Assigning here also writes the value back to the board through the property setter.
            IsInclinometerCalibrationActive = inclCalEnabled;
        });
    }
    #endregion

}
