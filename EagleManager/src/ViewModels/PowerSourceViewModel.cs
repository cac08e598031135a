using System.ComponentModel;

using EagleManager.Contracts.Services;
using EagleManager.Data;

namespace EagleManager.ViewModels;

/// <summary>
/// Shows the power source service's figures; Read, called after each poll, raises their change
/// notices, so it must run on the UI thread.
/// </summary>
public class PowerSourceViewModel : ViewModel, IDisposable
{
    private readonly IPowerSourceService _powerSourceService;
    private readonly IPreferencesService _preferencesService;

    public PowerSourceViewModel(IPowerSourceService powerSourceService, IPreferencesService preferencesService)
    {
        _powerSourceService = powerSourceService;
        _preferencesService = preferencesService;
        AvailableBatteryEnergy = new Energy
        {
            Voltage = _powerSourceService.BatteryVoltage,
            Value = _powerSourceService.AvailableBatteryEnergy,
            DisplayUnit = _preferencesService.EnergyFormat
        };
        _preferencesService.PropertyChanged += OnPreferencesServicePropertyChanged;
    }

    public double Voltage => _powerSourceService.Voltage;

    public double Current => _powerSourceService.Current;

    public double Power => _powerSourceService.Power;

    public bool IsBattery => _powerSourceService.IsBattery;

    public PowerSource PowerSource
    {
        get => _powerSourceService.PowerSource;
        set
        {
            if (_powerSourceService.PowerSource == value) return;
            _powerSourceService.PowerSource = value;
            OnPropertyChanged();
            OnPropertyChanged(nameof(IsBattery));
        }
    }

    public bool RememberChoice
    {
        get => _powerSourceService.RememberChoice;
        set
        {
            if (_powerSourceService.RememberChoice == value) return;
            _powerSourceService.RememberChoice = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Full battery capacity in watt-hours.
    /// </summary>
    public double BatteryEnergy => _powerSourceService.BatteryEnergy;

    public Energy AvailableBatteryEnergy { get; }

    public double BatteryPercentage => _powerSourceService.BatteryPercentage;

    public TimeSpan AvailableBatteryDuration => _powerSourceService.AvailableBatteryDuration;

    /// <summary>
    /// Energy in watt-hours, percentage from 0 to 100.
    /// </summary>
    public void SetBatteryInfo(double energy, double percentage)
    {
        _powerSourceService.SetBatteryInfo(energy, percentage);
        Read();
    }

    public void Read()
    {
        AvailableBatteryEnergy.Value = _powerSourceService.AvailableBatteryEnergy;
        OnPropertyChanged(nameof(Voltage));
        OnPropertyChanged(nameof(Current));
        OnPropertyChanged(nameof(Power));
        OnPropertyChanged(nameof(BatteryEnergy));
        OnPropertyChanged(nameof(BatteryPercentage));
        OnPropertyChanged(nameof(AvailableBatteryDuration));
    }

    private void OnPreferencesServicePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IPreferencesService.EnergyFormat) || string.IsNullOrEmpty(e.PropertyName))
        {
            AvailableBatteryEnergy.DisplayUnit = _preferencesService.EnergyFormat;
        }
    }

    public void Dispose()
    {
        _preferencesService.PropertyChanged -= OnPreferencesServicePropertyChanged;
        GC.SuppressFinalize(this);
    }
}
