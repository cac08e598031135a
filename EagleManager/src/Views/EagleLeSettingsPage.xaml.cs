/*
 * Binds a settings page to a SettingsViewModel taken from the service container. The constructor
 * selects the power-button radio option and the configuration navigation item that match the view
 * model's current values, and user selections write back to it. Four port NumberBoxes set per-port
 * current limits, but only after all four have loaded. Navigating away disposes the view model,
 * and unloading the page applies the max currents.
 */
using Windows.ApplicationModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using EagleManager.Contracts.Services;
using CommunityToolkit.Mvvm.DependencyInjection;
using EagleManager.ViewModels;
using EagleManager.Controls;
using Microsoft.UI.Xaml.Input;
using CommunityToolkit.WinUI.Extensions;
using Windows.Globalization.NumberFormatting;

namespace EagleManager.Views;

public sealed partial class EagleLeSettingsPage : Page
{
    public SettingsViewModel ViewModel { get; }
    /// <summary>
    /// Counts port NumberBox Loaded events; value changes are ignored until this reaches 4, so
    /// changes raised while the boxes are still loading never reach the view model.
    /// </summary>
    private int _portNumberBoxReady;

    public EagleLeSettingsPage()
    {
        ViewModel = Ioc.Default.GetService<SettingsViewModel>();
        InitializeComponent();
        SetNumberBoxNumberFormatter(AmbientTemperatureOffsetNumberBox);

        // Each item's Tag must hold a PowerButtonFunction. The first button whose tag matches
        // becomes selected, and none is selected if no tag matches.
        foreach (RadioButton button in this.PowerButtonFunctionRadioButtons.Items)
        {
            if ((PowerButtonFunction)button.Tag == ViewModel.PowerButtonFunction)
            {
                this.PowerButtonFunctionRadioButtons.SelectedItem = button;
                break;
            }
        }

        // The type check skips items that are not NavigationViewItems. The return ends the
        // constructor, so this loop must stay the last step.
        foreach (NavigationViewItemBase item in this.ConfigurationNavView.MenuItems)
        {
            if (item is NavigationViewItem && (ButtonsConfiguration)item.Tag == ViewModel.SelectedButtonsConfiguration)
            {
                this.ConfigurationNavView.SelectedItem = item;
                return;
            }
        }
    }

    protected override void OnNavigatingFrom(NavigatingCancelEventArgs e)
    {
        base.OnNavigatingFrom(e);

        ViewModel.Dispose();
    }

    private void OnPowerButtonFunctionRadioButtonsSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Only the first added item is used; if it is not a RadioButton, the view model is left
        // unchanged.
        var selectedRadioButton = (e.AddedItems?[0] as RadioButton);
        if (selectedRadioButton != null)
        {
            ViewModel.PowerButtonFunction = (PowerButtonFunction)selectedRadioButton.Tag;
        }
    }

    private Visibility DisplayIf(ButtonsConfiguration left, ButtonsConfiguration right)
    {
        // Returns Visible only when both configurations are equal, and Collapsed otherwise.
        return left == right ? Visibility.Visible : Visibility.Collapsed;
    }

    private void OnConfigurationNavViewSelectionChanged(NavigationView sender, NavigationViewSelectionChangedEventArgs args)
    {
        if (args.SelectedItemContainer != null)
        {
            ViewModel.SelectedButtonsConfiguration = (ButtonsConfiguration)args.SelectedItemContainer.Tag;
        }
    }

    private static void SetNumberBoxNumberFormatter(NumberBox numberBox)
    {
        var roundingFormatter = new IncrementNumberRounder()
        {
            Increment = 0.1,
            RoundingAlgorithm = RoundingAlgorithm.RoundHalfUp
        };

        // Shows at least one integer digit and one fraction digit, rounded half-up to a 0.1 step,
        // so 1.25 displays as 1.3.
        var formatter = new DecimalFormatter()
        {
            IntegerDigits = 1,
            FractionDigits = 1,
            NumberRounder = roundingFormatter
        };

        numberBox.NumberFormatter = formatter;
    }

    private void AmbientTemperatureOffsetNumberBox_ValueChanged(NumberBox sender, NumberBoxValueChangedEventArgs args)
    {
        // Clearing the box produces NaN, so the value is reset to 0 instead.
        if (double.IsNaN(args.NewValue))
        {
            sender.Value = 0;
        }
    }

    private void PortNumberBox_ValueChanged(NumberBox sender, NumberBoxValueChangedEventArgs args)
    {
        if (_portNumberBoxReady < 4)
        {
            return;
        }
        if (double.IsNaN(args.NewValue))
        {
            // After this reset, the limit below is computed from the minimum.
            sender.Value = sender.Minimum;
        }
        // The box value is inverted, so a value of 3 gives a limit of 8.
        var limit = 11-sender.Value;
        // Box tags map to view-model port indices out of order (1→3, 2→4, 3→1, 4→2); any other tag
        // changes nothing.
        switch ((int)sender.Tag)
        {
            case 1:
                ViewModel.CurrentPorts[3].CurrentLimit = limit;
                break;
            case 2:
                ViewModel.CurrentPorts[4].CurrentLimit = limit;
                break;
            case 3:
                ViewModel.CurrentPorts[1].CurrentLimit = limit;
                break;
            case 4:
                ViewModel.CurrentPorts[2].CurrentLimit = limit;
                break;
            default:
                return;
        }
    }

    private void PortNumberBox_Loaded(object sender, RoutedEventArgs e)
    {
        _portNumberBoxReady++;
    }

    private void OnPageUnloaded(object sender, RoutedEventArgs e)
    {
        // The max currents are applied once, when the page unloads, rather than on each port box
        // change.
        ViewModel.ApplyMaxCurrents();
    }

}
