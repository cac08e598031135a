/*
 * Holds one sensor's four calibration readings (Dark, Low, Medium, High) and follows which of them
 * is running through their Started and Stopped events. It turns raw light counts into frequency, a
 * SqmEagle value and an offset against each reading's reference. SetLight writes only into the
 * running reading, and Dark's count is subtracted from the others as a baseline. AverageOffset is
 * refreshed once Low, Medium and High all have positive offsets.
 */
using Microsoft.UI.Dispatching;
using System;

namespace EagleManager.ViewModels.Calibration;

public class EyeCalibrationReadingsViewModel : ViewModel
{
    private EyeCalibrationReadingViewModel _current;
    private double _temperature = 18.75;
    private double _averageOffset = 0;
    private readonly EyeCalibrationReadingViewModel[] _readings;
    public int Id { get; }
    public EyeCalibrationReadingViewModel Current
    {
        get => _current;
        private set => SetProperty(ref _current, value);
    }
    public EyeCalibrationReadingViewModel Dark { get; } = new();
    public EyeCalibrationReadingViewModel Low { get; } = new();
    public EyeCalibrationReadingViewModel Medium { get; } = new();
    public EyeCalibrationReadingViewModel High { get; } = new();
    public double Temperature
    {
        get => _temperature;
        set => SetProperty(ref _temperature, value);
    }
    public double AverageOffset
    {
        get => _averageOffset;
        set => SetProperty(ref _averageOffset, value);
    }

    public event EventHandler Started;
    public event EventHandler Stopped;

    public EyeCalibrationReadingsViewModel(int id)
    {
        Id = id;
        _readings = [Dark, Low, Medium, High];
        foreach (var reading in _readings)
        {
            reading.Started += OnReadingStarted;
            reading.Stopped += OnReadingStopped;
        }
    }
    private void OnReadingStarted(object sender, EventArgs e)
    {
        // Informing dashboard
        Started?.Invoke(this, EventArgs.Empty);
        Current = (EyeCalibrationReadingViewModel)sender;
    }
    private void OnReadingStopped(object sender, EventArgs e)
    {
        // Informing dashboard
        Stopped?.Invoke(this, EventArgs.Empty);
        // After a stop, SetLight ignores counts until another reading starts.
        Current = null;
    }

    public void SetLight(int counts)
    {
        if (counts <= 0) return;

        var reading = Current;
        if (reading is null) return;

        reading.Counts = counts;
        // Example: counts of 500 give a frequency of 10 and an acquaintance time of 0.1.
        double freq = 5000d / counts;
        reading.Frequency = freq;
        reading.AcquaintanceTime = 1 / freq;
        if (reading != Dark)
        {
            if (Dark.Counts == 0)
            {
                // Can't calculate
                return;
            }
            var offsetFreq = 5000d / Dark.Counts;
            // With Dark.Counts at 1000 the baseline is 5, leaving 5 for a 500-count reading. Then
            // hz = 6.83*5/2300 ≈ 0.01485, and SqmEagle ≈ 15.22 + 2.51*1.828 ≈ 19.81.
            freq -= offsetFreq;
        }
        double hz = 6.83 * freq / 2300;
        // The floor keeps Log10 finite when the baseline equals or exceeds the reading's
        // frequency, which would otherwise give zero or a negative value.
        if (hz < 1e-12) hz = 1e-12;
        double sqm_e = 15.22 - (2.51 * Math.Log10(hz));
        reading.SqmEagle = sqm_e;
        var sqm_r = reading.SqmReference;
        reading.Offset = (sqm_e - sqm_r);
        reading.SensorTemperature = Temperature;

        double o1 = Low.Offset;
        double o2 = Medium.Offset;
        double o3 = High.Offset;
        // A zero or negative offset on any of the three leaves AverageOffset at its previous
        // value.
        if (o1 > 0 && o2 > 0 && o3 > 0)
        {
            sqm_e = (o1 + o2 + o3) / 3;
            AverageOffset = sqm_e;
        }
    }
}
