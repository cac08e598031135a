using CommunityToolkit.Mvvm.DependencyInjection;
using EagleManager.Contracts.Services;
using EagleManager.ViewModels;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;

namespace EagleManager.Views;

/// <summary>
/// Home page for the Eagle2 and Eagle3: ports, USB ports, probe, power source and network.
/// </summary>
public sealed partial class Eagle3Page : Page
{
    public Eagle3ViewModel ViewModel { get; }

    public Eagle3Page()
    {
        // Resolved before InitializeComponent, because x:Bind reads ViewModel while the page
        // initializes.
        ViewModel = Ioc.Default.GetRequiredService<Eagle3ViewModel>();
        InitializeComponent();
    }

    protected override async void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        await ViewModel.InitializeAsync();
    }

    protected override async void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        // Coming back builds a new page and view model, so this one stops its polls and server.
        await ViewModel.FinalizeAsync();
        ViewModel.Dispose();
    }

    private async void OnPowerButtonClick(object sender, RoutedEventArgs e)
    {
        // The dialog names what the power button does; only OK carries it out. The update check
        // matters only before a shutdown.
        PowerDialog.Title = ViewModel.PowerButtonFunction.ToString();
        WindowsUpdateCheckDialog.Visibility = ViewModel.PowerButtonFunction == PowerButtonFunction.Shutdown ? Visibility.Visible : Visibility.Collapsed;
        if (await PowerDialog.ShowAsync() == ContentDialogResult.Primary)
        {
            await ViewModel.PressPowerButtonAsync();
        }
    }

    private async void OnSettingsButtonClick(object sender, RoutedEventArgs e)
    {
        ContentFrame.Navigate(typeof(Eagle3SettingsPage), SettingsDialog, new SuppressNavigationTransitionInfo());
        await SettingsDialog.ShowAsync();
    }

    private void OnGhostModeToggleSwitchToggled(object sender, RoutedEventArgs e)
    {
        // The switch also moves when the stored state is loaded; only a change by the user is
        // kept.
        if (!ViewModel.IsGhostModeActiveInitializedByCode)
        {
            ViewModel.SetGhostModeActiveAsync(GhostModeToggleSwitch.IsOn);
        }
    }

    private void FwUpdateDiscard_Click(object sender, RoutedEventArgs e)
    {
        ViewModel.DiscardNotification(sender, e);
        ViewModel.IsGhostModeFWInfoOpen = false;
    }

    private async void OnConnectEccoButtonClick(object sender, RoutedEventArgs e)
    {
        await ViewModel.Ecco.SetActiveAsync(true);
    }

    private async void OnEccoCalibrateButtonClick(object sender, RoutedEventArgs e)
    {
        await ViewModel.Ecco.CalibrateAsync();
    }
}
