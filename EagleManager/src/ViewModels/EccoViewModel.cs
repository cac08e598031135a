/*
 * Drives an Ecco sensor board and the probes that pilot the Eagle's voltage ports, building one
 * probe view model per voltage port. Activation comes from the constructor, the Connected event or
 * SetActiveAsync; it reads all data and starts a five-second poll timer. Deactivation stops the
 * timer and switches off every piloting port. Each tick reconciles the connection, reads ambient
 * sensors and probe temperatures, and through tf raises or lowers each piloted port's voltage
 * toward its probe's set point. Serial connection attempts hold the JALLETIX service's COM scan
 * mutex.
 */
using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;
using EagleManager.Data;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using System.ComponentModel;

namespace EagleManager.ViewModels;

public class EccoViewModel : ViewModel, IDisposable
{
    private readonly IEccoBoardService _eccoBoardService;
    private readonly IPreferencesService _preferencesService;
    private readonly DispatcherTimer _pollTimer;
    private readonly IJalletixDevicesService _jalletixDeviceService;
    /// <summary>
    /// Captured on the constructing thread; the board's Connected and Disconnected events are
    /// marshalled onto it so state changes reach bindings on that thread.
    /// </summary>
    private readonly DispatcherQueue _dispatcherQueue = DispatcherQueue.GetForCurrentThread();
    public EccoViewModel(IEccoBoardService eccoBoardService, IPreferencesService preferencesService, IEntityService entityService, IList<PortViewModel> ports, IJalletixDevicesService jalletixDevicesService)
    {
        _eccoBoardService = eccoBoardService;
        _eccoBoardService.Connected += OnEccoBoardServiceConnected;
        _eccoBoardService.Disconnected += EccoBoardService_Disconnected;

        _preferencesService = preferencesService;
        _jalletixDeviceService = jalletixDevicesService;

        _pollTimer = new()
        {
            Interval = TimeSpan.FromSeconds(5)
        };
        _pollTimer.Tick += OnPollTimerTick;

        _isAvailable = true;
        AmbientTemperature = new Temperature { DisplayUnit = _preferencesService.TemperatureFormat };
        DewPointTemperature = new Temperature { DisplayUnit = _preferencesService.TemperatureFormat };

        _preferencesService.PropertyChanged += OnPreferencesServicePropertyChanged;

        Probes = [];
        foreach(var portId in Eagle.VoltagePorts)
        {
            // Each probe is inserted at its port id, matching the Probes[portId] lookups in
            // SetActiveAsync and the Probes[5], Probes[6] and Probes[7] lookups in
            // GetSensorsDataAsync. If the port at that index is not a VoltagePortViewModel, the
            // cast yields null and the probe constructor throws ArgumentNullException.
            Probes.Insert(portId, new(entityService.GetEccoProbeDataService(portId), preferencesService, (ports[portId] as VoltagePortViewModel)!));
        }

        if(_eccoBoardService.IsConnected)
        {
            // The constructor cannot await, so a board that is already connected is activated in
            // the background.
            _ = SetActiveAsync(true);
        }
    }

    public void Dispose()
    {
        _pollTimer.Stop();
        foreach(var probe in Probes)
        {
            probe.Dispose();
        }

        _eccoBoardService.Connected -= OnEccoBoardServiceConnected;
        _eccoBoardService.Disconnected -= EccoBoardService_Disconnected;
        _preferencesService.PropertyChanged -= OnPreferencesServicePropertyChanged;
        GC.SuppressFinalize(this);
    }

    public async Task InitializeAsync()
    {
        if(_preferencesService.AutoConnectEcco)
        {
            await Task.Delay(1000);
            // The COM scan mutex keeps this connection attempt from overlapping a JALLETIX device scan
            // on the serial ports.
            _jalletixDeviceService.comScanMutex.WaitOne();
            await _eccoBoardService.TryConnectAsync();
            _jalletixDeviceService.comScanMutex.ReleaseMutex();
        }
    }

    private void OnEccoBoardServiceConnected(object? sender, EventArgs e)
    {
        _dispatcherQueue.TryEnqueue(async () =>
        {
            await SetActiveAsync(true);
        });
    }

    private void EccoBoardService_Disconnected(object? sender, EventArgs e)
    {
        _dispatcherQueue.TryEnqueue(async () =>
        {
            await SetActiveAsync(false);
        });
    }

