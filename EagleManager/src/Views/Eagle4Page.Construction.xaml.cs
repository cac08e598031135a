/*
 * Resolves its view model from the app's service container, forwards disposal to it, reports
 * errors through an InfoBar and lets the user rename a tapped label through a dialog.
 */
using CommunityToolkit.Mvvm.DependencyInjection;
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
            // Resolved before InitializeComponent, because x:Bind reads ViewModel while the page
            // initializes.
            ViewModel = Ioc.Default.GetRequiredService<Eagle4ViewModel>();

            this.InitializeComponent();
        }

        /// <summary>
        /// Forwards disposal to the view model resolved in the constructor.
        /// </summary>
        public void Dispose()
        {
            ViewModel.Dispose();
        }
        /// <summary>
        /// Severity is forced to Error whatever the caller passes, and title and message are set
        /// before IsOpen so the bar opens with its final text.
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
        private async void OnLabelTextBlockTapped(object sender, TappedRoutedEventArgs e)
        {
            var text = sender as TextBlock;
            // The current label text is preselected, so typing replaces it outright.
            EditLabelTextBox.Text = text.Text;
            EditLabelTextBox.SelectAll();
            var result = await EditLabelDialog.ShowAsync();
            // Only the primary button commits; cancelling leaves the label unchanged.
            if (result == ContentDialogResult.Primary)
            {
                text.Text = EditLabelTextBox.Text;
            }
        }
    }
}
