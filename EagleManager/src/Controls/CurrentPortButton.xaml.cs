using CommunityToolkit.Mvvm.Input;
using EagleManager.ViewModels;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Shapes;
using System;
using Windows.Foundation;
using Windows.Foundation.Collections;

namespace EagleManager.Controls
{
    /// <summary>
    /// A button that displays information about a target physical port.
    /// </summary>
    public sealed partial class CurrentPortButton : PortButton
    {
        /// <summary>
        /// Identifies the <see cref="ViewModel"/> dependency property
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty =
            DependencyProperty.Register(nameof(ViewModel), typeof(CurrentPortViewModel), typeof(CurrentPortButton), null);

        /// <summary>
        /// Gets the current <see cref="CurrentPortViewModel"/> instance to use
        /// </summary>
        public CurrentPortViewModel ViewModel
        {
            // This defaults to null, and the handlers below use it unchecked, so it must be set
            // before the control is used.
            get => (CurrentPortViewModel)GetValue(ViewModelProperty);
            set => SetValue(ViewModelProperty, value);
        }

        /// <summary>
        /// Creates a new <see cref="CurrentPortButton"/> instance.
        /// </summary>
        public CurrentPortButton()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Shows the label editing dialog when invoked.
        /// </summary>
        /// <param name="sender">The sender <see cref="Button"/> instance.</param>
        /// <param name="e">The input event arguments.</param>
        private async void OnButtonRightTapped(object sender, RightTappedRoutedEventArgs e)
        {
            // Prefill the box with the current name and select all of it, so typing replaces the
            // name instead of appending to it.
            EditLabelTextBox.Text = ViewModel.DisplayName;
            EditLabelTextBox.SelectAll();

            // Show the dialog to edit the alias
            if (await CurrentDialog.ShowAsync() == ContentDialogResult.Primary)
            {
                // Update the alias for the device
                ViewModel.DisplayName = EditLabelTextBox.Text;
            }
        }

        /// <summary>
        /// Toggles the device active value when the button is invoked.
        /// </summary>
        /// <param name="sender">The sender <see cref="Button"/> instance.</param>
        /// <param name="e">The input event arguments.</param>
        private async void OnInactiveButtonClick(object sender, RoutedEventArgs e)
        {
            // Exceptions leaving an async void handler are rethrown on the UI dispatcher, so they
            // are caught here.
            try
            {
                // Only the button shown while IsActive is false raises this, so the request always
                // turns the port on.
                await ViewModel.SetActiveAsync(true);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Toggles the device active value when the button is invoked.
        /// </summary>
        /// <param name="sender">The sender <see cref="Button"/> instance.</param>
        /// <param name="e">The input event arguments.</param>
        private async void OnActiveButtonClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // This button is shown only while IsActive is true, so the request always turns
                // the port off.
                await ViewModel.SetActiveAsync(false);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Navigates the <see cref="Frame"/> in the dialog to the target <see cref="Page"/>.
        /// </summary>
        /// <param name="sender">The sender <see cref="ContentDialog"/> instance.</param>
        /// <param name="args">The button event arguments.</param>
        private void OnCurrentDialogOpened(ContentDialog sender, ContentDialogOpenedEventArgs args)
        {
            // The chart page gets ViewModel.Chart as its navigation parameter each time the dialog
            // opens, with no transition animation.
            ChartFrame.Navigate(typeof(Views.Charts.CurrentPortChartPage), ViewModel.Chart, new SuppressNavigationTransitionInfo());
        }
    }
}
