/*
 * Lets the user pick a power source in a dialog and saves the choice to the bound
 * PowerSourceViewModel. On click, the view model's battery values are copied into the control's
 * own fields and the dialog opens. Only the primary result writes back the selected radio button's
 * PowerSource tag, plus the battery values when Battery is chosen. On load, the radio buttons
 * preselect the view model's current source, and each selection change shows the battery capacity
 * panel only for Battery.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EagleManager.Contracts.Services;
using EagleManager.Data;
using EagleManager.ViewModels;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using System;
using Windows.Foundation;
using Windows.Foundation.Collections;

namespace EagleManager.Controls;

public sealed partial class PowerSourceButton : UserControl
{
    /// <summary>
    /// A working copy kept by the control, so the view model's battery data stays unchanged unless
    /// Battery is confirmed.
    /// </summary>
    private Energy BatteryEnergy { get; } = new();

    public PowerSourceViewModel ViewModel
    {
        get => (PowerSourceViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(nameof(ViewModel), typeof(PowerSourceViewModel), typeof(PowerSourceButton), null);

    private double BatteryPercentage
    {
        get => (double)GetValue(BatteryPercentageProperty);
        set => SetValue(BatteryPercentageProperty, value);
    }
    private static readonly DependencyProperty BatteryPercentageProperty = DependencyProperty.Register(nameof(BatteryPercentage), typeof(double), typeof(PowerSourceButton), null);

    public PowerSourceButton()
    {
        InitializeComponent();
    }

    private async void OnSupplyVoltageButtonClick(object sender, RoutedEventArgs e)
    {
        // The copy is refreshed on every click, so values left from a cancelled dialog are
        // replaced by the view model's current ones.
        BatteryEnergy.Value = ViewModel.BatteryEnergy;
        BatteryEnergy.Voltage = ViewModel.AvailableBatteryEnergy.Voltage;
        BatteryEnergy.DisplayUnit = ViewModel.AvailableBatteryEnergy.DisplayUnit;
        BatteryPercentage = ViewModel.BatteryPercentage;

        if (await SelectPowerSourceDialog.ShowAsync() == ContentDialogResult.Primary)
        {
            if (PowerSourceRadioButtons.SelectedItem is not null)
            {
                // Each radio button's Tag holds its PowerSource value, which is cast back here.
                ViewModel.PowerSource = (PowerSource)(PowerSourceRadioButtons.SelectedItem as RadioButton).Tag;
                if (ViewModel.PowerSource == PowerSource.Battery)
                    ViewModel.SetBatteryInfo(BatteryEnergy.Value, BatteryPercentage);
            }
        }
    }

    private void OnPowerSourceRadioButtonsLoaded(object sender, RoutedEventArgs e)
    {
        var radioButtons = sender as RadioButtons;

        // Selects the first button whose tag matches the view model; if none matches, nothing is
        // selected.
        foreach (RadioButton radioButton in radioButtons.Items)
            if ((PowerSource)radioButton.Tag == ViewModel.PowerSource)
            {
                radioButtons.SelectedItem = radioButton;
                return;
            }
    }

    private void OnPowerSourceRadioButtonsSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Only the first added item is checked, and the panel is visible only when that item is
        // Battery.
        if (e.AddedItems?[0] is RadioButton selectedRadioButton)
        {
            var newPowerSource = (PowerSource)selectedRadioButton.Tag;
            BatteryCapacityPanel.Visibility = newPowerSource == PowerSource.Battery ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
