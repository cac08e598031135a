/*
 * A port button that shows a VoltagePortViewModel and lets the user edit it. Right-tapping fills a
 * dialog with the port's name and voltage, and accepting the dialog writes both back. The inactive
 * and active buttons switch the port on or off, and exceptions from these async view-model calls
 * are dropped.
 */
using System;
using EagleManager.ViewModels;
using EagleManager.Views.Charts;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media.Animation;

namespace EagleManager.Controls;

public sealed partial class VoltagePortButton : PortButton
{
    /// <summary>
    /// Registered with no metadata, so the default is null and no change callback runs.
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
        nameof(ViewModel),
        typeof(VoltagePortViewModel),
        typeof(VoltagePortButton),
        null
    );

    public VoltagePortViewModel ViewModel
    {
        get => (VoltagePortViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public VoltagePortButton()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Returns Visible only when both statuses are equal, otherwise Collapsed.
    /// </summary>
    private Visibility DisplayIf(VoltagePortStatus left, VoltagePortStatus right)
    {
        return left == right ? Visibility.Visible : Visibility.Collapsed;
    }

    private async void OnButtonRightTapped(object sender, RightTappedRoutedEventArgs e)
    {
        EditLabelTextBox.Text = ViewModel.DisplayName;
        EditLabelTextBox.SelectAll();

        VoltageNumberBox.Value = ViewModel.VoltageSetting;

        var result = await VoltageDialog.ShowAsync();
        if (result == ContentDialogResult.Primary)
        {
            // The name is written before the voltage call, so it is kept even if that call throws.
            ViewModel.DisplayName = EditLabelTextBox.Text;
            try
            {
                await ViewModel.SetVoltageSettingAsync(VoltageNumberBox.Value);
            }
            catch (Exception)
            {
                // ignored
            }
        }
    }

    private async void OnInactiveButtonClick(object sender, RoutedEventArgs e)
    {
        try
        {
            await ViewModel.SetActiveAsync(true);
        }
        catch (Exception)
        {
            // ignored
        }
    }

    private async void OnActiveButtonClick(object sender, RoutedEventArgs e)
    {
        try
        {
            await ViewModel.SetActiveAsync(false);
        }
        catch (Exception)
        {
            // ignored
        }
    }

    private void OnVoltageDialogOpened(ContentDialog sender, ContentDialogOpenedEventArgs args)
    {
        // Runs on every opening with no transition, so the frame shows the current view model's
        // chart.
        ChartFrame.Navigate(typeof(VoltagePortChartPage), ViewModel.Chart, new SuppressNavigationTransitionInfo());
    }
}
