/*
 * Presents one Ecco probe's stored settings for binding and pairs it with the voltage port that
 * probe pilots. The target, delta, heat factor and has-target properties read and write straight
 * through to the probe data service. That service's change notifications are raised again on the
 * UI thread under the same names. The temperature display unit follows the preferences'
 * temperature format, and Dispose detaches both event handlers.
 */
using System.ComponentModel;
using Microsoft.UI.Dispatching;
using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;
using EagleManager.Data;

namespace EagleManager.ViewModels;

public class EccoProbeViewModel : ViewModel, IDisposable
{
    private readonly IEccoProbeDataService _eccoProbeDataService;
    private readonly IPreferencesService _preferencesService;
    /// <summary>
    /// This is captured on the constructing thread, so the view model must be built on a thread
    /// that has a dispatcher queue; data-service notifications are marshalled back onto it.
    /// </summary>
    private readonly DispatcherQueue _dispatcherQueue = DispatcherQueue.GetForCurrentThread();

    public EccoProbeViewModel(IEccoProbeDataService eccoProbeDataService, IPreferencesService preferencesService, VoltagePortViewModel pilotedPort)
    {
        _eccoProbeDataService = eccoProbeDataService ?? throw new ArgumentNullException(nameof(eccoProbeDataService));
        _eccoProbeDataService.PropertyChanged += OnEccoProbeDataServicePropertyChanged;

        _preferencesService = preferencesService;

        PilotedPort = pilotedPort ?? throw new ArgumentNullException(nameof(pilotedPort));
        Temperature = new Temperature { DisplayUnit = _preferencesService.TemperatureFormat };

        _preferencesService.PropertyChanged += OnPreferencesServicePropertyChanged;
    }

    public void Dispose()
    {
        _eccoProbeDataService.PropertyChanged -= OnEccoProbeDataServicePropertyChanged;
        _preferencesService.PropertyChanged -= OnPreferencesServicePropertyChanged;

        GC.SuppressFinalize(this);
    }

    private void OnEccoProbeDataServicePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        _dispatcherQueue.TryEnqueue(() =>
        {
            // A null or empty property name means every property changed, so each forwarded
            // property is raised; otherwise only the matching one is. This works because these
            // property names equal the data service's names.
            if(e.PropertyName == nameof(HasTemperatureTarget) || string.IsNullOrEmpty(e.PropertyName))
            {
                OnPropertyChanged(nameof(HasTemperatureTarget));
            }

            if(e.PropertyName == nameof(TemperatureTarget) || string.IsNullOrEmpty(e.PropertyName))
            {
                OnPropertyChanged(nameof(TemperatureTarget));
            }

            if(e.PropertyName == nameof(TemperatureDelta) || string.IsNullOrEmpty(e.PropertyName))
            {
                OnPropertyChanged(nameof(TemperatureDelta));
            }

            if(e.PropertyName == nameof(HeatFactor) || string.IsNullOrEmpty(e.PropertyName))
            {
                OnPropertyChanged(nameof(HeatFactor));
            }
        });
    }

    private void OnPreferencesServicePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if(e.PropertyName == nameof(IPreferencesService.TemperatureFormat)
            || string.IsNullOrEmpty(e.PropertyName))
        {
            Temperature.DisplayUnit = _preferencesService.TemperatureFormat;
        }
    }

    public VoltagePortViewModel PilotedPort { get; }
    public Temperature Temperature { get; }

    /// <summary>
    /// Status is kept here rather than in the data service and is set by EccoViewModel.tf and
    /// SetActiveAsync as the board is polled.
    /// </summary>
    public EccoProbeStatus Status { get => _status; set => SetProperty(ref _status, value); }
    private EccoProbeStatus _status;

    /// <summary>
    /// These have no local copy: a write goes to the data service, whose PropertyChanged then
    /// raises the change here through the dispatcher.
    /// </summary>
    public bool HasTemperatureTarget { get => _eccoProbeDataService.HasTemperatureTarget; set => _eccoProbeDataService.HasTemperatureTarget = value; }
    public double TemperatureTarget { get => _eccoProbeDataService.TemperatureTarget; set => _eccoProbeDataService.TemperatureTarget = value; }
    public double TemperatureDelta { get => _eccoProbeDataService.TemperatureDelta; set => _eccoProbeDataService.TemperatureDelta = value; }
    public double HeatFactor { get => _eccoProbeDataService.HeatFactor; set => _eccoProbeDataService.HeatFactor = value; }
}
