/*
 * Builds the whole device page in code instead of markup: dialogs, a firmware-update info bar, a
 * toolbar, an environment-probe panel, the main unit with GPS and power readouts, and a motion
 * chart. Each control that later code must reach is stored in a field, and control events are
 * wired to the page's handler methods. Everything ends up under one root grid that becomes the
 * page content.
 */
using CommunityToolkit.WinUI.Extensions;
using EagleManager.Contracts;
using EagleManager.Controls;
using EagleManager.Devices;
using EagleManager.Files;
using EagleManager.Interfaces;
using EagleManager.Localization;
using EagleManager.Models;
using EagleManager.MotionChart;
using EagleManager.Network;
using EagleManager.Services;
using EagleManager.Settings;
using EagleManager.Utils;
using EagleManager.ViewModels;
using EagleManager.Web;
using SkiaSharp;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.Windows.AppLifecycle;
using Microsoft.Windows.AppNotifications;
using Microsoft.Windows.AppNotifications.Builder;
using System;
using System.Net.NetworkInformation;
using Windows.Foundation;
using Windows.Graphics;
using System.IO.Ports;
using System.Reflection.Emit;
using LiveChartsCore;
using LiveChartsCore.Defaults;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Painting;
using LiveChartsCore.Geo;
using Microsoft.UI.Xaml.Documents;
using System.Security.Policy;
using static System.Collections.Specialized.BitVector32;
using Windows.Devices.Geolocation;
using LiveChartsCore.SkiaSharpView.WinUI;
using LiveChartsCore.Measure;
using Microsoft.UI.Xaml.Input;
using EagleManager.AppNotifications;
using Windows.Networking.Connectivity;

#pragma warning disable CS4014

namespace EagleManager.Views;

public sealed partial class Eagle5Page : Page
{
    /// <summary>
    /// Set to the page itself at the start of InitializeComponent.
    /// </summary>
    private Page EaglePage;

    /// <summary>
    /// Each dialog is created and added to the root grid in InitializeComponent; SettingsDialog
    /// gets ContentFrame as content only later, in the content section.
    /// </summary>
    private ContentDialog EditLabelDialog;
    private ContentDialog PowerSourceDialog;
    private ContentDialog SettingsDialog;
    private ContentDialog PowerDialog;
    private ContentDialog SqmMapDialog;
    private ContentDialog GhostModeInfoDialog;

    /// <summary>
    /// The info dialog stacks these blocks in the order DoneMsg, Space, Line1, Line3, Space2,
    /// Line2, LINK, TST2, so Line3 appears above Line2.
    /// </summary>
    private TextBlock GhostModeInfoDialogDoneMsg;
    private TextBlock GhostModeInfoDialogSpace;
    private TextBlock GhostModeInfoDialogLine1;
    private TextBlock GhostModeInfoDialogLine3;
    private TextBlock GhostModeInfoDialogSpace2;
    private TextBlock GhostModeInfoDialogLine2;
    private TextBlock GhostModeInfoDialogLINK;
    private TextBlock GhostTST2;
    /// <summary>
    /// The only inline of GhostModeInfoDialogLINK; its Click runs OpenGhostInfoFile.
    /// </summary>
    private Hyperlink hyperlinkghostPdf;

    private Frame MapContentFrame;

    private TextBlock ShutdownMessageTextBlock;
    private TextBlock RebootMessageTextBlock;
    private TextBlock StandbyMessageTextBlock;

    private EagleManager.Controls.WindowsUpdateCheckDialog WindowsUpdateCheckDialog;

    private Frame ContentFrame;
    private Frame PowerSourceChartFrame;
    private TextBox EditLabelTextBox;

    /// <summary>
    /// Its content is a horizontal stack of an unnamed start-update button and this discard button;
    /// only the discard button is kept in a field.
    /// </summary>
    private InfoBar GhostFwUpdateAvail;
    private Button GhostFwUpdateAvailDiscardButton;

    private Canvas EccoPanel;
    private Grid GhostDevices;
    private Button SkyMapButton;

    private Image GhostModeImage;
    private Image GhostModeImageDark;
    private Image GhostModeImageON;
    private Image GhostModeImageDarkON;
    private ToggleSwitch GhostModeToggleSwitch;
    private ToggleSwitch DarkModeToggleSwitch;

