/*
 * Starts the application: it creates a documents subfolder, builds the dependency-injection
 * container, sets up charts and localization, creates the main window, tries to connect to the
 * board, and then shows either the home page or a connection-error page. The container is built
 * from the hardware model detected at startup, which selects the board and HTTP server
 * implementations. Order matters: the data folder must exist before services are configured, and
 * the localizer needs the registered preferences service. Every later lookup goes through the
 * static `Ioc.Default` provider.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.DependencyInjection;
using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;
using EagleManager.Data;
using EagleManager.Extensions;
using LiveChartsCore;
using LiveChartsCore.SkiaSharpView;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media.Animation;
using Windows.Storage;
using WinUI3Localizer;

namespace EagleManager;

// To learn more about WinUI 3, see https://docs.microsoft.com/windows/apps/winui/winui3/.
public partial class App : Application
{
    // ReSharper disable once MemberCanBePrivate.Global
    public static readonly string FolderPath = Path.GetDirectoryName(Environment.ProcessPath);

    /// <summary>
    /// Created in OnLaunched only after the services and localizer are ready, so it is null until
    /// then.
    /// </summary>
    private MainWindow _mainWindow;

    /// <summary>
    /// Initializes the singleton application object.  This is the first line of authored code
    /// executed, and as such is the logical equivalent of main() or WinMain().
    /// </summary>
    public App()
    {
        InitializeComponent();
        // The static services setup reads `Current.DataFolder`, so this must be set before
        // OnLaunched runs.
        Current = this;
        UnhandledException += OnAppUnhandledException;
    }

    public static new App Current { get; private set; }

    /// <summary>
    /// Resolves against the executable's directory, not the working directory, so it works whatever
    /// folder the process starts in.
    /// </summary>
    public readonly string IconPath = Path.Combine(FolderPath, "Assets", "Icons", "EagleManagerXIcon.ico");

    public StorageFolder DataFolder { get; private set; }
    /// <summary>
    /// Set from the command-line flags in OnLaunched after the window is created, so it is false
    /// while the window is being constructed.
    /// </summary>
    public bool IsEyeCalibrationEnabled { get; private set; }
    public bool IsDebugEnabled { get; private set; }

    /// <summary>
    /// Number of connection attempts; each attempt is followed by a one-second pause, so five
    /// failures take at least five seconds before the error page appears.
    /// </summary>
    private int EAGLE_CONNECTION_ATTEMPTS = 5;

    /// <summary>
    /// The container may not be configured yet when this runs, for example if an exception occurs
    /// before OnLaunched finishes, so the logger is looked up with GetService and used with null
    /// checks.
    /// </summary>
    private void OnAppUnhandledException(object sender, Microsoft.UI.Xaml.UnhandledExceptionEventArgs e)
    {
        // This code is called when an app throws an exception that is not handled
        var log = Ioc.Default.GetService<ILogService>();
        log?.Write("Unhandled exception occurred");
        log?.Write(e.Exception);
    }

    protected override async void OnLaunched(LaunchActivatedEventArgs args)
    {
        // OpenIfExists reuses the folder on later launches instead of failing when it already
        // exists.
        DataFolder = await Windows.Storage.KnownFolders.DocumentsLibrary
            .CreateFolderAsync("EAGLE Manager X", CreationCollisionOption.OpenIfExists);
        // Requires DataFolder to be set, because service setup creates the log and settings files
        // inside it.
        Ioc.Default.ConfigureServices(await ConfigureServicesAsync());

        ConfigureLiveCharts();
        // Must come after the container is configured, because choosing the default language
        // resolves IPreferencesService.
        await InitializeLocalizer();

        _mainWindow = new MainWindow();

        // The first element is normally the program path, so Contains only tests for the exact
        // tokens passed as arguments.
        var args2 = Environment.GetCommandLineArgs();
        IsEyeCalibrationEnabled = args2.Contains("eyecalib");
        IsDebugEnabled = args2.Contains("debug");

        var log = Ioc.Default.GetRequiredService<ILogService>();
        log.Write($"Starting EAGLE Manager X version {Eagle.ManagerVersion} on {Eagle.SerialNumber}");

        var connection = Ioc.Default.GetService<IEagleBoardService>();

        var attempts = EAGLE_CONNECTION_ATTEMPTS;
        var isConnected = false;
        // For example, with five attempts where the third succeeds, the loop stops after three
        // tries and about three seconds of delay.
        while (!isConnected && attempts > 0)
        {
            isConnected = await connection.TryConnectAsync();
            attempts--;
            await Task.Delay(1000);
        }

        if (isConnected)
        {
            try
            {
                // A short beep confirms the connection; any failure here is ignored and does not
                // stop navigation to the home page.
                await connection.PlayBeepAsync(100);
            }
            catch (Exception e)
            {
            }

            _mainWindow.NavigateTo(MainWindowPage.Home, new EntranceNavigationTransitionInfo());
        }
        else
        {
            _mainWindow.NavigateTo(MainWindowPage.ConnectionError, new SuppressNavigationTransitionInfo());
        }

        // The window is shown only after a page has been chosen, so the first frame is already the
        // home page or the error page.
        _mainWindow.Activate();
        _mainWindow.Maximize();
    }

    private static async Task<IServiceProvider> ConfigureServicesAsync()
    {
        var services = new ServiceCollection();

        var logFolder = await Current.DataFolder.CreateFolderAsync("Logs", CreationCollisionOption.OpenIfExists);
        // The file name is a timestamp to the second, so each launch writes to a new log.
        var logFile = await logFolder.CreateFileAsync(DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".log");
        var logService = new Services.LogService(logFile);
        services.AddSingleton<ILogService>(logService);

        // Settings are loaded before registration so every consumer gets an already-initialized
        // instance that shares the logger.
        var settingsFile = await Current.DataFolder.CreateFileAsync("settings.json", CreationCollisionOption.OpenIfExists);
        var settings = new Services.SettingsService(settingsFile, logService);
        await settings.InitializeAsync();
        services.AddSingleton<ISettingsService>(settings);

        services.AddSingleton<IPreferencesService, Services.PreferencesService>();
        services.AddSingleton<IAccessPointService, Services.AccessPointService>();
        services.AddSingleton<IConnectivityInfoService, Services.ConnectivityInfoService>();
        services.AddSingleton<IJalletixDevicesService, Services.JALLETIXDevicesService>();
        services.AddSingleton<IWifiDevicesSearcherService, Services.WiFiDevicesSearcherService>();
        services.AddSingleton<ICOMGhostDevicesSearcherService, Services.COMGhostDevicesSearcherService>();

        // The detected model is applied only when a device is found with a non-default model other
        // than Eagle4; otherwise Eagle.Model keeps whatever value it already had.
        var eagle = JALLETIXUtils.searchEagle();
        if (eagle is not null && eagle.eagleModel != default && eagle.eagleModel != EagleModel.Eagle4)
            Eagle.SetModel(eagle);

        // Eagle2 and Eagle3 share the Eagle3 board and server; any model not listed, including
        // Eagle4, falls back to the base implementations.
        switch (Eagle.Model)
        {
            case EagleModel.Eagle2:
            case EagleModel.Eagle3:
                services.AddSingleton<IEagleBoardService, Services.Boards.Eagle3Board>();
                services.AddSingleton<IHttpServerService, Services.HttpServer3Service>();
                break;
            case EagleModel.Eagle5:
                services.AddSingleton<IEagleBoardService, Services.Boards.Eagle5Board>();
                services.AddSingleton<IHttpServerService, Services.HttpServer5Service>();
                break;
            case EagleModel.Eagle6:
                services.AddSingleton<IEagleBoardService, Services.Boards.Eagle6Board>();
                services.AddSingleton<IHttpServerService, Services.HttpServer6Service>();
                break;
            default:
                services.AddSingleton<IEagleBoardService, Services.Boards.EagleBoard>();
                services.AddSingleton<IHttpServerService, Services.HttpServerService>();
                break;
        }

        // History export is left out for Eagle2 and Eagle3, so resolving IHistoryExportService on
        // those models returns nothing.
        if (Eagle.Model is not (EagleModel.Eagle2 or EagleModel.Eagle3))
            services.AddSingleton<IHistoryExportService, Services.HistoryExportService>();
        services.AddSingleton<IEccoBoardService, Services.Boards.EccoBoard>();
        services.AddSingleton<IHistoryService, Services.HistoryService>();
        services.AddSingleton<IEntityService, Services.Entities.EntityService>();
        services.AddSingleton<IPowerSourceService, Services.PowerSourceService>();
        services.AddSingleton<IInterfaceLockService, Services.InterfaceLockService>();
        services.AddSingleton<IButtonsConfigurationService, Services.ButtonsConfigurationService>();
        services.AddSingleton<IPowerButtonService, Services.PowerButtonService>();
        services.AddSingleton<IFirmwareUpdateService, Services.FirmwareUpdateService>();
        services.AddSingleton<IMQTTMapPublisherService, Services.MQTTMapPublisherNullService>();

        // The system date-time service is registered only on GPS-equipped hardware.
        if (Eagle.HasGps)
            services.AddSingleton<ISystemDateTimeService, Services.SystemDateTimeService>();

        // View models are transient, so each resolution creates a fresh instance, while the
        // services above are shared singletons.
        services.AddTransient<ViewModels.Eagle3ViewModel>();
        services.AddTransient<ViewModels.EagleLeViewModel>();
        services.AddTransient<ViewModels.Eagle4ViewModel>();
        services.AddTransient<ViewModels.Eagle5ViewModel>();
        services.AddTransient<ViewModels.Eagle6ViewModel>();
        services.AddTransient<ViewModels.GpsDataViewModel>();
        services.AddTransient<ViewModels.SettingsViewModel>();
        services.AddTransient<ViewModels.Settings6ViewModel>();
        services.AddTransient<ViewModels.PowerSourceViewModel>();
        services.AddTransient<ViewModels.AccessPointViewModel>();
        services.AddTransient<ViewModels.ConnectivityInfoViewModel>();
        services.AddTransient<ViewModels.Charts.PowerSourceChartViewModel>();
        services.AddTransient<ViewModels.Charts.LongPowerSourceChartViewModel>();
        services.AddTransient<ViewModels.Charts.MotionChartViewModel>();

        services.AddTransient<ViewModels.Calibration.CalibrationViewModel>();
        services.AddTransient<ViewModels.Calibration.MotionCalibrationViewModel>();
        services.AddTransient<ViewModels.Calibration.CompassCalibrationViewModel>();

        services.AddTransient<ViewModels.FirmwareUpdateViewModel>();

        services.AddTransient<ViewModels.JalletixDevicesViewModel>();

        return services.BuildServiceProvider();
    }

    private static void ConfigureLiveCharts()
    {
        // Maps each HistoryRecord<double> to a point whose X is the record's DateTime in ticks and
        // whose Y is its value, so charts can plot history series directly.
        LiveCharts.Configure(config =>
            config
                .AddSkiaSharp()
                .AddDefaultMappers()
                .AddLightTheme()
                .HasMap<HistoryRecord<double>>((model, index) => new LiveChartsCore.Kernel.Coordinate(model.DateTime.Ticks, model.Value)));
    }

    private static async Task InitializeLocalizer()
    {
        // The string resource folder sits next to the executable, like the icon path.
        var stringsPath = Path.Combine(FolderPath, "Strings");

        await new LocalizerBuilder()
            .AddStringResourcesFolderForLanguageDictionaries(stringsPath)
            .SetOptions(options =>
            {
                // Maps the stored language preference to a culture code; any value not listed
                // falls back to en-US.
                options.DefaultLanguage = Ioc.Default.GetRequiredService<IPreferencesService>().Language switch
                {
                    Language.English => "en-US",
                    Language.Italian => "it-IT",
                    Language.German => "de-DE",
                    Language.French => "fr-FR",
                    Language.Spanish => "es-ES",
                    Language.Japanese => "ja",
                    _ => "en-US"
                };
            })
            .Build();
    }
}
