/*
 * A WinUI page that gets its view model from the shared service container, disposes it when
 * navigation leaves the page, toggles its choice mode from a keyboard accelerator, and returns
 * home without a transition animation when the close button is clicked.
 */
using CommunityToolkit.Mvvm.DependencyInjection;
using EagleManager.ViewModels;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;
using Windows.ApplicationModel.Core;

namespace EagleManager.Views;
public sealed partial class FirmwareUpdatePage : Page
{
    public FirmwareUpdateViewModel ViewModel { get; }

    public FirmwareUpdatePage()
    {
        // Resolved before InitializeComponent so markup that reads ViewModel during initialization
        // sees a non-null value; GetRequiredService throws if the type is not registered.
        ViewModel = Ioc.Default.GetRequiredService<FirmwareUpdateViewModel>();
        this.InitializeComponent();
    }
    protected override void OnNavigatingFrom(NavigatingCancelEventArgs e)
    {
        base.OnNavigatingFrom(e);
        // Disposed whenever navigation away starts, so the view model must not be used after this
        // page is left.
        ViewModel.Dispose();
    }

    private void KeyboardAccelerator_Invoked(KeyboardAccelerator sender, KeyboardAcceleratorInvokedEventArgs args)
    {
        ViewModel.ToggleChoiceMode();
    }

    private void CloseFirmwareUpdateModeButton_Click(object sender, RoutedEventArgs e)
    {
        // SuppressNavigationTransitionInfo makes the switch to the home page happen without an
        // animation.
        MainWindow.Current.NavigateTo(MainWindowPage.Home, new SuppressNavigationTransitionInfo());
    }
}