    /// <summary>
    /// Both canvases sit in EccoPanel; the enabled one is added second, so it draws over the
    /// disabled one wherever they overlap.
    /// </summary>
    private Canvas EccoDisabledPanel;
    private Canvas EccoEnabledPanel;
    private Image EccoBox;
    private Image EccoBoxDark;
    private Border EccoPortLabelsPanel;
    private TextBlock EccoPort5LabelTextBlock;
    private TextBlock EccoPort6LabelTextBlock;
    private TextBlock EccoPort7LabelTextBlock;
    private Button EccoCalibrateButton;
    private TextBlock EccoSerialNumberTextBlock;
    private StackPanel DewPointTemperaturePanel;
    private TextBlock EccoAmbientHumidityTextBlock;
    private TextBlock EccoAmbientPressureTextBlock;
    private Image EccoBoxDisabledImage;
    private TextBlock EccoNotFoundMessageTextBlock;
    private TextBlock EccoConnectingMessageTextBlock;

    private Image EagleBox;
    private Image EagleBoxDark;
    private Image LensLeftImage;
    private Image LensRightImage;
    private Border GpsPanel;
    private Border WiFiModePanel;
    private Border PowerConsumptionPanel;

    /// <summary>
    /// Added last to GhostDevices, whose children get no row or column, so the chart renders above
    /// the other elements in that grid.
    /// </summary>
    private CartesianChart MotionChart;
    private CartesianChart PowerConsumptionChart;
    private TextBlock PowerConsumptionTextBlock;
    private Button PowerConsumptionButton;
    private EagleManager.Controls.Battery BatteryIcon;
    private TextBlock BatteryDurationTextBlock;
    private TextBlock BatteryDurationPercentageTextBlock;

    private TextBlock GpsLongitudeTextBlock;
    private TextBlock GpsLatitudeTextBlock;
    private TextBlock GpsTimeTitleTextBlock;
    private TextBlock GpsTimeTextBlock;
    private TextBlock GpsDateTitleTextBlock;
    private TextBlock GpsDateTextBlock;
    private TextBlock GpsSatellitesTitleTextBlock;
    private TextBlock GpsSatellitesTextBlock;
    private TextBlock GpsAltitudeTitleTextBlock;

    /// <summary>
    /// Each group holds only its one state; InitializeComponent registers the groups on the root
    /// grid but never switches to a state.
    /// </summary>
    private VisualStateGroup DarkModeActiveState;
    private VisualStateGroup EccoActiveState;
    private VisualState Enabled;
    private VisualState Dark;

