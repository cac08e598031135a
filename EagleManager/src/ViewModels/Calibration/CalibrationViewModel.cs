/*
 * Backs a sensor-calibration page: it holds one readings view model per eye, tracks seconds since
 * calibration last started or stopped, polls sensor temperatures, and reads and writes board
 * settings (light parameters, serial number, license, firmware version, dark mode) through the
 * board service. InitializeAsync loads every value in sequence, and each board call catches and
 * logs its own exception, so one failed query does not stop the rest. Save commands copy a
 * finished eye's dark reading into the light parameters, push inputs to the board, then mirror the
 * result to text files on drive C. Light readings arrive as service events and are marshalled onto
 * the UI dispatcher before they touch the eye view models.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EagleManager.Contracts.Services;
using EagleManager.Data;
using Microsoft.UI.Dispatching;

// ReSharper disable InconsistentNaming

namespace EagleManager.ViewModels.Calibration;

public partial class CalibrationViewModel : ObservableObject, IDisposable
{
    private readonly ILogService _logService;
    private readonly IEagleBoardService _eagleBoardService;
    /// <summary>
    /// Captured on the constructing thread, so the view model must be built on the UI thread; on a
    /// thread without a dispatcher queue this is null and the light-event handler cannot marshal.
    /// </summary>
    private readonly DispatcherQueue _dispatcherQueue = DispatcherQueue.GetForCurrentThread();
    private readonly TimeSpan _oneSecond = TimeSpan.FromSeconds(1);
    private readonly Microsoft.UI.Xaml.DispatcherTimer _elapsedTimeTimer;
    private readonly Microsoft.UI.Xaml.DispatcherTimer _temperatureTimer;

    private TimeSpan _elapsedTime;
    private string? _serialNumber;
    /// <summary>
    /// Seeded from Eagle.SerialNumber in the constructor, so SaveLightParametersAsync normally
    /// finds it non-empty and rewrites the board's serial.
    /// </summary>
    private string _serialNumberInput;
    private string? _license;
    private string _licenseInput;
    private string? _firmwareVersion;
    private bool   _isDarkModeActive;

    /// <summary>
    /// Indexed directly by eye number; SaveEye1AverageOffset, SaveEye2AverageOffset, SetLight and
    /// GetLightSensorsTemperatureAsync all rely on each eye sitting at the index the constructor
    /// gave it.
    /// </summary>
    public EntityList<EyeCalibrationReadingsViewModel> EyeCalibrations { get; } = [];

    #region EagleManager

    public void setCalibrationPageEnabled(bool enabled)
    {
        _eagleBoardService.isCalibrationEnabled = enabled;
    }

    #endregion

    /// <summary>
    /// Wires up the light-answer event, builds one readings view model per eye and starts both
    /// timers immediately, before InitializeAsync has loaded anything.
    /// </summary>
    public CalibrationViewModel(ILogService logService, IEagleBoardService eagleBoardService)
    {
        _logService         = logService;
        _eagleBoardService  = eagleBoardService;

        _eagleBoardService.GetLastLightSensorLightAnswerReceived += OnEagleBoardServiceGetLastLightSensorLightAnswerReceived;

        foreach (EyeId eyeId in Eagle.Eyes)
        {
            // The eye value is cast through Id to int; that number is both the view model's
            // constructor argument and its list position.
            EyeCalibrationReadingsViewModel eyeCalibration = new ((int)(Id)eyeId);

            EyeCalibrations.Insert((int)(Id)eyeId, eyeCalibration);

            eyeCalibration.Started += OnEyeCalibrationStarted;
            eyeCalibration.Stopped += OnEyeCalibrationStopped;
        }

        // DispatcherTimer ticks run on the UI thread, so ElapsedTime can be raised without
        // marshalling.
        _elapsedTimeTimer          = new Microsoft.UI.Xaml.DispatcherTimer();
        _elapsedTimeTimer.Interval =  _oneSecond;
        _elapsedTimeTimer.Tick     += OnElapsedTimeTimerTick;
        _elapsedTimeTimer.Start();

        // Polls temperatures every 10 seconds; the tick handler skips the call for the Eagle6
        // model.
        _temperatureTimer          = new Microsoft.UI.Xaml.DispatcherTimer();
        _temperatureTimer.Interval =  TimeSpan.FromSeconds(10);
        _temperatureTimer.Tick     += OnTemperatureTimerTick;
        _temperatureTimer.Start();

        _serialNumberInput = Eagle.SerialNumber;
    }

    #region IDisposable

    /// <summary>
    /// Only the board-service subscription is removed here; callers should dispose before dropping
    /// the view model so the service no longer holds it.
    /// </summary>
    public void Dispose()
    {
        _eagleBoardService.GetLastLightSensorLightAnswerReceived -= OnEagleBoardServiceGetLastLightSensorLightAnswerReceived;

        GC.SuppressFinalize(this);
    }

    #endregion

    #region ElapsedTime

    public TimeSpan ElapsedTime
    {
        get => _elapsedTime;
        private set => SetProperty(ref _elapsedTime, value);
    }

    #endregion

    #region Events

    /// <summary>
    /// Any eye starting or stopping restarts the shared counter at zero, so ElapsedTime measures
    /// time since the most recent change on either eye.
    /// </summary>
    private void OnEyeCalibrationStarted(object? sender, EventArgs e)
    {
        ElapsedTime = TimeSpan.Zero;
    }

    private void OnEyeCalibrationStopped(object? sender, EventArgs e)
    {
        ElapsedTime = TimeSpan.Zero;
    }

    /// <summary>
    /// Adds exactly one second per tick rather than measuring wall time, so a delayed tick makes
    /// the count lag.
    /// </summary>
    private void OnElapsedTimeTimerTick(object? sender, object e)
    {
        ElapsedTime += _oneSecond;
    }

    /// <summary>
    /// async void because timer handlers must return void; GetLightSensorsTemperatureAsync catches
    /// its own exceptions, so none escape here.
    /// </summary>
    private async void OnTemperatureTimerTick(object? sender, object e)
    {
        if (Eagle.Model != EagleModel.Eagle6)
        {
            await GetLightSensorsTemperatureAsync();
        }
    }

    /// <summary>
    /// The service may raise this off the UI thread; TryEnqueue defers SetLight to the captured
    /// dispatcher so bound properties change on the UI thread.
    /// </summary>
    private void OnEagleBoardServiceGetLastLightSensorLightAnswerReceived(object? sender, GetLastLightSensorLightAnswerReceivedEventArgs e)
    {
        _dispatcherQueue.TryEnqueue(() => SetLight(e));
    }

    #endregion

    #region Commands

    /// <summary>
    /// e.Sensor is used directly as the list index, so it must match the eye numbers used when the
    /// list was filled.
    /// </summary>
    private void SetLight(GetLastLightSensorLightAnswerReceivedEventArgs e)
    {
        EyeCalibrations[e.Sensor].SetLight(e.Light);
    }

    /// <summary>
    /// Steps run one after another in this order; the license input is taken from the file rather
    /// than the board, so the page shows what was last saved locally.
    /// </summary>
    public async Task InitializeAsync()
    {
        if (Eagle.Model != EagleModel.Eagle6)
        {
            await GetLightSensorsTemperatureAsync();
        }
        await GetLightParametersAsync();
        await GetSerialNumberAsync();
        await GetLicenseAsync();
        LicenseInput = await ReadLicenseFromFileAsync();
        await GetFirmwareVersionAsync();
        await GetDarkModeActiveAsync();
    }

    /// <summary>
    /// Freezes eye 1's current dark reading into the parameter set and stamps it with the current
    /// Unix time. The offset is stored in hundredths and truncated, e.g. AverageOffset 1.237 gives
    /// 123, and -0.567 gives -56; the temperature also drops any fraction, so 23.9 becomes 23.
    /// </summary>
    [RelayCommand]
    public void SaveEye1AverageOffset()
    {
        EyeCalibrationReadingsViewModel eye = EyeCalibrations[1];

        LightParameterUnixTS = (int)DateTimeOffset.Now.ToUnixTimeSeconds();
        LightParameterNdark1 = eye.Dark.Counts;
        LightParameterTdark1 = (int)eye.Temperature;
        LightParameterEoffs1 = (int)(eye.AverageOffset * 100);
    }

    /// <summary>
    /// Same as SaveEye1AverageOffset but for eye 2's fields; nothing is sent to the board until
    /// SaveLightParametersAsync runs.
    /// </summary>
    [RelayCommand]
    public void SaveEye2AverageOffset()
    {
        EyeCalibrationReadingsViewModel eye = EyeCalibrations[2];

        LightParameterUnixTS = (int)DateTimeOffset.Now.ToUnixTimeSeconds();
        LightParameterNdark2 = eye.Dark.Counts;
        LightParameterTdark2 = (int)eye.Temperature;
        LightParameterEoffs2 = (int)(eye.AverageOffset * 100);
    }

    /// <summary>
    /// One answer carries both readings, assigned to eyes 1 and 2; on failure the previous
    /// temperatures stay and the error is logged.
    /// </summary>
    public async Task GetLightSensorsTemperatureAsync()
    {
        try
        {
            GetLightSensorsTemperatureAnswerReceivedEventArgs e = await _eagleBoardService.GetLightSensorsTemperatureAsync();

            EyeCalibrations[1].Temperature = e.Temperature1;
            EyeCalibrations[2].Temperature = e.Temperature2;
        }
        catch (Exception e1)
        {
            _logService.Write(e1);
        }
    }

    #endregion

    #region LightParameters

    private GetLightParametersAnswerReceivedEventArgs _lightParameters = new ();

    /// <summary>
    /// Replacing the whole object raises change notifications for every LightParameter* property,
    /// because bindings read those wrappers rather than this object.
    /// </summary>
    public GetLightParametersAnswerReceivedEventArgs LightParameters
    {
        get => _lightParameters;
        set
        {
            if (SetProperty(ref _lightParameters, value))
            {
                OnPropertyChanged(nameof(LightParameterUnixTS));
                OnPropertyChanged(nameof(LightParameterNdark1));
                OnPropertyChanged(nameof(LightParameterNdark2));
                OnPropertyChanged(nameof(LightParameterTdark1));
                OnPropertyChanged(nameof(LightParameterTdark2));
                OnPropertyChanged(nameof(LightParameterEoffs1));
                OnPropertyChanged(nameof(LightParameterEoffs2));
                OnPropertyChanged(nameof(LightParameterNr));
                OnPropertyChanged(nameof(LightParameterM));
                OnPropertyChanged(nameof(LightParameterNmean));
            }
        }
    }

    public int LightParameterUnixTS
    {
        get => _lightParameters.UnixTS;
        // The toolkit overload compares old and new value, runs the lambda to write into the
        // shared parameter object, and raises PropertyChanged for this property only if the value
        // differed.
        set => SetProperty(_lightParameters.UnixTS, value, _lightParameters, (l, v) => l.UnixTS = v);
    }

    public int LightParameterNdark1
    {
        get => _lightParameters.Ndark1;
        set => SetProperty(_lightParameters.Ndark1, value, _lightParameters, (l, v) => l.Ndark1 = v);
    }

    public int LightParameterNdark2
    {
        get => _lightParameters.Ndark2;
        set => SetProperty(_lightParameters.Ndark2, value, _lightParameters, (l, v) => l.Ndark2 = v);
    }

    public int LightParameterTdark1
    {
        get => _lightParameters.Tdark1;
        set => SetProperty(_lightParameters.Tdark1, value, _lightParameters, (l, v) => l.Tdark1 = v);
    }

    public int LightParameterTdark2
    {
        get => _lightParameters.Tdark2;
        set => SetProperty(_lightParameters.Tdark2, value, _lightParameters, (l, v) => l.Tdark2 = v);
    }

    public int LightParameterEoffs1
    {
        get => _lightParameters.Eoffs1;
        set => SetProperty(_lightParameters.Eoffs1, value, _lightParameters, (l, v) => l.Eoffs1 = v);
    }

    public int LightParameterEoffs2
    {
        get => _lightParameters.Eoffs2;
        set => SetProperty(_lightParameters.Eoffs2, value, _lightParameters, (l, v) => l.Eoffs2 = v);
    }

    public int LightParameterNr
    {
        get => _lightParameters.Nr;
        set => SetProperty(_lightParameters.Nr, value, _lightParameters, (l, v) => l.Nr = v);
    }

    public int LightParameterM
    {
        get => _lightParameters.M;
        set => SetProperty(_lightParameters.M, value, _lightParameters, (l, v) => l.M = v);
    }

    public int LightParameterNmean
    {
        get => _lightParameters.Nmean;
        set => SetProperty(_lightParameters.Nmean, value, _lightParameters, (l, v) => l.Nmean = v);
    }

    /// <summary>
    /// Replaces LightParameters with the board's answer, discarding any unsaved edits made through
    /// the LightParameter* properties.
    /// </summary>
    [RelayCommand]
    public async Task GetLightParametersAsync()
    {
        try
        {
            LightParameters = await _eagleBoardService.GetLightParametersAsync();
        }
        catch (Exception e1)
        {
            _logService.Write(e1);
        }
    }

    /// <summary>
    /// Sends all ten fields in the board's expected argument order, then queries them again; the
    /// second answer is not assigned to LightParameters.
    /// </summary>
    public async Task SetLightParametersAsync()
    {
        try
        {
            await _eagleBoardService.SetLightParametersAsync(LightParameters.UnixTS, LightParameters.Ndark1, LightParameters.Ndark2, LightParameters.Tdark1, LightParameters.Tdark2, LightParameters.Eoffs1, LightParameters.Eoffs2, LightParameters.Nr, LightParameters.M, LightParameters.Nmean);
            await _eagleBoardService.GetLightParametersAsync();
        }
        catch (Exception e1)
        {
            _logService.Write(e1);
        }
    }

    /// <summary>
    /// Creates the folder if absent and overwrites any existing file, so the file always reflects
    /// only the latest save.
    /// </summary>
    private async Task WriteLightParametersToFileAsync()
    {
        try
        {
            Windows.Storage.StorageFolder eagle  = await Windows.Storage.StorageFolder.GetFolderFromPathAsync("C:");
            Windows.Storage.StorageFolder folder = await eagle.CreateFolderAsync("PelleVo", Windows.Storage.CreationCollisionOption.OpenIfExists);
            Windows.Storage.StorageFile   file   = await folder.CreateFileAsync("eye_calibration.txt", Windows.Storage.CreationCollisionOption.ReplaceExisting);

            await Windows.Storage.FileIO.WriteLinesAsync(file, to());
        }
        catch (Exception e1)
        {
            _logService.Write("Unable to write eye_calibration.txt: " + e1.Message);
        }
    }

    /// <summary>
    /// Yields one value per line: the ten parameters in the same order as SetLightParametersAsync,
    /// then serial number, license and firmware version. Invariant culture keeps digits free of
    /// locale separators, e.g. 1234567 stays "1234567".
    /// </summary>
    private IEnumerable<string> to()
    {
        IFormatProvider provider = CultureInfo.InvariantCulture;

        yield return LightParameters.UnixTS.ToString(provider);
        yield return LightParameters.Ndark1.ToString(provider);
        yield return LightParameters.Ndark2.ToString(provider);
        yield return LightParameters.Tdark1.ToString(provider);
        yield return LightParameters.Tdark2.ToString(provider);
        yield return LightParameters.Eoffs1.ToString(provider);
        yield return LightParameters.Eoffs2.ToString(provider);
        yield return LightParameters.Nr.ToString(provider);
        yield return LightParameters.M.ToString(provider);
        yield return LightParameters.Nmean.ToString(provider);
        yield return SerialNumber!;
        yield return License!;
        yield return FirmwareVersion!;
    }

    /// <summary>
    /// Order matters: serial and license are written first so the file written last contains the
    /// parameters just pushed. An empty input skips its write; the "-" that
    /// ReadLicenseFromFileAsync returns on failure is not empty and is sent.
    /// </summary>
    [RelayCommand]
    public async Task SaveLightParametersAsync()
    {
        if (SerialNumberInput!.Length > 0)
        {
            await SetSerialNumberAsync();
        }
        if (LicenseInput!.Length > 0)
        {
            await SetLicenseAsync();
        }
        await SetLightParametersAsync();
        await WriteLightParametersToFileAsync();
    }

    #endregion

    #region SerialNumber

    public string? SerialNumber
    {
        get => _serialNumber;
        private set => SetProperty(ref _serialNumber, value);
    }

    public string? SerialNumberInput
    {
        get => _serialNumberInput;
        set => SetProperty(ref _serialNumberInput, value);
    }

    public async Task GetSerialNumberAsync()
    {
        try
        {
            GetSerialNumberAnswerReceivedEventArgs e = await _eagleBoardService.GetSerialNumberAsync();

            SerialNumber = e.SerialNumber;
        }
        catch (Exception e1)
        {
            _logService.Write(e1);
        }
    }

    public async Task SetSerialNumberAsync()
    {
        try
        {
            await _eagleBoardService.SetSerialNumberAsync(SerialNumberInput!);
        }
        catch (Exception e1)
        {
            _logService.Write(e1);
        }
    }

    /// <summary>
    /// Reading back after writing makes SerialNumber show what the board now reports; because
    /// SetSerialNumberAsync logs rather than rethrows, the read still runs after a failed write.
    /// </summary>
    [RelayCommand]
    public async Task SaveSerialNumberAsync()
    {
        await SetSerialNumberAsync();
        await GetSerialNumberAsync();
    }

    #endregion
    #region License

    public string? License
    {
        get => _license;
        private set => SetProperty(ref _license, value);
    }

    public string? LicenseInput
    {
        get => _licenseInput;
        set => SetProperty(ref _licenseInput, value);
    }

    public async Task GetLicenseAsync()
    {
        try
        {
            GetWindowsLicenseAnswerReceivedEventArgs e = await _eagleBoardService.GetWindowsLicenseAsync();

            License = e.WindowsLicense;
        }
        catch (Exception e1)
        {
            _logService.Write(e1);
        }
    }

    public async Task SetLicenseAsync()
    {
        try
        {
            await _eagleBoardService.SetWindowsLicenseAsync(LicenseInput!);
        }
        catch (Exception e1)
        {
            _logService.Write(e1);
        }
    }

    /// <summary>
    /// Any failure, including a missing file, is logged and turned into "-" so InitializeAsync
    /// always gets a string.
    /// </summary>
    public async Task<string> ReadLicenseFromFileAsync()
    {
        try
        {
            Windows.Storage.StorageFile file = await Windows.Storage.StorageFile.GetFileFromPathAsync(@"C:\PelleVo\licence.txt");

            return await Windows.Storage.FileIO.ReadTextAsync(file);
        }
        catch (Exception e)
        {
            _logService.Write("Unable to read licence.txt: " + e.Message);
            return "-";
        }
    }

    private async Task WriteLicenseToFileAsync(string license)
    {
        try
        {
            Windows.Storage.StorageFolder eagle  = await Windows.Storage.StorageFolder.GetFolderFromPathAsync("C:");
            Windows.Storage.StorageFolder folder = await eagle.CreateFolderAsync("PelleVo", Windows.Storage.CreationCollisionOption.OpenIfExists);
            Windows.Storage.StorageFile   file   = await folder.CreateFileAsync("licence.txt", Windows.Storage.CreationCollisionOption.ReplaceExisting);

            await Windows.Storage.FileIO.WriteTextAsync(file, license);
        }
        catch (Exception e)
        {
            _logService.Write("Unable to write licence.txt: " + e.Message);
        }
    }

    /// <summary>
    /// The input is written to the file even if the board write failed, since SetLicenseAsync
    /// swallows its exceptions.
    /// </summary>
    [RelayCommand]
    public async Task SaveLicenseAsync()
    {
        await SetLicenseAsync();
        await GetLicenseAsync();
        await WriteLicenseToFileAsync(LicenseInput!);
    }

    #endregion

    public string? FirmwareVersion
    {
        get => _firmwareVersion;
        private set => SetProperty(ref _firmwareVersion, value);
    }

    public async Task GetFirmwareVersionAsync()
    {
        try
        {
            GetFirmwareVersionAnswerReceivedEventArgs e = await _eagleBoardService.GetFirmwareVersionAsync();

            FirmwareVersion = e.FirmwareVersion;
        }
        catch (Exception e1)
        {
            _logService.Write(e1);
        }
    }

    public bool IsDarkModeActive
    {
        get => _isDarkModeActive;
        private set => SetProperty(ref _isDarkModeActive, value);
    }

    /// <summary>
    /// The property takes the state the board reports back, not the requested value, so it stays
    /// unchanged if the board refuses.
    /// </summary>
    public async Task SetDarkModeActiveAsync(bool value)
    {
        try
        {
            IsDarkModeActive = (await _eagleBoardService.SetDarkModeActiveAsync(value)).IsActive;
        }
        catch (Exception e1)
        {
            _logService.Write(e1);
        }
    }

    /// <summary>
    /// Like the setter, leaves IsDarkModeActive unchanged when the query throws.
    /// </summary>
    public async Task GetDarkModeActiveAsync()
    {
        try
        {
            IsDarkModeActive = (await _eagleBoardService.GetDarkModeActiveAsync()).IsActive;
        }
        catch (Exception e1)
        {
            _logService.Write(e1);
        }
    }
}
