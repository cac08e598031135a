/*
 * An input-port button control exposes its InputPortViewModel through a dependency property and
 * lets the user rename the port from a dialog on right-tap. Each rename handler preloads and
 * selects the current name and writes it back only on the primary result. The input variant then
 * saves settings through the view model.
 */
using EagleManager.ViewModels;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using System;

namespace EagleManager.Controls {
    public sealed partial class InputPortButton : PortButton {
        public InputPortViewModel ViewModel {
            get => (InputPortViewModel)GetValue(ViewModelProperty);
            set => SetValue(ViewModelProperty, value);
        }

        public static readonly DependencyProperty ViewModelProperty =
            DependencyProperty.Register(nameof(ViewModel), typeof(InputPortViewModel), typeof(InputPortButton), null);

        public InputPortButton() {
            InitializeComponent();
        }

        /// <summary>
        /// Collapsed rather than Hidden removes the element from layout when the two statuses
        /// differ.
        /// </summary>
        private Visibility DisplayIf(InputPortStatus left, InputPortStatus right) {
            return left == right ? Visibility.Visible : Visibility.Collapsed;
        }

        private async void OnButtonRightTapped(object sender, RightTappedRoutedEventArgs e) {

            EditLabelTextBox.Text = ViewModel.DisplayName;
            // Selecting all text lets typing replace the old name at once.
            EditLabelTextBox.SelectAll();
            ContentDialogResult result = await InputDialog.ShowAsync();

            // Any other result, such as cancel, leaves the name unchanged.
            if (result == ContentDialogResult.Primary) {
                ViewModel.DisplayName = EditLabelTextBox.Text;
            }
        }

        private async void OnInputRightTapped(object sender, RightTappedRoutedEventArgs e) {
            EditLabelTextBox.Text = ViewModel.DisplayName;
            EditLabelTextBox.SelectAll();
            ContentDialogResult result = await InputDialog.ShowAsync();

            if (result == ContentDialogResult.Primary) {
                ViewModel.DisplayName = EditLabelTextBox.Text;

                // Exceptions are swallowed, so the new name stays in the view model even if saving
                // fails.
                try {
                    await ViewModel.SetInputSettingAsync();
                } catch (Exception) {
                    // Ignore errors
                }
            }
        }

        private void OnInputClosing(ContentDialog sender, ContentDialogClosedEventArgs args) {
            ViewModel.Closing();
        }

        private async void OnInputDialogOpened(ContentDialog sender, ContentDialogOpenedEventArgs args) {
            await ViewModel.GetInputButtonSettingAsync();
        }
    }
}