    /// <summary>
    /// After construction every control field is set, since InitializeComponent builds the full
    /// tree before returning.
    /// </summary>
    public Eagle5Page()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// The twelve main-unit label blocks have no fields; OnLabelTextBlockTapped is shared by all
    /// twelve and can reach one only through labelsPanel or the event sender. Content is assigned
    /// last, once the tree is complete.
    /// </summary>
    private void InitializeComponent()
    {
        EaglePage = this;
        var root = new Grid();

        // Dialogs
        EditLabelTextBox = new TextBox();
        EditLabelDialog = new ContentDialog { Content = EditLabelTextBox };

        PowerSourceChartFrame = new Frame();
        PowerSourceDialog = new ContentDialog { Content = PowerSourceChartFrame };
        PowerSourceDialog.Opened += OnPowerSourceDialogOpened;

        SettingsDialog = new ContentDialog();

        ShutdownMessageTextBlock = new TextBlock();
        RebootMessageTextBlock = new TextBlock();
        StandbyMessageTextBlock = new TextBlock();
        PowerDialog = new ContentDialog
        {
            Content = new StackPanel
            {
                Children = { ShutdownMessageTextBlock, RebootMessageTextBlock, StandbyMessageTextBlock }
            }
        };

        MapContentFrame = new Frame();
        SqmMapDialog = new ContentDialog { Content = MapContentFrame };
        SqmMapDialog.Closing += SqmMapDialogClosingEventHandler;

        GhostModeInfoDialogDoneMsg = new TextBlock();
        GhostModeInfoDialogSpace = new TextBlock();
        GhostModeInfoDialogLine1 = new TextBlock();
        GhostModeInfoDialogLine3 = new TextBlock();
        GhostModeInfoDialogSpace2 = new TextBlock();
        GhostModeInfoDialogLine2 = new TextBlock();
        GhostModeInfoDialogLINK = new TextBlock();
        hyperlinkghostPdf = new Hyperlink();
        hyperlinkghostPdf.Click += OpenGhostInfoFile;
        GhostModeInfoDialogLINK.Inlines.Add(hyperlinkghostPdf);
        GhostTST2 = new TextBlock();
        GhostModeInfoDialog = new ContentDialog
        {
            Content = new StackPanel
            {
                Children =
                {
                    GhostModeInfoDialogDoneMsg,
                    GhostModeInfoDialogSpace,
                    GhostModeInfoDialogLine1,
                    GhostModeInfoDialogLine3,
                    GhostModeInfoDialogSpace2,
                    GhostModeInfoDialogLine2,
                    GhostModeInfoDialogLINK,
                    GhostTST2
                }
            }
        };
        GhostModeInfoDialog.Opened += GhostModeInfoDialog_Opened;

        WindowsUpdateCheckDialog = new EagleManager.Controls.WindowsUpdateCheckDialog();

        root.Children.Add(EditLabelDialog);
        root.Children.Add(PowerSourceDialog);
        root.Children.Add(SettingsDialog);
        root.Children.Add(PowerDialog);
        root.Children.Add(SqmMapDialog);
        root.Children.Add(GhostModeInfoDialog);
        root.Children.Add(WindowsUpdateCheckDialog);

        // Content
        ContentFrame = new Frame();
        SettingsDialog.Content = ContentFrame;

        var startFirmwareUpdateButton = new Button();
        startFirmwareUpdateButton.Click += StartFirmwareUpdateModeButton_Click;
        GhostFwUpdateAvailDiscardButton = new Button();
        GhostFwUpdateAvailDiscardButton.Click += FwUpdateDiscard_Click;
        GhostFwUpdateAvail = new InfoBar
        {
            Content = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Children = { startFirmwareUpdateButton, GhostFwUpdateAvailDiscardButton }
            }
        };
        root.Children.Add(GhostFwUpdateAvail);

        // Toolbar
        var calibrationButton = new Button();
        calibrationButton.Click += OnOpenCalibrationWindowButtonClick;
        var settingsButton = new Button();
        settingsButton.Click += OnSettingsButtonClick;
        SkyMapButton = new Button();
        SkyMapButton.Click += OnSkyMapButtonClick;
        var powerButton = new Button();
        powerButton.Click += OnPowerButtonClick;

        GhostModeImage = new Image();
        GhostModeImageDark = new Image();
        GhostModeImageON = new Image();
        GhostModeImageDarkON = new Image();
        GhostModeToggleSwitch = new ToggleSwitch();
        GhostModeToggleSwitch.Toggled += OnGhostModeToggleSwitchToggled;
        DarkModeToggleSwitch = new ToggleSwitch();
        DarkModeToggleSwitch.Toggled += OnDarkModeToggleSwitchToggled;

