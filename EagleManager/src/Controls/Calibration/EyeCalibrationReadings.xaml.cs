/*
 * Shows a calibration readings panel whose view model and save command come from its host through
 * two bindable dependency properties. Each numeric input box, once loaded, gets a decimal
 * formatter that fixes how many fractional digits it shows. Counts show whole numbers, frequency
 * and acquaintance time show eight decimals, SQM and offset values show two, and sensor
 * temperature shows one.
 */
using CommunityToolkit.Mvvm.Input;
using EagleManager.ViewModels.Calibration;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Windows.Input;
using Windows.Globalization.NumberFormatting;

namespace EagleManager.Controls.Calibration;

/// <summary>
/// Panel utilisé pour réaliser les lectures de calibration.
/// </summary>
public sealed partial class EyeCalibrationReadings : UserControl
{
    /// <summary>
    /// Obtient la propriété de dépendance bound value du view model.
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register("ViewModel", typeof(EyeCalibrationReadingsViewModel), typeof(EyeCalibrationReadings), null);

    /// <summary>
    /// Obtient la propriété de dépendance bound value du save command.
    /// </summary>
    public static readonly DependencyProperty SaveCommandProperty = DependencyProperty.Register("SaveCommand", typeof(ICommand), typeof(EyeCalibrationReadings), null);

    /// <summary>
    /// Permet d'obtenir ou de définir le view model du panel des lectures de calibration les yeux.
    /// </summary>
    public EyeCalibrationReadingsViewModel ViewModel
    {
        // Reads from the dependency property store, so XAML bindings and code share one value; it
        // stays null until set because registration passes no metadata.
        get => (EyeCalibrationReadingsViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    /// <summary>
    /// Command supplied by the host through SaveCommandProperty so it can be bound from XAML; null
    /// until assigned.
    /// </summary>
    public ICommand SaveCommand
    {
        get => (ICommand)GetValue(SaveCommandProperty);
        set => SetValue(SaveCommandProperty, value);
    }

    public EyeCalibrationReadings()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Replaces any formatter already on the box, and does so again each time a Loaded handler
    /// runs.
    /// </summary>
    private static void SetNumberBoxNumberFormatter(NumberBox numberBox, int decimals)
    {
        // The increment is 10 to the power of minus decimals, so 2 decimals gives 0.01 and 3.456
        // shows as 3.46.
        var rounder = new IncrementNumberRounder
        {
            Increment = Math.Pow(10.0, -decimals),
            RoundingAlgorithm = RoundingAlgorithm.RoundHalfUp
        };
        // IntegerDigits of 1 keeps a leading zero, so 0.5 with two decimals shows as 0.50.
        var numberFormatter = new DecimalFormatter
        {
            IntegerDigits = 1,
            FractionDigits = decimals,
            NumberRounder = rounder
        };
        numberBox.NumberFormatter = numberFormatter;
    }

    private void OnCountsNumberBoxLoaded(object sender, RoutedEventArgs e)
    {
        // The cast yields null for a sender that is not a NumberBox, so this handler must be wired
        // only to NumberBox Loaded events.
        var numberBox = sender as NumberBox;
        // Zero decimals gives an increment of 1, so counts show as whole numbers.
        SetNumberBoxNumberFormatter(numberBox, 0);
    }

    private void OnFrequencyNumberBoxLoaded(object sender, RoutedEventArgs e)
    {
        var numberBox = sender as NumberBox;
        SetNumberBoxNumberFormatter(numberBox, 8);
    }

    private void OnAcquaintanceTimeNumberBoxLoaded(object sender, RoutedEventArgs e)
    {
        var numberBox = sender as NumberBox;
        SetNumberBoxNumberFormatter(numberBox, 8);
    }

    private void OnSqmEagleNumberBoxLoaded(object sender, RoutedEventArgs e)
    {
        var numberBox = sender as NumberBox;
        SetNumberBoxNumberFormatter(numberBox, 2);
    }

    private void OnSqmReferenceNumberBoxLoaded(object sender, RoutedEventArgs e)
    {
        var numberBox = sender as NumberBox;
        SetNumberBoxNumberFormatter(numberBox, 2);
    }

    private void OnOffsetNumberBoxLoaded(object sender, RoutedEventArgs e)
    {
        var numberBox = sender as NumberBox;
        SetNumberBoxNumberFormatter(numberBox, 2);
    }

    private void OnSensorTemperatureNumberBoxLoaded(object sender, RoutedEventArgs e)
    {
        var numberBox = sender as NumberBox;
        SetNumberBoxNumberFormatter(numberBox, 1);
    }
}
