/*
 * Code-behind for a page that takes a SettingsViewModel from the IoC container and keeps it in
 * step with controls that cannot be two-way bound. At construction it preselects the power-button
 * radio button and the configuration navigation item that match the view model. Its
 * selection-changed handlers then write the user's choices back. It also sets a one-decimal
 * formatter on a number box and disposes the view model when the page is left.
 */
using CommunityToolkit.Mvvm.DependencyInjection;

using EagleManager.Contracts.Services;
using EagleManager.ViewModels;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

using WinRT;

using WinUI3Localizer;

using Windows.Globalization.NumberFormatting;

namespace EagleManager.Views;

public sealed partial class Eagle3SettingsPage : Page
{
    public SettingsViewModel ViewModel
    {
        get;
    }

    public Eagle3SettingsPage()
    {
        ViewModel = Ioc.Default.GetService<SettingsViewModel>();
        // InitializeComponent creates the named controls, so the formatter setup and selection
        // syncing below must come after it.
        InitializeComponent();

        // NumberBox NumberFormatter ist leider immer noch x:Bind-inkompatibel
        SetNumberBoxNumberFormatter(AmbientTemperatureOffsetNumberBox);

        // Hack #1: Anstelle von Binding für bei RadioButtons (IsChecked ist nicht TwoWay-bindbar)
        foreach (RadioButton button in PowerButtonFunctionRadioButtons.Items)
        {
            // Each item's Tag must hold a PowerButtonFunction for this cast. If no tag matches,
            // nothing is preselected.
            if ((PowerButtonFunction)button.Tag == ViewModel.PowerButtonFunction)
            {
                PowerButtonFunctionRadioButtons.SelectedItem = button;
                break;
            }
        }

        // Hack #2: RadioButtons in NavigationViewItemHeader mit Command lassen sich gar nicht binden
        foreach (var item in ConfigurationNavView.MenuItems)
        {
            // MenuItems can also hold headers or separators; only NavigationViewItems carry a
            // ButtonsConfiguration Tag.
            if (item is not NavigationViewItem navItem)
            {
                continue;
            }

            if ((ButtonsConfiguration)navItem.Tag == ViewModel.SelectedButtonsConfiguration)
            {
                ConfigurationNavView.SelectedItem = item;
                break;
            }
        }
    }

    protected override void OnNavigatingFrom(NavigatingCancelEventArgs e)
    {
        base.OnNavigatingFrom(e);

        // The view model is disposed every time the page is navigated away from.
        ViewModel.Dispose();
    }

    private void OnPowerButtonFunctionRadioButtonsSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Only the first newly selected button is read, and its Tag becomes the view model's
        // value.
        if (e.AddedItems?[0] is RadioButton radioButton)
        {
            ViewModel.PowerButtonFunction = (PowerButtonFunction)radioButton.Tag;
        }
    }

    // Hack #3: x:Bind-kompatible Workaround für Double-Konverter mit Parametern
    private Visibility DisplayIf(ButtonsConfiguration left, ButtonsConfiguration right)
    {
        // Identical values give Visible and any differing pair gives Collapsed, so each panel
        // shows only for its own configuration.
        switch (left, right)
        {
            case var (a, b) when a == b:
                return Visibility.Visible;
            default:
                return Visibility.Collapsed;
        }
    }

    private void OnConfigurationNavViewSelectionChanged(NavigationView sender, NavigationViewSelectionChangedEventArgs args)
    {
        // The container is null when the selection is cleared; the view model then keeps its
        // previous value.
        if (args.SelectedItemContainer is not null)
        {
            ViewModel.SelectedButtonsConfiguration = (ButtonsConfiguration)args.SelectedItemContainer.Tag;
        }
    }

    private static void SetNumberBoxNumberFormatter(NumberBox numberBox)
    {
        // The increment of 0.1 with half-up rounding turns 1.25 into 1.3.
        var rounder = new IncrementNumberRounder
        {
            Increment = 0.1,
            RoundingAlgorithm = RoundingAlgorithm.RoundHalfUp,
        };

        var formatter = new DecimalFormatter
        {
            IntegerDigits = 1,
            FractionDigits = 1,
            NumberRounder = rounder,
        };

        numberBox.NumberFormatter = formatter;
    }

    private void AmbientTemperatureOffsetNumberBox_ValueChanged(NumberBox sender, NumberBoxValueChangedEventArgs args)
    {
        // An emptied box reports NaN, which is replaced by 0.
        if (double.IsNaN(args.NewValue))
        {
            sender.Value = 0;
        }
    }
}
