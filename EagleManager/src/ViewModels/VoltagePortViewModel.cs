/*
 * Wraps one voltage port. RememberChoice and VoltageSetting live in the port data service and are
 * re-announced when that service raises changes, while activation and voltage changes go through
 * the board service and keep whatever the board reports. Status is held locally and follows
 * IsActive, and a chart view model for the port is created once at construction.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;
using EagleManager.ViewModels.Charts;

namespace EagleManager.ViewModels;

public class VoltagePortViewModel : PortViewModel
{
    private readonly IVoltagePortDataService _voltagePortDataService;
    private VoltagePortStatus _status;

    public VoltagePortViewModel(
        IVoltagePortDataService voltagePortDataService,
        IEagleBoardService eagleBoardService,
        IHistoryService historyService) : base(voltagePortDataService, eagleBoardService, historyService)
    {
        _voltagePortDataService = voltagePortDataService;
        // The chart is built once from the Id value present at construction time and is never
        // replaced.
        Chart = new VoltagePortChartViewModel(Id, historyService);
    }

    public override void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        // Status follows IsActive only while it is Active or Inactive; any other status stays as set, so
        // toggling the port does not overwrite it.
        if (propertyName == nameof(IsActive) && (Status == VoltagePortStatus.Active || Status == VoltagePortStatus.Inactive))
        {
            Status = IsActive ? VoltagePortStatus.Active : VoltagePortStatus.Inactive;
        }
    }

    protected override void OnPortDataServicePropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        base.OnPortDataServicePropertyChanged(sender, e);
        // A null or empty property name means all properties changed, so both wrapper properties
        // are re-raised in that case too.
        if (e.PropertyName == nameof(RememberChoice) || string.IsNullOrEmpty(e.PropertyName))
        {
            OnPropertyChanged(nameof(RememberChoice));
        }

        if (e.PropertyName == nameof(VoltageSetting) || string.IsNullOrEmpty(e.PropertyName))
        {
            OnPropertyChanged(nameof(VoltageSetting));
        }
    }

    public bool RememberChoice
    {
        get => _voltagePortDataService.RememberChoice;
        set => _voltagePortDataService.RememberChoice = value;
    }

    public double VoltageSetting
    {
        get => _voltagePortDataService.VoltageSetting;
        private set => _voltagePortDataService.VoltageSetting = value;
    }

    public VoltagePortStatus Status
    {
        get => _status;
        set => SetProperty(ref _status, value);
    }

    public VoltagePortChartViewModel Chart { get; }

    public async Task SetVoltageSettingAsync(double voltage)
    {
        // Stores the voltage from the board's reply rather than the requested value.
        VoltageSetting = (await EagleBoardService.SetOutputVoltageAsync(Id, voltage)).Voltage;
    }

    public override async Task SetActiveAsync(bool value)
    {
        // Both fault flags are cleared before the switch request, so a new activation attempt does
        // not keep the earlier over-current or under-voltage flags.
        IsOverCurrent = false;
        IsUnderVoltage = false;
        IsActive = (await EagleBoardService.SetPortActiveAsync(Id, value)).IsActive;
    }

    public override async Task GetActiveAsync()
    {
        IsActive = (await EagleBoardService.GetPortActiveAsync(Id)).IsActive;
    }
}
