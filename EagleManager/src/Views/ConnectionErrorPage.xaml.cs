/*
 * Shows the ErrorDialog content dialog as soon as it loads, so the page exists only to present
 * that dialog.
 */
namespace EagleManager.Views
{
    using System;
    using Microsoft.UI.Xaml;
    using Microsoft.UI.Xaml.Controls;
    using Microsoft.UI.Xaml.Documents;
    using LiveChartsCore.SkiaSharpView;
    
    public sealed partial class ConnectionErrorPage : global::Microsoft.UI.Xaml.Controls.Page
    {
        public ConnectionErrorPage()
        {
            this.InitializeComponent();
        }

        async private void OnErrorDialogLoaded(object sender, RoutedEventArgs e)
        {
            // The dialog's result is not read; the handler just waits until it closes.
            await ErrorDialog.ShowAsync();

            return;
        }
    }
}
