using System.ComponentModel;

using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;

namespace EagleManager.ViewModels;

/// <summary>
/// Base of every port kind: the stored name and id come from the data service, the live state
/// (active, faults, current, voltage) is set from the board's answers.
/// </summary>
public abstract class PortViewModel : ViewModel, IDisposable
{
    private readonly IPortDataService _portDataService;
    private bool _isActive;
    private bool _isOverCurrent;
    private bool _isUnderVoltage;
    private double _current;
    private double _voltage;

    protected PortViewModel(
        IPortDataService portDataService,
        IEagleBoardService eagleBoardService,
        IHistoryService historyService)
    {
        _portDataService = portDataService;
        EagleBoardService = eagleBoardService;
        HistoryService = historyService;
        _portDataService.PropertyChanged += OnPortDataServicePropertyChanged;
    }

    protected IEagleBoardService EagleBoardService { get; }

    protected IHistoryService HistoryService { get; }

    public int Id => _portDataService.Id;

    public string DisplayName
    {
        get => _portDataService.DisplayName;
        set => _portDataService.DisplayName = value;
    }

    public bool IsActive
    {
        get => _isActive;
        protected set => SetProperty(ref _isActive, value);
    }

    public bool IsOverCurrent
    {
        get => _isOverCurrent;
        set => SetProperty(ref _isOverCurrent, value);
    }

    public bool IsUnderVoltage
    {
        get => _isUnderVoltage;
        set => SetProperty(ref _isUnderVoltage, value);
    }

    public double Current
    {
        get => _current;
        set
        {
            if (SetProperty(ref _current, value))
                OnPropertyChanged(nameof(Power));
        }
    }

    public double Voltage
    {
        get => _voltage;
        set
        {
            if (SetProperty(ref _voltage, value))
                OnPropertyChanged(nameof(Power));
        }
    }

    /// <summary>
    /// Rounded to three decimals like the history's powers, e.g. 12.1 V at 1.234 A gives 14.931 W.
    /// </summary>
    public double Power => Math.Round(Voltage * Current, 3);

    /// <summary>
    /// Called once before polling starts; the base has nothing to send to the board.
    /// </summary>
    public virtual Task InitializeAsync() => Task.CompletedTask;

    public abstract Task SetActiveAsync(bool value);

    /// <summary>
    /// Reads the state from the board into IsActive. Kinds that also hand the state back override
    /// it with Task&lt;bool&gt;.
    /// </summary>
    public abstract Task GetActiveAsync();

    /// <summary>
    /// A null or empty property name means every property changed.
    /// </summary>
    protected virtual void OnPortDataServicePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IPortDataService.DisplayName) || string.IsNullOrEmpty(e.PropertyName))
        {
            OnPropertyChanged(nameof(DisplayName));
        }
    }

    public void Dispose()
    {
        _portDataService.PropertyChanged -= OnPortDataServicePropertyChanged;
        GC.SuppressFinalize(this);
    }
}
