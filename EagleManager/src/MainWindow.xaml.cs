/*
 * Hosts the app's navigation shell. The constructor registers itself as Current, draws content
 * into the title bar, and picks the Home page type once from Eagle.Model. Selection changes in the
 * navigation view are turned into a MainWindowPage value, mapped to a page type, and shown in
 * ContentFrame. Closing the window disposes the device service and writes a log entry.
 */
using EagleManager.Contracts.Services;
using EagleManager.Extensions;
using EagleManager.Views;
using EagleManager.Views.Calibration;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Animation;
using System;
using CommunityToolkit.Mvvm.DependencyInjection;

namespace EagleManager;

public sealed partial class MainWindow : Window
{
    private readonly Type _eaglePageType;

    /// <summary>
    /// This is null until the first MainWindow is constructed, so it must not be read before then.
    /// </summary>
    public static MainWindow Current { get; private set; } = null!;

    public MainWindow()
    {
        InitializeComponent();

        Title = $"EAGLE Manager X";
        Current = this;

        //only show icon and text in Windows title bar
        ExtendsContentIntoTitleBar = true;
        SetTitleBar(TitleBar);

        this.SetIcon(App.Current.IconPath);

        // Stored once in a readonly field, so a later Eagle.SetModel call doesn't change which
        // page Home opens in this window. Unknown models fall back to InvalidEaglePage.
        _eaglePageType = Eagle.Model switch
        {
            EagleModel.None => typeof(InvalidEaglePage),
            EagleModel.Eagle2 => typeof(Eagle3Page),
            EagleModel.Eagle3 => typeof(Eagle3Page),
            EagleModel.Eagle4 => typeof(Eagle4Page),
            EagleModel.Eagle5 => typeof(Eagle5Page),
            EagleModel.Eagle6 => typeof(Eagle6Page),
            EagleModel.EagleLe => typeof(EagleLePage),
            _ => typeof(InvalidEaglePage)
        };

        Closed += MainWindow_Closed;
    }

    private void MainWindow_Closed(object sender, WindowEventArgs args)
    {
        // The device service is disposed before the log entry is written.
        Ioc.Default.GetRequiredService<IJalletixDevicesService>().Dispose();
        Ioc.Default.GetRequiredService<ILogService>().Write("Main window closed");
    }

    private void OnNavViewSelectionChanged(NavigationView sender, NavigationViewSelectionChangedEventArgs args)
    {
        if (args.IsSettingsSelected)
        {
            NavigateTo(MainWindowPage.Settings, args.RecommendedNavigationTransitionInfo, true);
        }
        else if (args.SelectedItemContainer is not null)
        {
            // Unboxing the Tag throws InvalidCastException unless the item's Tag holds a
            // MainWindowPage.
            NavigateTo((MainWindowPage)args.SelectedItemContainer.Tag, args.RecommendedNavigationTransitionInfo, true);
        }
    }

    private void NavigateTo(MainWindowPage page, NavigationTransitionInfo transitionInfo, bool itemSelected)
    {
        // Any page value not listed here throws NotImplementedException.
        Type targetPageType = page switch
        {
            MainWindowPage.Home => _eaglePageType,
            MainWindowPage.EyeCalibration => typeof(CalibrationPage),
            MainWindowPage.Debug => typeof(DebugPage),
            MainWindowPage.Settings => typeof(Eagle4SettingsPage),
            MainWindowPage.ConnectionError => typeof(ConnectionErrorPage),
            MainWindowPage.FirmwareUpdate => typeof(FirmwareUpdatePage),
            MainWindowPage.SQMMap => typeof(SqmMapPage),
            MainWindowPage.SQMMapNotAvailable => typeof(SqmMapNotAvailablePage),
            MainWindowPage.CompassCalibration => typeof(CompassCalibrationPage),
            _ => throw new NotImplementedException(),
        };
        // If that page is already shown, navigation is skipped, so selecting the current item
        // again doesn't reload it.
        if (targetPageType != ContentFrame.CurrentSourcePageType)
        {
            ContentFrame.Navigate(targetPageType, null, transitionInfo);
        }
    }

    /// <summary>
    /// Lets other code switch pages, for example to ConnectionError, without going through the
    /// navigation view.
    /// </summary>
    public void NavigateTo(MainWindowPage page, NavigationTransitionInfo transitionInfo)
    {
        NavigateTo(page, transitionInfo, false);
    }
}
