/*
 * A WinUI button control that shows an output port's state and lets the user rename the port
 * through a dialog, working on a view model held in a dependency property. Right-tapping fills the
 * text box with the current name and shows the dialog. Opening the dialog asks the view model to
 * load settings, the primary button stores and saves the new name, and closing calls the view
 * model's Closing. Clicking the active button deactivates the port.
 */
using EagleManager.Models;
using EagleManager.Pages;
using EagleManager.ViewModels;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using System;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Windows.ApplicationModel.Contacts;
using Windows.Foundation;
using Windows.Foundation.Collections;

namespace EagleManager.Controls;

#pragma warning disable 419

public sealed partial class OutputPortButton : PortButton
{
    public OutputPortViewModel ViewModel
    {
        get => (OutputPortViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public static readonly DependencyProperty ViewModelProperty =
        DependencyProperty.Register(nameof(ViewModel), typeof(OutputPortViewModel), typeof(OutputPortButton), null);

    public OutputPortButton()
    {
        InitializeComponent();
    }

    Visibility  DisplayIf(OutputPortStatus left, OutputPortStatus right)
    {
        // Collapsed removes the element from layout, so only the element matching the status takes
        // space.
        return left == right ? Visibility.Visible : Visibility.Collapsed;
    }

    bool TrueIf(OutputPortStatus left, OutputPortStatus right)
    {
        return left == right ? true : false;
    }

    void OnClosing(ContentDialog sender, ContentDialogClosedEventArgs args)
    {
        ViewModel.Closing();
    }

    async void OnButtonRightTapped(object sender, RightTappedRoutedEventArgs e)
    {
        EditLabelTextBox.Text = ViewModel.DisplayName;
        // Selecting everything lets typing replace the old name outright.
        EditLabelTextBox.SelectAll();

        // Any result other than Primary leaves DisplayName unchanged.
        if (await OutputDialog.ShowAsync() == ContentDialogResult.Primary)
        {
            ViewModel.DisplayName = EditLabelTextBox.Text;
            try
            {
                await ViewModel.SetOutputSettingAsync();
            }
            catch (Exception)
            {}
        }
    }

    void OnInactiveButtonClick(object sender, RoutedEventArgs e)
    {
    }

    async void OnActiveButtonClick(object sender, RoutedEventArgs e)
    {
        try
        {
            // False asks the view model to make the port inactive.
            await ViewModel.SetActiveAsync(false);
        }
        catch (Exception)
        {
        }
    }

    async void OnOutputDialogOpened(ContentDialog sender, ContentDialogOpenedEventArgs args)
    {
        await ViewModel.GetOutputButtonSettingAsync();
    }
}
