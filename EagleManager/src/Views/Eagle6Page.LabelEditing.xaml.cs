/*
 * Tapping a label opens a dialog filled with its text, and only the dialog's primary button writes
 * the edited text back to that label.
 */
using Microsoft.UI.Xaml.Controls;

namespace EagleManager.Views;

public sealed partial class Eagle6Page : Page
{
    private async void OnLabelTextBlockTapped(object sender, Microsoft.UI.Xaml.Input.TappedRoutedEventArgs e)
    {
        EditLabelTextBox.Text = ((TextBlock)sender).Text;
        // Selecting all means the first keystroke replaces the old text.
        EditLabelTextBox.SelectAll();

        var result = await EditLabelDialog.ShowAsync();
        if (result == ContentDialogResult.Primary)
        {
            ((TextBlock)sender).Text = EditLabelTextBox.Text;
        }
    }
}