    private void OnPreferencesServicePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if(e.PropertyName == nameof(IPreferencesService.TemperatureFormat)
            || string.IsNullOrEmpty(e.PropertyName))
        {
            AmbientTemperature.DisplayUnit = _preferencesService.TemperatureFormat;
            DewPointTemperature.DisplayUnit = _preferencesService.TemperatureFormat;
        }

        if(e.PropertyName == nameof(IPreferencesService.AmbientTemperatureOffset)
            || string.IsNullOrEmpty(e.PropertyName))
        {
            OnPropertyChanged(nameof(AmbientTemperatureOffset));
        }
    }

    #region Properties
    public EntityList<EccoProbeViewModel> Probes { get; }

    public bool IsActive
    {
        get => _isActive;
        private set => SetProperty(ref _isActive, value);
    }
    private bool _isActive = false;

    public bool IsConnecting
    {
        get => _isConnecting;
        private set => SetProperty(ref _isConnecting, value);
    }
    private bool _isConnecting = false;

    public bool IsAvailable
    {
        get => _isAvailable;
        private set => SetProperty(ref _isAvailable, value);
    }
    private bool _isAvailable = false;

    public Temperature AmbientTemperature { get; }

    public double AmbientTemperatureOffset => _preferencesService.AmbientTemperatureOffset;

    public double AmbientHumidity
    {
        get => _ambientHumidity;
        private set => SetProperty(ref _ambientHumidity, value);
    }
    private double _ambientHumidity;

    public double AmbientPressure
    {
        get => _ambientPressure;
        private set => SetProperty(ref _ambientPressure, value);
    }
    private double _ambientPressure;

    public Temperature DewPointTemperature { get; }

    public bool NeedsCalibration
    {
        get => _needsCalibration;
        private set => SetProperty(ref _needsCalibration, value);
    }
    private bool _needsCalibration = false;

    public string SerialNumber
    {
        get => _serialNumber;
        private set => SetProperty(ref _serialNumber, value);
    }
    private string? _serialNumber = null;
    #endregion

    #region Process
    public async Task SetActiveAsync(bool value)
    {
        // A call with the current state returns at once, so the Connected event and the poll check
        // can both request activation without a second connection attempt.
        if(IsActive == value)
        {
            return;
        }
        // IsAvailable goes back to true on every state change and turns false only when a
        // connection attempt fails; that early return also leaves IsActive unchanged.
        IsAvailable = true;

        if(value)
        {
            if(!_eccoBoardService.IsConnected)
            {
                IsConnecting = true;

                _jalletixDeviceService.comScanMutex.WaitOne();
                IsAvailable = await _eccoBoardService.TryConnectAsync();
                _jalletixDeviceService.comScanMutex.ReleaseMutex();

                IsConnecting = false;

                if (!IsAvailable)
                {
                    return;
                }
            }

            await GetAllDataAsync();
            _pollTimer.Start();
        }
        else
        {
            _pollTimer.Stop();
            foreach(var portId in Eagle.VoltagePorts)
            {
                // Only probes that are not already inactive are touched: the port they pilot is
                // marked inactive and switched off, since no further readings will adjust its
                // voltage.
                if(Probes[portId].Status != EccoProbeStatus.Inactive)
                {
                    Probes[portId].Status = EccoProbeStatus.Inactive;
                    Probes[portId].PilotedPort.Status = VoltagePortStatus.Inactive;
                    await Probes[portId].PilotedPort.SetActiveAsync(false);
                }
            }
        }

        IsActive = value;
    }

    public async Task GetActiveAsync()
    {
        // Brings IsActive in line with the board's connection state; it runs at the start of each
        // tick, so a board lost between ticks is deactivated.
        if(IsActive != _eccoBoardService.IsConnected)
        {
            await SetActiveAsync(_eccoBoardService.IsConnected);
        }
    }

    public async Task CalibrateAsync()
    {
        if(await _eccoBoardService.CalibrateAsync())
        {
            NeedsCalibration = false;
        }
    }

    public async Task SetStatusLedActiveAsync(bool value)
    {
        await _eccoBoardService.SetStatusLedActiveAsync(value);
    }

    public async Task GetSensorsDataAsync()
    {
        var answer = await _eccoBoardService.GetSensorsDataAsync();

        // The user's ambient offset is added to the raw reading, so 18.2 read with offset -0.5
        // shows 17.7; the dew point gets no offset.
        AmbientTemperature.Value = answer.AmbientTemperature + AmbientTemperatureOffset;
        AmbientHumidity = answer.AmbientHumidity;
        AmbientPressure = answer.AmbientPressure;
        DewPointTemperature.Value = answer.DewPointTemperature;
        SerialNumber = answer.SerialNumber;
        // Any bit of the ConcernsCalibration mask in Status sets NeedsCalibration; CalibrateAsync
        // clears it only when the board reports success.
        NeedsCalibration = (answer.Status & EccoBoardError.ConcernsCalibration) != 0;

        // Ports 5, 6 and 7 are each paired with their own temperature flag and with position flags
        // in reverse order, so port 5 goes with Position3 and port 7 with Position1. The 100 ms
        // pauses separate each probe's port commands.
        await tf(Probes[5], answer.Status, EccoBoardError.Temperature5, EccoBoardError.Position3, answer.Port5Temperature, DewPointTemperature.Value);
        await Task.Delay(100);
        await tf(Probes[6], answer.Status, EccoBoardError.Temperature6, EccoBoardError.Position2, answer.Port6Temperature, DewPointTemperature.Value);
        await Task.Delay(100);
        await tf(Probes[7], answer.Status, EccoBoardError.Temperature7, EccoBoardError.Position1, answer.Port7Temperature, DewPointTemperature.Value);
        await Task.Delay(100);
    }

    public async Task GetAllDataAsync()
    {
        try
        {
            await GetSensorsDataAsync();
        }
        catch(Exception)
        {
        }
    }

    /// <summary>
    /// Each tick first reconciles the connection state, then reads data only if the board is still
    /// active.
    /// </summary>
    private async void OnPollTimerTick(object? sender, object e)
    {
        await GetActiveAsync();

        if(IsActive)
        {
            await GetAllDataAsync();
        }
    }

    internal static async Task tf(EccoProbeViewModel probe, EccoBoardError error, EccoBoardError disconnectedProbeError, EccoBoardError differentProbeError, double temperature, double dewPointTemperature)
    {
        // A position error takes precedence over a disconnected-probe error: the port and the
        // probe are both flagged Error and the voltage is left unchanged.
        if(error.HasFlag(differentProbeError))
        {
            probe.PilotedPort.Status = VoltagePortStatus.Error;
            probe.Status = EccoProbeStatus.Error;
        }
        else if(error.HasFlag(disconnectedProbeError))
        {
            // A disconnected probe releases its port from Error or Piloted to Active or Inactive,
            // depending on whether the port is on, and the voltage is left unchanged.
            if(probe.PilotedPort.Status is VoltagePortStatus.Error or VoltagePortStatus.Piloted)
            {
                probe.PilotedPort.Status = probe.PilotedPort.IsActive ? VoltagePortStatus.Active : VoltagePortStatus.Inactive;
            }
            probe.Status = EccoProbeStatus.Inactive;
        }
        else
        {
            probe.PilotedPort.Status = VoltagePortStatus.Piloted;
            probe.Status = EccoProbeStatus.Piloting;
            probe.Temperature.Value = temperature;
            // The set point is the fixed target when one is set, otherwise dew point plus delta,
            // and the error times HeatFactor is added to the present voltage. For example, dew
            // point 5, delta 3, reading 6 and factor 0.5 give an offset of (8 - 6) x 0.5 = 1, so a
            // port at 7 V is asked for 8 V.
            var offset = ((probe.HasTemperatureTarget ? probe.TemperatureTarget : (dewPointTemperature + probe.TemperatureDelta)) - temperature) * probe.HeatFactor;

            var targetVoltage = probe.PilotedPort.Voltage + offset;
            if(!probe.PilotedPort.IsActive)
            {
                // A port that is off and needs heat starts at 3 V, the lowest voltage that keeps
                // it on; a port that is off and needs no heat stays off.
                targetVoltage = offset > 0 ? 3 : 0;
            }

            // Below 3 V the port is switched off. Otherwise the setting is capped at 11.5 V, and a
            // port that was off is turned on 100 ms after its voltage is set.
            if(targetVoltage < 3)
            {
                await probe.PilotedPort.SetActiveAsync(false);
            }
            else
            {
                await probe.PilotedPort.SetVoltageSettingAsync(Math.Min(11.5, targetVoltage));

                if(!probe.PilotedPort.IsActive)
                {
                    await Task.Delay(100);
                    await probe.PilotedPort.SetActiveAsync(true);
                }
            }
            await Task.Delay(100);
        }
    }
    #endregion
}
