/*
 * Holds one calibration reading's values as bindable properties and keeps Offset equal to SqmEagle
 * minus SqmReference; its Toggle command flips IsReading and raises Started or Stopped to notify
 * subscribers.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;

namespace EagleManager.ViewModels.Calibration;

public partial class EyeCalibrationReadingViewModel : ObservableObject
{
    public event EventHandler Started;
    public event EventHandler Stopped;

    [ObservableProperty]
    private int _counts;
    [ObservableProperty]
    private double _frequency;
    [ObservableProperty]
    private double _acquaintanceTime;
    [ObservableProperty]
    private double _sqmEagle;
    partial void OnSqmEagleChanged(double value)
    {
        // Recomputed whenever either value changes; SqmEagle 21.5 and SqmReference 21.2 give an
        // Offset of 0.3.
        Offset = SqmEagle - SqmReference;
    }
    [ObservableProperty]
    private double _sqmReference;
    partial void OnSqmReferenceChanged(double value)
    {
        Offset = SqmEagle - SqmReference;
    }
    [ObservableProperty]
    private double _offset;
    [ObservableProperty]
    private double _sensorTemperature;
    [ObservableProperty]
    private bool _isReading;
    [RelayCommand]
    public void Toggle()
    {
        // Flipped before raising the event, so Started and Stopped handlers already see the new
        // IsReading.
        IsReading = !IsReading;

        if (IsReading)
        {
            Started?.Invoke(this, EventArgs.Empty);
        }
        else
        {
            Stopped?.Invoke(this, EventArgs.Empty);
        }
    }
}
