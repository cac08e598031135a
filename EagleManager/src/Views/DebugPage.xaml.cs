/*
 * Gives a manual console for the board service resolved from the shared Ioc container. Typed text
 * is sent as a command, and each string raised through DataReceived is appended with a time stamp.
 * The handler is attached on arrival and detached when leaving, so only the shown page collects
 * replies.
 */
namespace EagleManager.Views
{
    using System;
    using CommunityToolkit.Mvvm.DependencyInjection;
    using Microsoft.UI.Dispatching;
    using Microsoft.UI.Xaml;
    using Microsoft.UI.Xaml.Controls;
    using Microsoft.UI.Xaml.Documents;
    using Microsoft.UI.Xaml.Navigation;
    using Microsoft.UI.Xaml.Media;
    using Microsoft.UI.Xaml.Media.Imaging;
    using LiveChartsCore.SkiaSharpView;
    using EagleManager.Contracts.Services;
    
    public sealed partial class DebugPage : global::Microsoft.UI.Xaml.Controls.Page
    {
        private IEagleBoardService _eagleBoard;

        public DebugPage()
        {
            this.InitializeComponent();

            _eagleBoard = Ioc.Default.GetService<IEagleBoardService>();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // Pairs with the removal in OnNavigatingFrom; without it the handler would stay
            // attached after leaving the page.
            _eagleBoard.DataReceived += OnEagleBoardDataReceived;
        }

        protected override void OnNavigatingFrom(NavigatingCancelEventArgs e)
        {
            base.OnNavigatingFrom(e);

            _eagleBoard.DataReceived -= OnEagleBoardDataReceived;
        }

        private void OnEagleBoardDataReceived(object sender, string e)
        {
            // The update is queued on the page's DispatcherQueue so the TextBlock is changed on
            // its UI thread, whatever thread raised the event. For example, "OK" received at
            // 14:05:09 appends "OK - 14:05:09" and a newline.
            DispatcherQueue.TryEnqueue(() => AnswersTextBlock.Text += $"{e} - {DateTime.Now:T}\n");
        }

        private void OnSendCommandButtonClick(object sender, RoutedEventArgs e)
        {
            // The text box contents are passed as they are, including empty text.
            _eagleBoard.SendCommand(CommandTextBox.Text);
        }

        private void OnClearAnswersButtonClick(object sender, RoutedEventArgs e)
        {
            AnswersTextBlock.Text = string.Empty;
        }
    }
}
