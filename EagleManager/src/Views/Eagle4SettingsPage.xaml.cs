/*
 * Binds a settings page to a SettingsViewModel taken from the service container. The constructor
 * sets up the temperature formatter and preselects the radio button and navigation item whose Tag
 * matches the view model's current values. Selection handlers then write the user's choices back
 * to the view model. Port number boxes write an inverted value into CurrentPorts, but only after
 * four Loaded events. Unloading the page applies the max currents, and navigating away disposes
 * the view model.
 */
using CommunityToolkit.Mvvm.DependencyInjection;

using EagleManager.Controls;
using EagleManager.Contracts.Services;
using EagleManager.ViewModels;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;


using Windows.Globalization.NumberFormatting;

namespace EagleManager.Views;

public sealed partial class Eagle4SettingsPage: Page {
	public SettingsViewModel ViewModel { get; }

	/// <summary>
	/// Counts Loaded events from the port number boxes. Value changes raised before the count
	/// reaches 4 are not written to the view model.
	/// </summary>
	private int _portNumberBoxReady;

	public Eagle4SettingsPage() {
		ViewModel = Ioc.Default.GetService<SettingsViewModel>();
		InitializeComponent();
		SetNumberBoxNumberFormatter(AmbientTemperatureOffsetNumberBox);

		// Initialize selected power button function.
		foreach ( var item in PowerButtonFunctionRadioButtons.Items ) {
			// The first item whose PowerButtonFunction tag equals the view model's value is
			// selected. If none matches, no item is selected.
			if ( (PowerButtonFunction)((RadioButton)item).Tag == ViewModel.PowerButtonFunction ) {
				PowerButtonFunctionRadioButtons.SelectedItem = item;
				break;
			}
		}

		// Initialize selected buttons configuration.
		foreach ( var item in ConfigurationNavView.MenuItems ) {
			if ( item is not NavigationViewItem navItem ) {
				continue;
			}
			if ( (ButtonsConfiguration)navItem.Tag! == ViewModel.SelectedButtonsConfiguration ) {
				ConfigurationNavView.SelectedItem = item;
				break;
			}
		}
	}

	protected override void OnNavigatingFrom(NavigatingCancelEventArgs e) {
		base.OnNavigatingFrom(e);
		ViewModel.Dispose();
	}

	private void OnPowerButtonFunctionRadioButtonsSelectionChanged(object sender, SelectionChangedEventArgs e) {
		// Only the first added item is used, and only if it is a RadioButton.
		if ( e.AddedItems?[0] is RadioButton rb ) {
			ViewModel.PowerButtonFunction = (PowerButtonFunction)rb.Tag!;
		}
	}

	/// <summary>
	/// Returns Visible only when both configurations are equal, and Collapsed otherwise.
	/// </summary>
	private Visibility DisplayIf(ButtonsConfiguration left, ButtonsConfiguration right) {
		return (left != right) ? Visibility.Collapsed : Visibility.Visible;
	}

	private void OnConfigurationNavViewSelectionChanged(NavigationView sender, NavigationViewSelectionChangedEventArgs args) {
		if ( args.SelectedItemContainer != null ) {
			ViewModel.SelectedButtonsConfiguration = (ButtonsConfiguration)args.SelectedItemContainer.Tag!;
		}
	}

	/// <summary>
	/// Rounds to 0.1 with half-up rounding and shows one integer and one fraction digit, so 1.25 is
	/// displayed as 1.3.
	/// </summary>
	private static void SetNumberBoxNumberFormatter(NumberBox numberBox) {
		IncrementNumberRounder rounder = new() {
			Increment = 0.1,
			RoundingAlgorithm = RoundingAlgorithm.RoundHalfUp
		};
		DecimalFormatter formatter = new() {
			IntegerDigits = 1,
			FractionDigits = 1,
			NumberRounder = rounder
		};
		numberBox.NumberFormatter = formatter;
	}

	private void AmbientTemperatureOffsetNumberBox_ValueChanged(NumberBox sender, NumberBoxValueChangedEventArgs args) {
		// A cleared box reports NaN. Resetting to 0 raises ValueChanged again with 0.
		if ( double.IsNaN(args.NewValue) ) {
			sender.Value = 0.0d;
		}
	}

	private void PortNumberBox_ValueChanged(NumberBox sender, NumberBoxValueChangedEventArgs args) {
		if ( _portNumberBoxReady < 4 ) {
			return;
		}
		if ( double.IsNaN(args.NewValue) ) {
			sender.Value = sender.Minimum;
		}
		// The box value is inverted against 11, so a box showing 3 stores a limit of 8. Tags 1 to
		// 4 map to port indices 3, 4, 1 and 2, and any other tag writes nothing.
		double value = 11 - sender.Value;
		switch ( (int)sender.Tag ) {
		case 1:
			ViewModel.CurrentPorts![3].CurrentLimit = value;
			break;
		case 2:
			ViewModel.CurrentPorts![4].CurrentLimit = value;
			break;
		case 3:
			ViewModel.CurrentPorts![1].CurrentLimit = value;
			break;
		case 4:
			ViewModel.CurrentPorts![2].CurrentLimit = value;
			break;
		}
	}

	private void PortNumberBox_Loaded(object sender, RoutedEventArgs e) {
		_portNumberBoxReady += 1;
	}

	private void OnPageUnloaded(object sender, RoutedEventArgs e) {
		ViewModel.ApplyMaxCurrents();
	}
}
