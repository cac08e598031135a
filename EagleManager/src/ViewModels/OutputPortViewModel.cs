/*
 * Keeps an editable copy of one output port's settings for a view: the active flag, mode,
 * polarity, pulse count and pulse duration. The constructor copies the settings from the port data
 * service, and Closing writes them back. Two async methods read the settings from the board or
 * send them to it through the board service. Changes reported by the data service only re-raise
 * PropertyChanged for the matching property.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;

namespace EagleManager.ViewModels;

public class OutputPortViewModel : PortViewModel
{
    private readonly IOutputPortDataService _outputPortDataService;
    private readonly IEagleBoardService _eagleBoardService;

    private bool _statusActive;
    private int _selectedIndex;
    private int _polarityselectedIndex;
    private int _numberOfPulses;
    private int _pulseDuration;

    public OutputPortViewModel(IOutputPortDataService outputPortDataService, IEagleBoardService eagleBoardService, IHistoryService historyService)
        : base(outputPortDataService, eagleBoardService, historyService)
    {
        _outputPortDataService = outputPortDataService;
        _eagleBoardService = eagleBoardService;
        StatusActive = _outputPortDataService.isActive;
        SelectedIndex = (int)_outputPortDataService.Mode;
        // Polarity index 0 stands for PolarityNA true and index 1 for false; Closing applies the
        // same mapping in reverse.
        PolaritySelectedIndex = _outputPortDataService.PolarityNA ? 0 : 1;
        NumberOfPulses = (int)_outputPortDataService.numOfPulses;
        PulseDuration = (int)_outputPortDataService.PulseDuration;
    }

    public override void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
    }

    protected override void OnPortDataServicePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        base.OnPortDataServicePropertyChanged(sender, e);

        // An empty or null property name means that every property changed, so each check also
        // fires for it. These calls only notify: the backing fields are not reloaded from the
        // service, so bindings re-read the local values.
        if (e.PropertyName == nameof(IOutputPortDataService.isActive) || string.IsNullOrEmpty(e.PropertyName))
        {
            OnPropertyChanged(nameof(StatusActive));
        }

        if (e.PropertyName == nameof(IOutputPortDataService.PolarityNA) || string.IsNullOrEmpty(e.PropertyName))
        {
            OnPropertyChanged(nameof(PolaritySelectedIndex));
        }

        if (e.PropertyName == nameof(IOutputPortDataService.Mode) || string.IsNullOrEmpty(e.PropertyName))
        {
            OnPropertyChanged(nameof(SelectedIndex));
        }

        if (e.PropertyName == nameof(IOutputPortDataService.PulseDuration) || string.IsNullOrEmpty(e.PropertyName))
        {
            OnPropertyChanged(nameof(PulseDuration));
        }

        if (e.PropertyName == nameof(IOutputPortDataService.numOfPulses) || string.IsNullOrEmpty(e.PropertyName))
        {
            OnPropertyChanged(nameof(NumberOfPulses));
        }
    }

    public bool StatusActive
    {
        get => _statusActive;
        set => SetProperty(ref _statusActive, value);
    }

    public int SelectedIndex
    {
        get => _selectedIndex;
        set
        {
            SetProperty(ref _selectedIndex, value);
        }
    }
    public int PolaritySelectedIndex
    {
        get => _polarityselectedIndex;
        set
        {
            SetProperty(ref _polarityselectedIndex, value);
        }
    }
    public int NumberOfPulses
    {
        get => _numberOfPulses;
        set
        {
            SetProperty(ref _numberOfPulses, value);
        }
    }

    public int PulseDuration
    {
        get => _pulseDuration;
        set
        {
            SetProperty(ref _pulseDuration, value);
        }
    }

    public void Closing()
    {
        // This is the only method here that writes to the data service; until it runs, the data
        // service keeps its previous values.
        _outputPortDataService!.isActive = StatusActive;
        _outputPortDataService!.Mode = SelectedIndex;
        _outputPortDataService!.PolarityNA = PolaritySelectedIndex == 0;
        _outputPortDataService!.numOfPulses = NumberOfPulses;
        _outputPortDataService!.PulseDuration = PulseDuration;
    }

    public async Task GetOutputButtonSettingAsync()
    {
        var answ = await _eagleBoardService.GetOutputPortConfigurationAsync();
        // A null answer leaves every value unchanged; StatusActive is never read from the board.
        if (answ != null)
        {
            SelectedIndex = (int)answ.mode;
            // polarityNC true maps to index 1; false or null maps to 0.
            PolaritySelectedIndex = answ.polarityNC == true ? 1 : 0;
            PulseDuration = answ.pulseDuration;
            NumberOfPulses = answ.pulseRepetitions;
        }
    }
    public async Task<bool> SetOutputSettingAsync()
    {
        // True is passed as the polarity argument only when index 1 is selected.
        bool PolarityNA = PolaritySelectedIndex == 1;

        bool answ = false;
        try
        {
            // Any exception is swallowed and the method returns false, so a caller cannot tell a
            // failed call from a false answer.
            answ = await EagleBoardService.SetOutputPortConfigurationAsync((EagleOutputPortMode)SelectedIndex, PulseDuration, NumberOfPulses, PolarityNA);
        }
        catch (Exception)
        {
        }
        return answ;
    }

    /// <summary>
    /// The value argument is ignored; Switch mode reads OUT1 and writes the inverse, and every
    /// other mode always drives OUT1 high.
    /// </summary>
    public override async Task SetActiveAsync(bool value)
    {
        EagleOutputPortMode PortOutputMode = (EagleOutputPortMode)SelectedIndex;
        if (PortOutputMode == EagleOutputPortMode.Switch)
        {
            // Example: if OUT1 reads high, false is written and the port goes low. The read and
            // the write are separate board calls, so a change made between them is overwritten.
            var isHigh = await GetActiveAsync();
            await EagleBoardService.SetIOPortAsync(EagleIOPorts.portOUT1, !isHigh);
        }
        else
        {
            await EagleBoardService.SetIOPortAsync(EagleIOPorts.portOUT1, true);
        }
    }

    public override async Task<bool> GetActiveAsync()
    {
        // Returns the Status field of the board's OUT1 reading.
        var answ = await EagleBoardService.GetIOPortAsync(EagleIOPorts.portOUT1);
        return answ.Status;
    }
}