        var toolbar = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Children =
            {
                calibrationButton,
                settingsButton,
                SkyMapButton,
                powerButton,
                GhostModeImage,
                GhostModeImageDark,
                GhostModeImageON,
                GhostModeImageDarkON,
                GhostModeToggleSwitch,
                DarkModeToggleSwitch
            }
        };

        // Environment probe
        EccoBox = new Image();
        EccoBoxDark = new Image();
        EccoPort5LabelTextBlock = new TextBlock();
        EccoPort6LabelTextBlock = new TextBlock();
        EccoPort7LabelTextBlock = new TextBlock();
        EccoPortLabelsPanel = new Border
        {
            Child = new StackPanel
            {
                Children = { EccoPort5LabelTextBlock, EccoPort6LabelTextBlock, EccoPort7LabelTextBlock }
            }
        };
        EccoCalibrateButton = new Button();
        EccoCalibrateButton.Click += OnEccoCalibrateButtonClick;
        EccoSerialNumberTextBlock = new TextBlock();
        DewPointTemperaturePanel = new StackPanel();
        EccoAmbientHumidityTextBlock = new TextBlock();
        EccoAmbientPressureTextBlock = new TextBlock();
        EccoEnabledPanel = new Canvas
        {
            Children =
            {
                EccoBox,
                EccoBoxDark,
                EccoPortLabelsPanel,
                EccoCalibrateButton,
                EccoSerialNumberTextBlock,
                DewPointTemperaturePanel,
                EccoAmbientHumidityTextBlock,
                EccoAmbientPressureTextBlock
            }
        };

        EccoBoxDisabledImage = new Image();
        var connectEccoButton = new Button();
        connectEccoButton.Click += OnConnectEccoButtonClick;
        EccoNotFoundMessageTextBlock = new TextBlock();
        EccoConnectingMessageTextBlock = new TextBlock();
        EccoDisabledPanel = new Canvas
        {
            Children =
            {
                EccoBoxDisabledImage,
                connectEccoButton,
                EccoNotFoundMessageTextBlock,
                EccoConnectingMessageTextBlock
            }
        };

        EccoPanel = new Canvas { Children = { EccoDisabledPanel, EccoEnabledPanel } };

        // Main unit
        EagleBox = new Image();
        EagleBoxDark = new Image();
        LensLeftImage = new Image();
        LensRightImage = new Image();

        var labelsPanel = new StackPanel();
        for (int i = 0; i < 12; i++)
        {
            var label = new TextBlock();
            label.Tapped += OnLabelTextBlockTapped;
            labelsPanel.Children.Add(label);
        }

        GpsLongitudeTextBlock = new TextBlock();
        GpsLatitudeTextBlock = new TextBlock();
        GpsTimeTitleTextBlock = new TextBlock();
        GpsTimeTextBlock = new TextBlock();
        GpsDateTitleTextBlock = new TextBlock();
        GpsDateTextBlock = new TextBlock();
        GpsSatellitesTitleTextBlock = new TextBlock();
        GpsSatellitesTextBlock = new TextBlock();
        GpsAltitudeTitleTextBlock = new TextBlock();
        GpsPanel = new Border
        {
            Child = new StackPanel
            {
                Children =
                {
                    GpsLongitudeTextBlock,
                    GpsLatitudeTextBlock,
                    GpsTimeTitleTextBlock,
                    GpsTimeTextBlock,
                    GpsDateTitleTextBlock,
                    GpsDateTextBlock,
                    GpsSatellitesTitleTextBlock,
                    GpsSatellitesTextBlock,
                    GpsAltitudeTitleTextBlock
                }
            }
        };

        WiFiModePanel = new Border();

        PowerConsumptionChart = new CartesianChart();
        PowerConsumptionTextBlock = new TextBlock();
        PowerConsumptionButton = new Button();
        PowerConsumptionButton.Click += OnPowerConsumptionButtonClick;
        BatteryIcon = new EagleManager.Controls.Battery();
        BatteryDurationTextBlock = new TextBlock();
        BatteryDurationPercentageTextBlock = new TextBlock();
        PowerConsumptionPanel = new Border
        {
            Child = new StackPanel
            {
                Children =
                {
                    PowerConsumptionChart,
                    PowerConsumptionTextBlock,
                    PowerConsumptionButton,
                    BatteryIcon,
                    BatteryDurationTextBlock,
                    BatteryDurationPercentageTextBlock
                }
            }
        };

        MotionChart = new CartesianChart();

        GhostDevices = new Grid
        {
            Children =
            {
                toolbar,
                EccoPanel,
                EagleBox,
                EagleBoxDark,
                LensLeftImage,
                LensRightImage,
                labelsPanel,
                GpsPanel,
                WiFiModePanel,
                PowerConsumptionPanel,
                MotionChart
            }
        };
        root.Children.Add(GhostDevices);

        // Visual states
        Dark = new VisualState();
        DarkModeActiveState = new VisualStateGroup();
        DarkModeActiveState.States.Add(Dark);

        Enabled = new VisualState();
        EccoActiveState = new VisualStateGroup();
        EccoActiveState.States.Add(Enabled);

        var groups = VisualStateManager.GetVisualStateGroups(root);
        groups.Add(DarkModeActiveState);
        groups.Add(EccoActiveState);

        Content = root;
    }
}
