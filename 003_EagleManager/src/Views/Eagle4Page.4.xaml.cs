using EagleManager.ViewModels;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using System;
using System.IO.Ports;
using System.Management;
using System.Threading.Tasks;
using Windows.Services.Maps;


namespace EagleManager.Views
{
    public sealed partial class Eagle4Page : Page
    {
        public Eagle4Page()
        {
            this.InitializeComponent();

            // The page owns this serial interface and releases it in Dispose; the view model only
            // receives it.
            Serial = new StationSerialInterface();

            ViewModel = new DashboardViewModel(Serial);

            // Bindings.Update re-evaluates compiled bindings now that ViewModel is set after
            // InitializeComponent.
            this.Bindings.Update();
        }

        public void Dispose()
        {
            Serial?.Dispose();
        }
        /// <summary>
        /// Shows the message in the given InfoBar, always as an error.
        /// </summary>
        async Task ShowDialog(InfoBar v, string t, string m, bool closing = false)
        {
            try
            {
                v.Severity = InfoBarSeverity.Error;
                v.Title = t;
                v.Message = m;
                v.IsOpen = true;
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Copies the clicked label's text into the dialog and writes the edit back only when the
        /// primary button is chosen; cancelling leaves the label unchanged.
        /// </summary>
        private async void EditLabel(object sender, PointerRoutedEventArgs e)
        {
            var text = sender as TextBlock;
            EditLabelTextBox.Text = text.Text;
            EditLabelTextBox.SelectAll();
            var result = await EditLabelDialog.ShowAsync();
            if (result == ContentDialogResult.Primary)
            {
                text.Text = EditLabelTextBox.Text;
            }
        }
    }
}
