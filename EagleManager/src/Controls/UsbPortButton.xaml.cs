/*
 * Shows a USB port button bound to a UsbPortViewModel, letting the user rename the port with a
 * right tap and switch it on or off with clicks. Every handler reads ViewModel, so it must be set
 * before the user interacts.
 */
using EagleManager.ViewModels;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using System;
using System.ComponentModel;

namespace EagleManager.Controls;

public sealed partial class UsbPortButton : PortButton
{
    /// <summary>
    /// Registered with null metadata, so it has no default value and no change callback.
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty =
        DependencyProperty.Register(
            nameof(ViewModel),
            typeof(UsbPortViewModel),
            typeof(UsbPortButton),
            null);

    public UsbPortViewModel ViewModel
    {
        get => (UsbPortViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public UsbPortButton()
    {
        InitializeComponent();
    }

    private async void OnButtonRightTapped(object sender, RightTappedRoutedEventArgs e)
    {
        EditLabelTextBox.Text = ViewModel.DisplayName;
        // Selecting all lets typing replace the old name at once.
        EditLabelTextBox.SelectAll();

        var result = await EditLabelDialog.ShowAsync();
        if (result == ContentDialogResult.Primary)
        {
            // Only the primary button saves the new name; any other result leaves it unchanged.
            ViewModel.DisplayName = EditLabelTextBox.Text;
        }
    }

    private async void OnInactiveButtonClick(object sender, RoutedEventArgs e)
    {
        try
        {
            // Exceptions are caught because an async void handler has no caller to receive them.
            await ViewModel.SetActiveAsync(true);
        }
        catch (Exception)
        {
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
        }
    }
}
