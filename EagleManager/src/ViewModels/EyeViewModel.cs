/*
 * Exposes one eye data service's state for binding, together with a chart built from the history
 * service. IsActive reads and writes through to the data service, whose change notifications are
 * raised again on the UI thread. Brightness and BortleBrightness are local notifying values that
 * start as NaN. SQM2Bortle maps a brightness value onto a Bortle class.
 */
using Microsoft.UI.Dispatching;
using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;
using EagleManager.Data;
using EagleManager.ViewModels.Charts;
using System.ComponentModel;

namespace EagleManager.ViewModels;

public class EyeViewModel : ViewModel, IDisposable
{
    private readonly IEyeDataService _eyeDataService;
    private readonly DispatcherQueue _dispatcherQueue = DispatcherQueue.GetForCurrentThread();
    public EyeViewModel(IEyeDataService eyeDataService, IHistoryService historyService)
    {
        _eyeDataService = eyeDataService;
        _eyeDataService.PropertyChanged += OnEyeDataServicePropertyChanged;

        // Id reads from _eyeDataService, so the chart must be built after that field is assigned.
        Chart = new(Id, historyService);
    }

    public void Dispose()
    {
        _eyeDataService.PropertyChanged -= OnEyeDataServicePropertyChanged;
        GC.SuppressFinalize(this);
    }

    private void OnEyeDataServicePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        _dispatcherQueue.TryEnqueue(() =>
        {
            if(e.PropertyName == nameof(IsActive) || string.IsNullOrEmpty(e.PropertyName))
            {
                OnPropertyChanged(nameof(IsActive));
            }
        });
    }

    public int Id => _eyeDataService.Id;

    public bool IsActive
    {
        get => _eyeDataService.IsActive;
        set => _eyeDataService.IsActive = value;
    }

    /// <summary>
    /// Nr, Fdark, M and Eoffs are plain auto-properties and raise no change notification.
    /// </summary>
    public double Nr { get; set; }

    public double Fdark { get; set; }

    public double M { get; set; }

    public double Eoffs { get; set; }

    public double Brightness
    {
        get => _brightness;
        set => SetProperty(ref _brightness, value);
    }
    private double _brightness = double.NaN;

    public double BortleBrightness
    {
        get => _bortlebrightness;
        set => SetProperty(ref _bortlebrightness, value);
    }
    private double _bortlebrightness = double.NaN;

    /// <summary>
    /// Higher brightness values give lower classes, and each range includes its lower bound. For
    /// example, 20.5 gives 4.5, anything under 17.5 gives 9, and 21.75 or more gives 1. NaN fails
    /// every comparison, falls to the last else and returns 0.
    /// </summary>
    public static double SQM2Bortle(double brightness)
    {
        double bortle = 9.0;

        if(brightness < 17.5) bortle = 9.0;
        else if(17.5 <= brightness && brightness < 18.0) bortle = 8.0;
        else if(18.0 <= brightness && brightness < 18.5) bortle = 7.0;
        else if(18.5 <= brightness && brightness < 19.25) bortle = 6.0;
        else if(19.25 <= brightness && brightness < 20.30) bortle = 5.0;
        else if(20.30 <= brightness && brightness < 20.80) bortle = 4.5;
        else if(20.80 <= brightness && brightness < 21.30) bortle = 4.0;
        else if(21.30 <= brightness && brightness < 21.60) bortle = 3.0;
        else if(21.60 <= brightness && brightness < 21.75) bortle = 2.0;
        else if(21.75 <= brightness) bortle = 1.0;
        else bortle = 0.0;

        return bortle;
    }

    #region Charts
    public EyeChartViewModel Chart { get; }
    #endregion
}
