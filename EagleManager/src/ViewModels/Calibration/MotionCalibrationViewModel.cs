/*
 * Drives a motion-calibration page with three procedures against the board service: a timed bias
 * calibration, a compass calibration, and an inclinometer calibration. The bias run starts a
 * one-second System.Timers.Timer that counts to 32 while the board works, and the board's done
 * answer triggers saving the bias values on success. The compass run is a start/stop toggle; a
 * UI-thread timer polls the quality every second, and stopping saves the result only at the top
 * quality. The inclinometer procedure files manual accelerometer readings into six orientation
 * slots, computes a 3x3 matrix plus three offsets once all slots are filled, and writes twelve
 * coefficients back. Board events can arrive on any thread, so state the view binds to is updated
 * through the dispatcher queue captured at construction.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Dispatching;
using EagleManager.Contracts.Services;
using EagleManager.Extensions;
using EagleManager.Data;
using CommunityToolkit.WinUI.Controls;
using EagleManager.Core.Models;
using System.Threading;
using Windows.ApplicationModel.Appointments;
using Windows.UI.ViewManagement;
using EagleManager.Contracts.Protocol;
using EagleManager.Contracts.Services;
using EagleManager.EagleData.Models.Acquisition;
using EagleManager.Services;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml.Controls;
using NAddressParser;
using Innovative.SolarCalculator;
using EagleManager.Helpers;


namespace EagleManager.ViewModels.Calibration
{
#pragma warning disable CA1822 // Mark members as static
    public partial class MotionCalibrationViewModel : ObservableObject, IDisposable
    {

        /// <summary>
        /// Taken from the constructing thread, so the instance has to be built on a thread with a
        /// dispatcher queue (normally the UI thread). On any other thread this is null.
        /// </summary>
        private readonly DispatcherQueue _dispatcherQueue = DispatcherQueue.GetForCurrentThread();
        private readonly ILogService _logService;
        private readonly IEagleBoardService _eagleBoardService;


        /// <summary>
        /// Null until the first compass start; a new instance is created on each start. Its Tick
        /// runs on the UI thread.
        /// </summary>
        private Microsoft.UI.Xaml.DispatcherTimer? _compassTimer = null;
        private readonly TimeSpan _oneSecond = TimeSpan.FromSeconds(1);
        public EntityList<EyeCalibrationReadingsViewModel> EyeCalibrations { get; } = new EntityList<EyeCalibrationReadingsViewModel>();

        TimeSpan contdownTimerElapsedTime;
        /// <summary>
        /// Recreated on every bias start. Its Elapsed event fires on a thread-pool thread, which is
        /// why OnCntTimeTimerTick enqueues all property changes.
        /// </summary>
        System.Timers.Timer counterTimer;
        /// <summary>
        /// Seconds counted in the current bias run; reset to 0 on each start and compared against
        /// BIAS_CAL_TIME_LIMIT_SECONDS.
        /// </summary>
        Int32 progressValue = 0;

        /// <summary>
        /// Filled by ManualInclinometerCalculate at full precision.
        /// SaveCalcInclinometerCoefficientsAsync reads them only after that calculation has set
        /// SaveInclinometerCalcEnabled.
        /// </summary>
        double[][] mtrx; ///< Inclinometer matrix coefficients
        double[] intrcpts; ///< Inclinometer offset coefficients

        /// <summary>
        /// With one tick per second, progress reaches 100 on tick 32 and the run is marked finished
        /// on tick 33, when the counter first exceeds 32.
        /// </summary>
        const int BIAS_CAL_TIME_LIMIT_SECONDS   = 32; ///< Bias calibration duration

        bool _IsBiasInProgress = false;

        bool _IsBiasDone = false;

        double _biasProgress;
        string _displayBiasProgress;


        /// <summary>
        /// 0 while idle or running, and 3 once the bias timer passes its limit; no other value is
        /// assigned in this class.
        /// </summary>
        int _BiasCalibrationDone;


        /// <summary>
        /// Becomes true only when all six orientation slots in input_acc_measure_flags have been
        /// filled.
        /// </summary>
        bool _isInclinometerCalcEnabled;

        /// <summary>
        /// Set by a successful ManualInclinometerCalculate; gates
        /// SaveCalcInclinometerCoefficientsAsync so it never reads mtrx before a calculation.
        /// </summary>
        bool _SaveInclinometerCalcEnabled;

        bool _IsCompassProgress = false;

        string _CompassCalibrationStatus;

        /// <summary>
        /// Raw quality from the board: 0 to 3 map to display text. A value of 3 or more at stop
        /// time triggers saving the compass calibration.
        /// </summary>
        Int32 _CompassCalibrationQuality;

        string _CompassButtonString;

        bool _IsInclinometerCalibrationActive;

        /// <summary>
        /// Text of the 3x3 matrix in row-major order (cRC = row R, column C), bound to editable
        /// fields. It is packed into coeff[0..8] in the same order.
        /// </summary>
        string _c00;
        string _c01;
        string _c02;
        string _c10;
        string _c11;
        string _c12;
        string _c20;
        string _c21;
        string _c22;
        /// <summary>
        /// Offset text for the three axes, packed into coeff[9..11] after the matrix entries.
        /// </summary>
        string _off0;
        string _off1;
        string _off2;

        /// <summary>
        /// Display text of the readings, formatted to three decimals with a dot as separator. The
        /// numeric values live in input_acc_measure.
        /// </summary>
        string _measure_horizontal_1x;
        string _measure_horizontal_1y;
        string _measure_horizontal_1z;
        string _measure_horizontal_2x;
        string _measure_horizontal_2y;
        string _measure_horizontal_2z;

        string _measure_trasversal_1x;
        string _measure_trasversal_1y;
        string _measure_trasversal_1z;
        string _measure_trasversal_2x;
        string _measure_trasversal_2y;
        string _measure_trasversal_2z;

        string _measure_vertical_1x;
        string _measure_vertical_1y;
        string _measure_vertical_1z;
        string _measure_vertical_2x;
        string _measure_vertical_2y;
        string _measure_vertical_2z;

        /// <summary>
        /// Six slots holding [x, y, z] readings, indexed 0 +Z, 1 -Z, 2 +Y, 3 -Y, 4 +X, 5 -X. Slots
        /// stay null until measured, and all six are passed to InclinometerCalibration.Calc.
        /// </summary>
        double[][] input_acc_measure = new double[6][];

        /// <summary>
        /// One flag per slot, only ever set to true. A new reading can overwrite a slot, but
        /// nothing here empties one.
        /// </summary>
        bool[] input_acc_measure_flags = new bool[6];

        /// <summary>
        /// Sample count passed to GetInclinometerRawMeasureAsync for each manual measurement.
        /// </summary>
        const int NUM_INCLINOMETER_MEASURES = 10;


        /// <summary>
        /// A reading component must exceed this magnitude, in the reading's own units, to pick an
        /// orientation slot. For example, (0.02, -0.05, 0.98) goes to slot 0 because Z &gt; 0.9.
        /// </summary>
        const double MEASURE_THRESHOLD = 0.9;

        /// <summary>
        /// Subscribes to the board's bias-done and compass-quality events. The service keeps this
        /// instance referenced until Dispose detaches the handlers. Initial status text and flags
        /// are set through the properties, so change notifications fire.
        /// </summary>
        public MotionCalibrationViewModel(ILogService logService, IEagleBoardService eagleBoardService)
        {
            _logService         = logService;
            _eagleBoardService  = eagleBoardService;

            _eagleBoardService.MotionCalibrationDoneAnswerReceived += OnEagleBoardServiceMotionCalibrationDoneAnswerReceived;
            _eagleBoardService.CompassCalibrationQualityAnswerReceived         += OnEagleBoardCompassCalibrationQualityAnswerReceived;
            IsBiasInProgress = false;
            IsCompassInProgress = false;
            CompassButtonString = "Start";
            CompassCalibrationStatus = "Unknown";
            isInclinometerCalcEnabled = false;

            BiasCalibrationDone = 0;
        }

        /// <summary>
        /// Only detaches the two board event handlers added in the constructor.
        /// </summary>
        public void Dispose()
        {
            _eagleBoardService.MotionCalibrationDoneAnswerReceived -= OnEagleBoardServiceMotionCalibrationDoneAnswerReceived;
            _eagleBoardService.CompassCalibrationQualityAnswerReceived -= OnEagleBoardCompassCalibrationQualityAnswerReceived;
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// May be raised off the UI thread, so it forwards the board's success flag to
        /// MotionCalibrationDone on the dispatcher.
        /// </summary>
        void OnEagleBoardServiceMotionCalibrationDoneAnswerReceived(object? sender, bool e)
        {
            _dispatcherQueue.TryEnqueue(() =>
            {
                MotionCalibrationDone(e);
            });;
        }

        /// <summary>
        /// Forwards the quality value to CompassCalibrationQualitySet on the dispatcher.
        /// </summary>
        void OnEagleBoardCompassCalibrationQualityAnswerReceived(object? sender, Int32 e)
        {
            _dispatcherQueue.TryEnqueue(() =>
            {
                CompassCalibrationQualitySet(e);
            });;
        }

        /// <summary>
        /// Saves the bias values only when the board reports success. Exceptions from the save are
        /// swallowed, so a failed save leaves no trace here.
        /// </summary>
        async void MotionCalibrationDone(bool res)
        {
            if (res == true)
            {
                try
                {
                    await _eagleBoardService.SaveGBiasValuesAsync();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Passes the page's enabled state straight to the service flag.
        /// </summary>
        public void setMotionCalibrationPageEnabled(bool enabled)
        {
            _eagleBoardService.isMotionCalibrationEnabled = enabled;
        }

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

        public int BiasCalibrationDone
        {
            get => _BiasCalibrationDone;
            set => SetProperty(ref _BiasCalibrationDone, value);
        }

        /// <summary>
        /// Runs on a thread-pool thread once per second. After the limit it stops the timer and
        /// marks the run done, yet it still queues the progress update below, so the final tick
        /// also refreshes the bar.
        /// </summary>
        void OnCntTimeTimerTick(object? sender, object e)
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
                    BiasCalibrationDone = 3;
                });
            }

            // Percentage of the 32-second window. For example, tick 16 gives 16 * 100 / 32 = 50,
            // and tick 33 gives 103.125.
            double bbiasProgress = progressValue * 100.0 / BIAS_CAL_TIME_LIMIT_SECONDS;

            _dispatcherQueue.TryEnqueue(() =>
            {
                // The clamp keeps that last 103.125 at 100.
                SetProgress(Math.Min(bbiasProgress, 100));
            });
        }

        /// <summary>
        /// Math.Round defaults to round-half-to-even, so tick 4 gives 12.5, which displays as "12",
        /// while tick 12 gives 37.5, which displays as "38".
        /// </summary>
        private void SetProgress(double progress)
        {
            biasProgress = progress;
            DisplayBiasProgress = Math.Round(progress).ToString();
        }


        public bool isInclinometerCalcEnabled
        {
            get => _isInclinometerCalcEnabled;
            set => SetProperty(ref _isInclinometerCalcEnabled, value);
        }


        public bool SaveInclinometerCalcEnabled
        {
            get => _SaveInclinometerCalcEnabled;
            set => SetProperty(ref _SaveInclinometerCalcEnabled, value);
        }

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

        public Int32 CompassCalibrationQuality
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
        /// Maps 0 to "-", 1 to POOR, 2 to MEDIUM and 3 to GOOD; any other value shows the default
        /// text. It is already called on the dispatcher, but it enqueues again, so the two
        /// properties change on a later dispatcher pass.
        /// </summary>
        void CompassCalibrationQualitySet(Int32 Qvalue)
        {
            String Cstatus;

            switch (Qvalue)
            {
                case 0:
                    Cstatus = $"-";
                    break;
                case 1:
                    Cstatus = $"POOR";
                    break;
                case 2:
                    Cstatus = $"MEDIUM";
                    break;
                case 3:
                    Cstatus = $"GOOD";
                    break;
                default:
                    Cstatus = $"UNKNOW";
                    break;

            }


            _dispatcherQueue.TryEnqueue(() =>
            {
                CompassCalibrationStatus = Cstatus;
                CompassCalibrationQuality = Qvalue;
            }); ;
        }

        /// <summary>
        /// Each assignment also sends the value to the board in a fire-and-forget Task.Run, even
        /// when the value is unchanged. Its result and exceptions are not observed. This includes
        /// the assignment in InitializeAsync, which writes the board's own value back.
        /// </summary>
        public bool IsInclinometerCalibrationActive
        {
            get => _IsInclinometerCalibrationActive;
            set
            {
                SetProperty(ref _IsInclinometerCalibrationActive, value);
                Task.Run(async () => { return await _eagleBoardService.SetInclinometerCalibrationEnabledAsync(value); });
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


        public string measure_horizontal_1x
        {
            get => _measure_horizontal_1x;
            set => SetProperty(ref _measure_horizontal_1x, value);
        }

        public string measure_horizontal_1y
        {
            get => _measure_horizontal_1y;
            set => SetProperty(ref _measure_horizontal_1y, value);
        }

        public string measure_horizontal_1z
        {
            get => _measure_horizontal_1z;
            set => SetProperty(ref _measure_horizontal_1z, value);
        }

        public string measure_horizontal_2x
        {
            get => _measure_horizontal_2x;
            set => SetProperty(ref _measure_horizontal_2x, value);
        }

        public string measure_horizontal_2y
        {
            get => _measure_horizontal_2y;
            set => SetProperty(ref _measure_horizontal_2y, value);
        }

        public string measure_horizontal_2z
        {
            get => _measure_horizontal_2z;
            set => SetProperty(ref _measure_horizontal_2z, value);
        }



        public string measure_trasversal_1x
        {
            get => _measure_trasversal_1x;
            set => SetProperty(ref _measure_trasversal_1x, value);
        }

        public string measure_trasversal_1y
        {
            get => _measure_trasversal_1y;
            set => SetProperty(ref _measure_trasversal_1y, value);
        }

        public string measure_trasversal_1z
        {
            get => _measure_trasversal_1z;
            set => SetProperty(ref _measure_trasversal_1z, value);
        }

        public string measure_trasversal_2x
        {
            get => _measure_trasversal_2x;
            set => SetProperty(ref _measure_trasversal_2x, value);
        }

        public string measure_trasversal_2y
        {
            get => _measure_trasversal_2y;
            set => SetProperty(ref _measure_trasversal_2y, value);
        }

        public string measure_trasversal_2z
        {
            get => _measure_trasversal_2z;
            set => SetProperty(ref _measure_trasversal_2z, value);
        }




        public string measure_vertical_1x
        {
            get => _measure_vertical_1x;
            set => SetProperty(ref _measure_vertical_1x, value);
        }

        public string measure_vertical_1y
        {
            get => _measure_vertical_1y;
            set => SetProperty(ref _measure_vertical_1y, value);
        }

        public string measure_vertical_1z
        {
            get => _measure_vertical_1z;
            set => SetProperty(ref _measure_vertical_1z, value);
        }

        public string measure_vertical_2x
        {
            get => _measure_vertical_2x;
            set => SetProperty(ref _measure_vertical_2x, value);
        }

        public string measure_vertical_2y
        {
            get => _measure_vertical_2y;
            set => SetProperty(ref _measure_vertical_2y, value);
        }

        public string measure_vertical_2z
        {
            get => _measure_vertical_2z;
            set => SetProperty(ref _measure_vertical_2z, value);
        }


        /// <summary>
        /// Ignored while a bias run is active, though it still returns true. A running compass
        /// calibration is stopped first. The one-second counter starts before the board command is
        /// sent, so the displayed time includes the command's round trip.
        /// </summary>
        [RelayCommand]
        public async Task<bool> StartBiasCalc()
        {
            if (IsBiasInProgress == false)
            {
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
                // Set directly rather than enqueued, which relies on commands being invoked on the
                // UI thread.
                BiasCalibrationDone = 0;
                counterTimer = new System.Timers.Timer();
                counterTimer.Stop();
                counterTimer.Elapsed += OnCntTimeTimerTick;
                counterTimer.Interval = 1000;
                counterTimer.Enabled = true;
                counterTimer.Start();
                // The reset happens after Start but before the first Elapsed, which comes only
                // after one full interval.
                progressValue = 0;
                // start the bias calculation now
                await StartGBiasCalcAsync();
            }
            return true;
        }

        [RelayCommand]
        public async Task<bool> SaveGBias()
        {
            return true;
        }


        /// <summary>
        /// This and the following wrappers swallow every exception, so callers cannot tell whether
        /// the board accepted the command.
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
        /// The result of the request is ignored. The displayed quality changes only when the
        /// board's answer comes back through CompassCalibrationQualityAnswerReceived.
        /// </summary>
        public async Task GetCompassCalibrationStatusAsync()
        {
            try
            {
                await _eagleBoardService.GetCompassCalibrationQualityAsync();
            }
            catch (Exception) { }
        }


        /// <summary>
        /// Toggles on IsCompassInProgress. The start branch begins one-second quality polling and
        /// sends the start command; the stop branch stops polling, sends stop, and saves only when
        /// quality reached 3.
        /// </summary>
        [RelayCommand]
        public async Task<bool> StartCompassCalibration()
        {

            if (IsCompassInProgress == false)
            {               
                _dispatcherQueue.TryEnqueue(() =>
                {
                    IsCompassInProgress = true;
                    IsBiasInProgress = false;
                    CompassButtonString = "Stop";
                }) ;
          
                // A fresh timer per start, with its own Tick subscription. The stop branch uses
                // this field, so it expects a start to have run first.
                _compassTimer = new Microsoft.UI.Xaml.DispatcherTimer();
                _compassTimer.Interval = _oneSecond;
                _compassTimer.Tick += OnCompassTimeTimerTick;
                _compassTimer.Start();


                await StartCompassCalibrationAsync();
            }

            else
            {
                _compassTimer.Stop();
                await StopCompassCalibrationAsync();
                // Uses the last quality received. For example, if the last answer was 2 (MEDIUM),
                // the calibration is stopped without saving.
                if (CompassCalibrationQuality >= 3) await SaveCompassCalibrationAsync();

                _dispatcherQueue.TryEnqueue(() =>
                {
                    IsCompassInProgress = false;
                    IsBiasInProgress = false;
                    CompassButtonString = "Start";
                }); ;
            }

            return true;
        }



        /// <summary>
        /// Sends whatever the twelve text fields hold, including user edits, rather than mtrx.
        /// Commas become dots so "1,5" parses as 1.5 under the invariant culture. A null or
        /// unparsable field leaves its slot at 0, because TryParse outputs 0 on failure.
        /// </summary>
        [RelayCommand]
        public async Task<bool> SaveInclinometerCoefficientsAsync()
        {

            double[] coeff = new double[12];

            CultureInfo ci = CultureInfo.InvariantCulture;

            double.TryParse(c00?.Replace(',', '.'), ci, out coeff[0]);
            double.TryParse(c01?.Replace(',', '.'), ci, out coeff[1]);
            double.TryParse(c02?.Replace(',', '.'), ci, out coeff[2]);

            double.TryParse(c10?.Replace(',', '.'), ci, out coeff[3]);
            double.TryParse(c11?.Replace(',', '.'), ci, out coeff[4]);
            double.TryParse(c12?.Replace(',', '.'), ci, out coeff[5]);

            double.TryParse(c20?.Replace(',', '.'), ci, out coeff[6]);
            double.TryParse(c21?.Replace(',', '.'), ci, out coeff[7]);
            double.TryParse(c22?.Replace(',', '.'), ci, out coeff[8]);

            double.TryParse(off0?.Replace(',', '.'), ci, out coeff[9]);
            double.TryParse(off1?.Replace(',', '.'), ci, out coeff[10]);
            double.TryParse(off2?.Replace(',', '.'), ci, out coeff[11]);

            return await _eagleBoardService.SetInclinometerCalibrationCoefficientsAsync(coeff);

        }


        /// <summary>
        /// Takes one averaged reading and files it by the first axis that passes the threshold,
        /// checked as Z, then Y, then X with sign. A reading with no component beyond 0.9 in
        /// magnitude is returned but stored nowhere. Measuring the same orientation again
        /// overwrites its slot.
        /// </summary>
        [RelayCommand]
        public async Task<GetAccelerationAnswerReceivedEventArgs> ManualInclinometerMeasure()
        {

            GetAccelerationAnswerReceivedEventArgs res = await _eagleBoardService.GetInclinometerRawMeasureAsync(NUM_INCLINOMETER_MEASURES);

            // Example: (0.01, 0.95, 0.30) fails both Z tests, then passes Y > 0.9, so it goes to
            // the transversal 1 fields and slot 2.
            if (res.Z > MEASURE_THRESHOLD)
            {
                measure_horizontal_1x = res.X.ToString("0.000").Replace(",", ".");
                measure_horizontal_1y = res.Y.ToString("0.000").Replace(",", ".");
                measure_horizontal_1z = res.Z.ToString("0.000").Replace(",", ".");
                input_acc_measure[0] = new double[] {res.X, res.Y, res.Z};
                input_acc_measure_flags[0] = true;
            }
            else if (res.Z < -MEASURE_THRESHOLD)
            {
                measure_horizontal_2x = res.X.ToString("0.000").Replace(",", ".");
                measure_horizontal_2y = res.Y.ToString("0.000").Replace(",", ".");
                measure_horizontal_2z = res.Z.ToString("0.000").Replace(",", ".");
                input_acc_measure[1] = new double[] { res.X, res.Y, res.Z };
                input_acc_measure_flags[1] = true;
            }                
            else if (res.Y > MEASURE_THRESHOLD)
            {
                measure_trasversal_1x = res.X.ToString("0.000").Replace(",", ".");
                measure_trasversal_1y = res.Y.ToString("0.000").Replace(",", ".");
                measure_trasversal_1z = res.Z.ToString("0.000").Replace(",", ".");
                input_acc_measure[2] = new double[] { res.X, res.Y, res.Z };
                input_acc_measure_flags[2] = true;
            }            
            else if (res.Y < -MEASURE_THRESHOLD)
            {
                measure_trasversal_2x = res.X.ToString("0.000").Replace(",", ".");
                measure_trasversal_2y = res.Y.ToString("0.000").Replace(",", ".");
                measure_trasversal_2z = res.Z.ToString("0.000").Replace(",", ".");
                input_acc_measure[3] = new double[] { res.X, res.Y, res.Z };
                input_acc_measure_flags[3] = true;
            }
            else if (res.X > MEASURE_THRESHOLD)
            {
                measure_vertical_1x = res.X.ToString("0.000").Replace(",", ".");
                measure_vertical_1y = res.Y.ToString("0.000").Replace(",", ".");
                measure_vertical_1z = res.Z.ToString("0.000").Replace(",", ".");
                input_acc_measure[4] = new double[] { res.X, res.Y, res.Z };
                input_acc_measure_flags[4] = true;
            }
            else if (res.X < -MEASURE_THRESHOLD)
            {
                measure_vertical_2x = res.X.ToString("0.000").Replace(",", ".");
                measure_vertical_2y = res.Y.ToString("0.000").Replace(",", ".");
                measure_vertical_2z = res.Z.ToString("0.000").Replace(",", ".");
                input_acc_measure[5] = new double[] { res.X, res.Y, res.Z };
                input_acc_measure_flags[5] = true;
            }

            // Recomputed after every measurement, so the calculate button is enabled only once all
            // six orientations have been captured.
            isInclinometerCalcEnabled = input_acc_measure_flags[0] &&
                                        input_acc_measure_flags[1] &&
                                        input_acc_measure_flags[2] &&
                                        input_acc_measure_flags[3] &&
                                        input_acc_measure_flags[4] &&
                                        input_acc_measure_flags[5];

            return res;
        }



        /// <summary>
        /// Feeds the six slot readings to InclinometerCalibration.Calc, which fills mtrx and
        /// intrcpts. Their rounded text is shown while the full-precision values stay in the fields
        /// for SaveCalcInclinometerCoefficientsAsync.
        /// </summary>
        [RelayCommand]
        public async Task<bool> ManualInclinometerCalculate()
        {

            InclinometerCalibration inclinometerCalibration = new InclinometerCalibration();

            InclinometerCalibration.Calc(input_acc_measure, out mtrx, out intrcpts);

            // The text is rounded to three decimals and forced to a dot separator, so it parses
            // back in SaveInclinometerCoefficientsAsync under any culture.
            c00 = mtrx[0][0].ToString("0.000").Replace(",", ".");
            c01 = mtrx[0][1].ToString("0.000").Replace(",", ".");
            c02 = mtrx[0][2].ToString("0.000").Replace(",", ".");

            c10 = mtrx[1][0].ToString("0.000").Replace(",", ".");
            c11 = mtrx[1][1].ToString("0.000").Replace(",", ".");
            c12 = mtrx[1][2].ToString("0.000").Replace(",", ".");

            c20 = mtrx[2][0].ToString("0.000").Replace(",", ".");
            c21 = mtrx[2][1].ToString("0.000").Replace(",", ".");
            c22 = mtrx[2][2].ToString("0.000").Replace(",", ".");

            off0 = intrcpts[0].ToString("0.000").Replace(",", ".");
            off1 = intrcpts[1].ToString("0.000").Replace(",", ".");
            off2 = intrcpts[2].ToString("0.000").Replace(",", ".");

            SaveInclinometerCalcEnabled = true;

            return await Task.FromResult(true);
        }

        /// <summary>
        /// Sends the unrounded computed values instead of the displayed text. Returns false without
        /// contacting the board if no calculation has run.
        /// </summary>
        [RelayCommand]
        public async Task<bool> SaveCalcInclinometerCoefficientsAsync()
        {

            if (SaveInclinometerCalcEnabled == true)
            {
                // Same layout as the text path: the matrix row by row, then the three offsets.
                double[] coeff = {mtrx[0][0], mtrx[0][1], mtrx[0][2],
                                            mtrx[1][0], mtrx[1][1], mtrx[1][2],
                                            mtrx[2][0], mtrx[2][1], mtrx[2][2],
                                            intrcpts[0], intrcpts[1], intrcpts[2] };

              return await _eagleBoardService.SetInclinometerCalibrationCoefficientsAsync(coeff);      
            }

            return await Task.FromResult(false);
        }


        /// <summary>
        /// Grows by one second per compass poll. Nothing in this class resets it, so it accumulates
        /// across compass runs.
        /// </summary>
        public TimeSpan ElapsedTime
        {
            get => _elapsedTime;
            private set => SetProperty(ref _elapsedTime, value);
        }


        /// <summary>
        /// Runs on the UI thread. Time advances only after the quality request completes, so a slow
        /// reply delays the counter.
        /// </summary>
        async void OnCompassTimeTimerTick(object? sender, object e)
        {
            await GetCompassCalibrationStatusAsync();
            ElapsedTime += _oneSecond;
        }



        TimeSpan _elapsedTime;

        async Task<GetInclinometerCalibrationDataAnswerReceivedEventArgs> InclinometerCoeffsRequestAsync()
        {
            return await _eagleBoardService.GetInclinometerCalibrationCoefficientsAsync();
        }

        /// <summary>
        /// Loads the stored coefficients and the enabled flag from the board. The coefficients use
        /// default ToString, so they follow the current culture and may show commas, which the save
        /// path converts back.
        /// </summary>
        public async Task InitializeAsync()
        {
            GetInclinometerCalibrationDataAnswerReceivedEventArgs res = await InclinometerCoeffsRequestAsync();
            if (res != null)
            {

               _dispatcherQueue.TryEnqueue(() =>
               {

                   c00 = res.coeff[0].ToString();
                   c01 = res.coeff[1].ToString();
                   c02 = res.coeff[2].ToString();
                   c10 = res.coeff[3].ToString();
                   c11 = res.coeff[4].ToString();
                   c12 = res.coeff[5].ToString();
                   c20 = res.coeff[6].ToString();
                   c21 = res.coeff[7].ToString();
                   c22 = res.coeff[8].ToString();
                   off0 = res.coeff[9].ToString();
                   off1 = res.coeff[10].ToString();
                   off2 = res.coeff[11].ToString();
               });
            }

            // Read even when no coefficients came back. Assigning it through the property also
            // sends the same value back to the board.
            bool bInclCalEnabled = await _eagleBoardService.GetInclinometerCalibrationEnabledAsync();
            _dispatcherQueue.TryEnqueue(() =>
            {
                IsInclinometerCalibrationActive = bInclCalEnabled;
            });
            
        }
    }
#pragma warning restore CA1822 // Mark members as static
}
