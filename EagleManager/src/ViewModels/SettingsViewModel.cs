using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;
using EagleManager.Data;
using EagleManager.Extensions;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Windows.Storage.Pickers;

namespace EagleManager.ViewModels
{
	public partial class SettingsViewModel : ViewModel, IDisposable
	{
		#region Private Fields

		private readonly IPreferencesService _preferencesService;
		private readonly IAccessPointService _wiFiAccessPointService;
		private readonly IEagleBoardService _eagleBoardService;
		private readonly IEccoBoardService _eccoBoardService;

		private bool _initEthEnInit;
		private bool _initisDHCP;
		private string _initip;
		private string _initmask;
		private string _initgateway;

		private PowerButtonFunction _powerButtonFunction;
		private bool _autoConnectEcco;
		private double _ambientTemperatureOffset;

		private bool _isEthDHCP;
		private bool _IsEthEnabled;
		private string _IPaddr;
		private string _Maskaddr;
		private string _Gatewayaddr;

		private string _magdecllat;
		private string _magdecllong;
		private string _magdeclalt;
		private string _magdeclmanual;

		private bool _isSilentModeActive;

		private bool _isGpsEnabled;
		private bool _isGpsTimeSyncActive;

		private AngleFormat _angleFormat;
		private DateFormat _dateFormat;
		private LengthFormat _lengthFormat;
		private TemperatureFormat _temperatureFormat;
		private EnergyFormat _energyFormat;
		private Language _language;
		private MagneticDeclination _magdeclmode;

		private bool _isMagDecLatLongAltVisibile;
		private bool _isMagDecManualVisibile;

		private string _exportPath;
		private bool _isAccessPointEnabled;
		private string _accessPointPassword;
		private ButtonsConfiguration _selectedButtonsConfiguration;

		private string _firmwareVersion;

		private readonly DispatcherQueue _dispatcherQueue;

		private bool _isRestartRequiredInfoOpen;
		private bool _isUSBHUBResetDoneInfoOpen;

		#endregion

		#region Constructors

		public SettingsViewModel(
			IPreferencesService preferencesService,
			IAccessPointService wiFiAccessPointService,
			IEagleBoardService eagleBoardService,
			IEccoBoardService eccoBoardService,
			EagleManager.Contracts.Services.Entities.IEntityService entityService
		)
		{
			_preferencesService = preferencesService;
			_wiFiAccessPointService = wiFiAccessPointService;

			_powerButtonFunction = _preferencesService.PowerButtonFunction;

			_autoConnectEcco = _preferencesService.AutoConnectEcco;
			_ambientTemperatureOffset = _preferencesService.AmbientTemperatureOffset;
			
			_isSilentModeActive = _preferencesService.IsSilentModeActive;
			
			_isGpsEnabled = _preferencesService.IsGpsEnabled;
			_isGpsTimeSyncActive = _preferencesService.IsGpsTimeSyncActive;
			
			_angleFormat = _preferencesService.AngleFormat;
			_dateFormat = _preferencesService.DateFormat;
			_lengthFormat = _preferencesService.LengthFormat;
			_temperatureFormat = _preferencesService.TemperatureFormat;
			_energyFormat = _preferencesService.EnergyFormat;
			_language = _preferencesService.Language;

			_magdeclmode = _preferencesService.MagDeclMode;

			_exportPath = _preferencesService.ExportPath;

			_magdecllat = _preferencesService.MagDeclLat;
			_magdecllong = _preferencesService.MagDeclLong;
			_magdeclalt = _preferencesService.MagDeclAlt;
			_magdeclmanual = _preferencesService.MagDeclManual;

			_isAccessPointEnabled = _wiFiAccessPointService.IsEnabled;
			_accessPointPassword = _wiFiAccessPointService.Password;

			// Captured on the constructing thread, normally the UI thread, so that board events
			// raised on other threads can marshal property notifications back to the UI.
			_dispatcherQueue = DispatcherQueue.GetForCurrentThread();
			_eagleBoardService = eagleBoardService;
			
			_eccoBoardService = eccoBoardService;
			_eccoBoardService.Connected += OnEccoBoardServiceConnected;
			_eccoBoardService.Disconnected += OnEccoBoardServiceDisconnected;

			// Each service is inserted at its port id, so these loops assume the port ids
			// enumerate in ascending order starting at 0. A gap or a different order would make
			// Insert throw or misplace entries. The probes list is keyed by voltage port ids.
			CurrentPorts = new ();
			foreach (CurrentPortId currentPortId in Eagle.CurrentPorts)
			{
				CurrentPorts.Insert((int) currentPortId, entityService.GetCurrentPortDataService(currentPortId));
			}
			VoltagePorts = new ();
			foreach (VoltagePortId voltagePortId in Eagle.VoltagePorts)
			{
				VoltagePorts.Insert((int) voltagePortId, entityService.GetVoltagePortDataService(voltagePortId));
			}
			Probes = new ();
			foreach (VoltagePortId voltagePortId in Eagle.VoltagePorts)
			{
				Probes.Insert((int) voltagePortId, entityService.GetEccoProbeDataService(voltagePortId));
			}
			OutputPorts = new ();
			foreach (OutputPortId outputPortId in Eagle.OutputPorts)
			{
				OutputPorts.Insert((int) outputPortId, entityService.GetOutputPortDataService(outputPortId));
			}
			InputPorts = new EntityList<IInputPortDataService>();
			foreach (InputPortId inputPortId in Eagle.InputPorts)
			{
				InputPorts.Insert((int) inputPortId, entityService.GetInputPortDataService(inputPortId));
			}

			StartupButtonsConfiguration = new ButtonsConfigurationViewModel(
				ButtonsConfiguration.Startup,
				preferencesService,
				entityService
			);
			ShutdownButtonsConfiguration = new ButtonsConfigurationViewModel(
				ButtonsConfiguration.Shutdown,
				preferencesService,
				entityService
			);
			
			// Assigning through the index setter also initialises the two visibility flags, which
			// would otherwise stay false for the stored mode. If the stored mode is not in the
			// list, IndexOf returns -1 and the indexer throws.
			MagDeclinationModeIndex = AvailableMagDeclinations.IndexOf(MagDeclMode);
			// These calls are started without being awaited, because a constructor cannot await.
			// Their results arrive later through property notifications, and their failures are
			// caught inside the methods.
			GetFirmwareVersionAsync();
			
			GetMotionSensitivityAsync();
		}

		#endregion

		/// <summary>
		/// These are bounds for the UI. The setter of MotionAccelerationThreshold does not clamp to
		/// them.
		/// </summary>
		public int MotionAccelerationThresholdMin { get; } = 40;
		public int MotionAccelerationThresholdMax { get; } = 100;
		private int _motionAccelerationThreshold = 60;

		/// <inheritdoc />
		public void Dispose()
		{
			_eccoBoardService.Connected -= OnEccoBoardServiceConnected;
			_eccoBoardService.Disconnected -= OnEccoBoardServiceDisconnected;
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The board service may raise this event off the UI thread, so the notification is queued
		/// onto the captured dispatcher.
		/// </summary>
		private void OnEccoBoardServiceConnected(object? sender, EventArgs e)
		{
			_dispatcherQueue.TryEnqueue(
				() =>
				{
					OnPropertyChanged(nameof(IsEccoConnected));
				}
			);
		}

		private void OnEccoBoardServiceDisconnected(object? sender, EventArgs e)
		{
			_dispatcherQueue.TryEnqueue(
				() =>
				{
					OnPropertyChanged(nameof(IsEccoConnected));
				}
			);
		}

		#region Ecco

		public EntityList<ICurrentPortDataService> CurrentPorts { get; }
		public EntityList<IVoltagePortDataService> VoltagePorts { get; }
		public EntityList<IOutputPortDataService> OutputPorts { get; }
		public EntityList<IInputPortDataService> InputPorts { get; }
		public EntityList<IEccoProbeDataService> Probes { get; }

		#endregion

		#region Power Button

		/// <summary>
		/// Gets or sets the function that the power button performs
		/// </summary>
		public PowerButtonFunction PowerButtonFunction
		{
			get => _powerButtonFunction;
			set
			{
				if (SetProperty(ref _powerButtonFunction, value))
				{
					_preferencesService.PowerButtonFunction = value;
				}
			}
		}

		#endregion

		#region ECCO

		/// <summary>
		/// Returns a value indicating whether Ecco has been connected.
		/// </summary>
		public bool IsEccoConnected => _eccoBoardService.IsConnected;

		/// <summary>
		/// Calibrates the ambient temperature sensor of the connected ECCO probes.
		/// </summary>
		[RelayCommand]
		public async void CalibrateEcco()
		{
			try
			{
				await _eccoBoardService.CalibrateAsync();
			}
			catch (Exception exception)
			{
			}
		}

		/// <summary>
		/// Disconnects the connection to the ECCO board.
		/// </summary>
		[RelayCommand]
		public void DisconnectEcco()
		{
			_eccoBoardService.Disconnect();
		}

		/// <summary>
		/// Gets or sets a value indicating whether ECCO weather stations should automatically
		/// be connected when detected by the system.
		/// </summary>
		public bool AutoConnectEcco
		{
			get => _autoConnectEcco;
			set
			{
				if (SetProperty(ref _autoConnectEcco, value))
				{
					_preferencesService.AutoConnectEcco = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets the offset that is applied to the ambient temperature readings that are
		/// received from the ECCO weather station.
		/// </summary>
		public double AmbientTemperatureOffset
		{
			get => _ambientTemperatureOffset;
			set
			{
				if (SetProperty(ref _ambientTemperatureOffset, value))
				{
					_preferencesService.AmbientTemperatureOffset = value;
				}
			}
		}
	
		#endregion
		#region NetworkSettingsEth

		/// <summary>
		/// The setter sends the mode to the device without saving it and without awaiting the call.
		/// It then records the value in preferences. Persisting on the device happens only in
		/// OnPageClose.
		/// </summary>
		public bool IsEthDHCP
		{
			get => _isEthDHCP;
			set
			{
				if (SetProperty(ref _isEthDHCP, value))
				{
					SetNetworkModeAsync(value);
					_preferencesService.IsDHCPModeActive = value;
				}
			}
		}
		 
		/// <summary>
		/// The change is sent to the device without saving and is not awaited. Persisting on the
		/// device is left to OnPageClose when the value differs from the baseline read on page
		/// open.
		/// </summary>
		public bool IsEthEnabled
		{
			get => _IsEthEnabled;
			set
			{
				if (SetProperty(ref _IsEthEnabled, value))
				{
					SetEthernetEnableAsync(value);
					_preferencesService.IsEthEnabled = value;
				}
			}
		}
		 
		/// <summary>
		/// Each accepted change is sent to the device immediately, so typing in a bound text box
		/// can issue one device call per edit. None of these calls is saved until OnPageClose.
		/// </summary>
		public string IPaddr
		{
			get => _IPaddr;
			set
			{
				if (SetProperty(ref _IPaddr, value))
				{
					SetNetworkAddressAsync(NetworkAddresses.ip,value);
					_preferencesService.IPaddr = value;
				}
			}
		}
		
		public string Maskaddr
		{
			get => _Maskaddr;
			set
			{
				if (SetProperty(ref _Maskaddr, value))
				{
					SetNetworkAddressAsync(NetworkAddresses.mask,value);
					_preferencesService.Maskaddr = value;
				}
			}
		}
	
		public string Gatewayaddr
		{
			get => _Gatewayaddr;
			set
			{
				if (SetProperty(ref _Gatewayaddr, value))
				{
					SetNetworkAddressAsync(NetworkAddresses.gateway,value);
					_preferencesService.Gatewayaddr = value;
				}
			}
		}


		#endregion

		#region Magdecllat

		public string MagDeclLat
		{
			get => _magdecllat;
			set
			{
				if (SetProperty(ref _magdecllat, value))
				{
					_preferencesService.MagDeclLat = value;
				}
			}
		}
		#endregion
		#region Magdecllong

		public string MagDeclLong
		{
			get => _magdecllong;
			set
			{
				if (SetProperty(ref _magdecllong, value))
				{
					_preferencesService.MagDeclLong = value;
				}
			}
		}
		#endregion
		#region Magdeclalt

		public string MagDeclAlt
		{
			get => _magdeclalt;
			set
			{
				if (SetProperty(ref _magdeclalt, value))
				{
					_preferencesService.MagDeclAlt = value;
				}
			}
		}
		#endregion
		#region Magdeclmanual

		public string MagDeclManual
		{
			get => _magdeclmanual;
			set
			{
				if (SetProperty(ref _magdeclmanual, value))
				{
					_preferencesService.MagDeclManual = value;
				}
			}
		}
		#endregion


		#region HeartBeat
		
		/// <summary>
		/// Gets or sets a value indicating whether the silent mode is enabled.
		/// </summary>
		public bool IsSilentModeActive
		{
			get => _isSilentModeActive;
			set
			{
				if (SetProperty(ref _isSilentModeActive, value))
				{
					_preferencesService.IsSilentModeActive = value;
				}
			}
		}

		#endregion

		#region Gps

		/// <summary>
		/// Gets or sets a value indicating whether to use GPS or not. 
		/// </summary>
		public bool IsGpsEnabled
		{
			get => _isGpsEnabled;
			set
			{
				if (SetProperty(ref _isGpsEnabled, value))
				{
					_preferencesService.IsGpsEnabled = value;
				}
			}
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether to use GPS time or not. 
		/// </summary>
		public bool IsGpsTimeSyncActive
		{
			get => _isGpsTimeSyncActive;
			set
			{
				if (SetProperty(ref _isGpsTimeSyncActive, value))
				{
					_preferencesService.IsGpsTimeSyncActive = value;
				}
			}
		}
		
		#endregion

		#region DisplaySettings

		#region AngleFormat

		/// <summary>
		/// Gets or set the angle format to be used in the GUI
		/// </summary>
		public AngleFormat AngleFormat
		{
			get => _angleFormat;
			set
			{
				if (SetProperty(ref _angleFormat, value))
				{
					_preferencesService.AngleFormat = value;
					OnPropertyChanged(nameof(AngleFormatIndex));
				}
			}
		}

		/// <summary>
		/// Gets or sets the index of the selected angle format
		/// </summary>
		/// <remarks><para>
		/// As a side effect this sets the <see cref="AngleFormat"/>accordingly.
		/// </para><para>
		/// This property directly propagates the <see cref="AngleFormat"/> to the GUI because,
		/// providing the list of preferred angle formats from the <see cref="IPreferencesService"/>
		/// directly does not trigger the correct behavior of <c>SelectedIndex</c> in the corresponding
		/// combo box, unless the setter is called explicitly, at least at the time of writing this
		/// comment.
		/// </para></remarks>
		public int AngleFormatIndex
		{
			// Returns -1 when the current value is not in the available list. The setter indexes
			// the list directly, so an index of -1 from a cleared combo box would throw.
			get => AvailableAngleFormats.IndexOf(AngleFormat);
			set => AngleFormat = AvailableAngleFormats[value];
		}

		/// <summary>
	    /// Gets the angle formats which are available for being selected.
		/// </summary>
		public IList<AngleFormat> AvailableAngleFormats => _preferencesService.AvailableAngleFormats;

		#endregion

		#region DataFormat

		/// <summary>
		/// Gets or set the date format to be used in the GUI
		/// </summary>
		public DateFormat DateFormat
		{
			get => _dateFormat;
			set
			{
				if (SetProperty(ref _dateFormat, value))
				{
					_preferencesService.DateFormat = value;
					OnPropertyChanged(nameof(DateFormatIndex));
				}
			}
		}

		/// <summary>
		/// Gets or sets the index of the selected date format
		/// </summary>
		/// <remarks><para>
		/// As a side effect this sets the <see cref="DateFormat"/>accordingly.
		/// </para><para>
		/// This property directly propagates the <see cref="DateFormat"/> to the GUI because,
		/// providing the list of preferred date formats from the <see cref="IPreferencesService"/>
		/// directly does not trigger the correct behavior of <c>SelectedIndex</c> in the corresponding
		/// combo box, unless the setter is called explicitly, at least at the time of writing this
		/// comment.
		/// </para></remarks>
		public int DateFormatIndex
		{
			get => AvailableDateFormats.IndexOf(DateFormat);
			set => DateFormat = AvailableDateFormats[value];
		}

		/// <summary>
	    /// Gets the date formats which are available for being selected.
		/// </summary>
		public IList<DateFormat> AvailableDateFormats => _preferencesService.AvailableDateFormats;

		#endregion
		
		#region LengthFormat

		/// <summary>
		/// Gets or set the length format to be used in the GUI
		/// </summary>
		public LengthFormat LengthFormat
		{
			get => _lengthFormat;
			set
			{
				if (SetProperty(ref _lengthFormat, value))
				{
					_preferencesService.LengthFormat = value;
					OnPropertyChanged(nameof(LengthFormatIndex));
				}
			}
		}

		/// <summary>
		/// Gets or sets the index of the selected length format
		/// </summary>
		/// <remarks><para>
		/// As a side effect this sets the <see cref="LengthFormat"/>accordingly.
		/// </para><para>
		/// This property directly propagates the <see cref="LengthFormat"/> to the GUI because,
		/// providing the list of preferred length formats from the <see cref="IPreferencesService"/>
		/// directly does not trigger the correct behavior of <c>SelectedIndex</c> in the corresponding
		/// combo box, unless the setter is called explicitly, at least at the time of writing this
		/// comment.
		/// </para></remarks>
		public int LengthFormatIndex
		{
			get => AvailableLengthFormats.IndexOf(LengthFormat);
			set => LengthFormat = AvailableLengthFormats[value];
		}

		/// <summary>
	    /// Gets the length formats which are available for being selected.
		/// </summary>
		public IList<LengthFormat> AvailableLengthFormats => _preferencesService.AvailableLengthFormats;
		

		#endregion

		#region TemperatureFormat

		/// <summary>
		/// Gets or set the temperature format to be used in the GUI
		/// </summary>
		public TemperatureFormat TemperatureFormat
		{
			get => _temperatureFormat;
			set
			{
				if (SetProperty(ref _temperatureFormat, value))
				{
					_preferencesService.TemperatureFormat = value;
					OnPropertyChanged(nameof(TemperatureFormatIndex));
				}
			}
		}

		/// <summary>
		/// Gets or sets the index of the selected temperature format
		/// </summary>
		/// <remarks><para>
		/// As a side effect this sets the <see cref="TemperatureFormat"/>accordingly.
		/// </para><para>
		/// This property directly propagates the <see cref="TemperatureFormat"/> to the GUI because,
		/// providing the list of preferred temperaturen formats from the <see cref="IPreferencesService"/>
		/// directly does not trigger the correct behavior of <c>SelectedIndex</c> in the corresponding
		/// combo box, unless the setter is called explicitly, at least at the time of writing this
		/// comment.
		/// </para></remarks>
		public int TemperatureFormatIndex
		{
			get => AvailableTemperatureFormats.IndexOf(TemperatureFormat);
			set => TemperatureFormat = AvailableTemperatureFormats[value];
		}

		/// <summary>
	    /// Gets the temperature formats which are available for being selected.
		/// </summary>
		public IList<TemperatureFormat> AvailableTemperatureFormats => _preferencesService.AvailableTemperatureFormats;

		#endregion

		#region EnergyFormat

		/// <summary>
		/// Gets or set the energy format to be used in the GUI
		/// </summary>
		public EnergyFormat EnergyFormat
		{
			get => _energyFormat;
			set
			{
				if (SetProperty(ref _energyFormat, value))
				{
					_preferencesService.EnergyFormat = value;
					OnPropertyChanged(nameof(EnergyFormatIndex));
				}
			}
		}

		/// <summary>
		/// Gets or sets the index of the selected energy format
		/// </summary>
		/// <remarks><para>
		/// As a side effect this sets the <see cref="EnergyFormat"/>accordingly.
		/// </para><para>
		/// This property directly propagates the <see cref="EnergyFormat"/> to the GUI because,
		/// providing the list of preferred energy formats from the <see cref="IPreferencesService"/>
		/// directly does not trigger the correct behavior of <c>SelectedIndex</c> in the corresponding
		/// combo box, unless the setter is called explicitly, at least at the time of writing this
		/// comment.
		/// </para></remarks>
		public int EnergyFormatIndex
		{
			get => AvailableEnergyFormats.IndexOf(EnergyFormat);
			set => EnergyFormat = AvailableEnergyFormats[value];
		}

		/// <summary>
	    /// Gets the energy formats which are available for being selected.
		/// </summary>
		public IList<EnergyFormat> AvailableEnergyFormats => _preferencesService.AvailableEnergyFormats;

		#endregion
		
		#region Language

		/// <summary>
		/// Gets or set the language to be used in the GUI
		/// </summary>
		public Language Language
		{
			get => _language;
			set
			{
				if (SetProperty(ref _language, value))
				{
					_preferencesService.Language = value; 
					OnPropertyChanged(nameof(LanguageIndex));
					// Language changes take effect only after a restart, so the info bar is opened
					// whenever the language actually changes.
					IsRestartRequiredInfoOpen = true;
				}
			}
		}

		/// <summary>
		/// Gets or sets the index of the selected language
		/// </summary>
		/// <remarks><para>
		/// As a side effect this sets the <see cref="Language"/>accordingly.
		/// </para><para>
		/// This property directly propagates the <see cref="Language"/> to the GUI because,
		/// providing the list of preferred languages from the <see cref="IPreferencesService"/>
		/// directly does not trigger the correct behavior of <c>SelectedIndex</c> in the corresponding
		/// combo box, unless the setter is called explicitly, at least at the time of writing this
		/// comment.
		/// </para></remarks>
		public int LanguageIndex
		{
			get => AvailableLanguages.IndexOf(Language);
			set => Language = AvailableLanguages[value];
		}

		/// <summary>
	    /// Gets the languages which are available for being selected.
		/// </summary>
		public IList<Language> AvailableLanguages => _preferencesService.AvailableLanguages;

		#endregion

		#endregion DisplaySettings

		#region MagneticDeclination

		/// <summary>
		/// Gets or set the magnetic declination mode to be used in the GUI
		/// </summary>
		public MagneticDeclination MagDeclMode
		{
			get => _magdeclmode;
			set
			{
				if (SetProperty(ref _magdeclmode, value))
				{
					_preferencesService.MagDeclMode = value;
					OnPropertyChanged(nameof(MagDeclinationModeIndex));
				}
			}
		}

		/// <summary>
		/// Gets or sets the index of the selected magnetic declination mode
		/// </summary>
		/// <remarks><para>
		/// As a side effect this sets the <see cref="MagneticDeclination"/>accordingly.
		/// </para><para>
		/// This property directly propagates the <see cref="MagneticDeclination"/> to the GUI because,
		/// providing the list of mag.declination modes from the <see cref="IPreferencesService"/>
		/// directly does not trigger the correct behavior of <c>SelectedIndex</c> in the corresponding
		/// combo box, unless the setter is called explicitly, at least at the time of writing this
		/// comment.
		/// </para></remarks>
		public int MagDeclinationModeIndex
		{
			get => AvailableMagDeclinations.IndexOf(MagDeclMode);
			set 
			{
				MagDeclMode = AvailableMagDeclinations[value];
				// Visibility follows the list position, not the enum value. Index 1 shows the
				// latitude, longitude and altitude fields and index 2 shows the manual field, so
				// reordering AvailableMagneticDeclinationModes changes which fields appear.
				isMagDecLatLongAltVisibile = value == 1;
				isMagDecManualVisibile = value == 2;
			}
			
		}
			

		/// <summary>
	    /// Gets the mag.declination modes which are available for being selected.
		/// </summary>
		public IList<MagneticDeclination> AvailableMagDeclinations => _preferencesService.AvailableMagneticDeclinationModes;
		
		
		public bool isMagDecLatLongAltVisibile
		{
   			 get { return _isMagDecLatLongAltVisibile; }
   			 set { SetProperty(ref _isMagDecLatLongAltVisibile, value); }
		}

		public bool isMagDecManualVisibile
		{
   			 get { return _isMagDecManualVisibile; }
   			 set { SetProperty(ref _isMagDecManualVisibile, value); }
		}

		#endregion

		#region Exports

		public string ExportPath
		{
			get => _exportPath;
			set
			{
				if (SetProperty(ref _exportPath, value))
				{
					_preferencesService.ExportPath = value;
				}
			}
		}

		[RelayCommand]
		public async void ChangeExportPath()
		{
			FolderPicker openPicker = new FolderPicker();
			// FolderPicker needs an owner window handle in a desktop WinUI app, otherwise it fails
			// to show.
			IntPtr hwnd = WinRT.Interop.WindowNative.GetWindowHandle(MainWindow.Current);
			WinRT.Interop.InitializeWithWindow.Initialize(openPicker, hwnd);

			openPicker.SettingsIdentifier = "ExportPath";
			openPicker.SuggestedStartLocation = PickerLocationId.DocumentsLibrary;
			// Adds a wildcard file type filter, which the picker expects even when only folders
			// are picked.
			openPicker.FileTypeFilter.Add("*");

			var folder = await openPicker.PickSingleFolderAsync();
			// Null means the user cancelled, and in that case the current path is kept.
			if (folder != null)
			{
				ExportPath = folder.Path;
			}
		}

		[RelayCommand]
		public void ResetExportPath()
		{
			ExportPath = _preferencesService.DefaultExportPath;
		}

		[RelayCommand]
		public void OpenExportPath()
		{
			System.Diagnostics.Process.Start("explorer.exe", ExportPath);
		}

		#endregion

		#region WiFi Access Point

		public bool IsAccessPointEnabled
		{
			get => _isAccessPointEnabled;
			set
			{
				if (SetProperty(ref _isAccessPointEnabled, value))
				{
					_wiFiAccessPointService.IsEnabled = value;
				}
			}
		}

		public string AccessPointPassword
		{
			get => _accessPointPassword;
			set
			{
				if (SetProperty(ref _accessPointPassword, value))
				{
					_wiFiAccessPointService.Password = value;
				}
			}
		}

		#endregion

		#region Buttons Configuration

		public ButtonsConfigurationViewModel StartupButtonsConfiguration { get; }

		public ButtonsConfigurationViewModel ShutdownButtonsConfiguration { get; }

		public ButtonsConfiguration SelectedButtonsConfiguration
		{
			get => _selectedButtonsConfiguration;
			set => SetProperty(ref _selectedButtonsConfiguration, value);
		}

		#endregion

		#region Maintenance

		/// <summary>
		/// Pushes the configured limit of each current port to the device one at a time. A failure
		/// on one port is swallowed and does not stop the remaining ports.
		/// </summary>
		public async void ApplyMaxCurrents()
		{
			foreach (CurrentPortId currentPortId in Eagle.CurrentPorts)
			{
				try
				{
					// Relies on CurrentPorts being indexed by port id, as it was filled in the
					// constructor.
					await _eagleBoardService.SetOutputCurrentLimitAsync(
						(int) currentPortId,
						CurrentPorts[(int) currentPortId].CurrentLimit
					);
				}
				catch (Exception e)
				{
				}
			}
		}

		/// <summary>
		/// Uses local time, not UTC.
		/// </summary>
		public void SetSettingsTimestamp()
		{
			_preferencesService.Timestamp = DateTime.Now;
		}

		#endregion

		#region Version

		public string FirmwareVersion
		{
			get => _firmwareVersion;
			set => SetProperty(ref _firmwareVersion, value);
		}

		public async Task GetFirmwareVersionAsync()
		{
			try
			{
				FirmwareVersion = (await _eagleBoardService.GetFirmwareVersionAsync()).FirmwareVersion;
			}
			catch (Exception e)
			{
			}
		}

		#endregion

		#region Device Heartbeat functions

		public int MotionAccelerationThreshold
		{
			get => _motionAccelerationThreshold;
			set => SetProperty(ref _motionAccelerationThreshold, value);
		}
		
		public async Task GetMotionSensitivityAsync()
		{
			try
			{
				var args = await _eagleBoardService.GetMotionSensitivityAsync();
				// A negative threshold from the device is replaced by 60, the same value the
				// backing field starts with.
				MotionAccelerationThreshold = args.AccelerationThreshold < 0 ? 60 : args.AccelerationThreshold;
			}
			catch (Exception ex)
			{
			}
		}
		
		/// <summary>
		/// The intensity threshold is always sent as 100. Only the acceleration threshold is
		/// user-adjustable, within MotionAccelerationThresholdMin and
		/// MotionAccelerationThresholdMax.
		/// </summary>
		public Task SetMotionSensitivityAsync()
		{
			try
			{
				return _eagleBoardService.SetMotionSensitivityAsync(accelerationThreshold: MotionAccelerationThreshold, maxDuration: 100);
			}
			catch (Exception ex)
			{
				return Task.CompletedTask;
			}
		}

		/// <summary>
		/// The first argument is always false. The reboot flag decides whether the device restarts
		/// after saving.
		/// </summary>
		public Task SetSaveStorageAsync(bool reboot)
		{
			try
			{
				return _eagleBoardService.SetSaveStorageAsync(false, reboot);
			}
			catch (Exception ex)
			{
				return Task.CompletedTask;
			}
		}

		#endregion

		#region Network settings
		public async Task GetEthernetEnableAsync()
		{
			try
			{
				var args = await _eagleBoardService.GetEthernetEnableAsync();
				IsEthEnabled = args.Enabled;
			}
			catch (Exception ex)
			{
			}
		}
		
		public Task SetEthernetEnableAsync(bool enabled)
		{
			try
			{
				// Save is false here so that several edits can be collected. OnPageClose issues a
				// single save and reboot when anything differs from the page-open baseline.
				return _eagleBoardService.SetEthernetEnableAsync(enabled, false);//save is called on pageclose
			}
			catch (Exception ex)
			{
				return Task.CompletedTask;
			}
		}

		public async Task GetNetworkModeAsync()
		{
			try
			{
				var args = await _eagleBoardService.GetNetworkModeAsync();
				IsEthDHCP = args.isDHCP;
			}
			catch (Exception ex)
			{
			}
		}
		
		public Task SetNetworkModeAsync(bool isdhcp)
		{
			try
			{
				return _eagleBoardService.SetNetworkModeAsync(isdhcp, false);//save is called on pageclose
			}
			catch (Exception ex)
			{
				return Task.CompletedTask;
			}
		}

		public Task SetNetworkAddressAsync(NetworkAddresses addtype, string address)
		{
			try
			{
				return _eagleBoardService.SetStaticNetworkSettingsAsync(addtype, address, false);//save is called on pageclose
			}
			catch (Exception ex)
			{
				return Task.CompletedTask;
			}
		}

		/// <summary>
		/// The three reads run in sequence. If one throws, the later fields keep their old values.
		/// Each assignment also writes back to the device through the property setters.
		/// </summary>
		public async Task GetNetworkAddressAsync()
		{
			try
			{
				IPaddr = (await _eagleBoardService.GetStaticNetworkSettingsAsync(NetworkAddresses.ip)).address;
				Maskaddr = (await _eagleBoardService.GetStaticNetworkSettingsAsync(NetworkAddresses.mask)).address;
				Gatewayaddr = (await _eagleBoardService.GetStaticNetworkSettingsAsync(NetworkAddresses.gateway)).address;
			}
			catch (Exception ex)
			{
			}
		}


		#endregion

		#region ResetUSB

		/// <summary>
		/// Opens the info bar before the request is sent. The device call is not awaited, so the
		/// returned task completes at once and does not report whether the reset succeeded.
		/// </summary>
		public Task ResetUSBHUBAsync()
		{
			try
			{

				IsUSBHUBResetDoneInfoOpen = true;
				_eagleBoardService.ResetUSBHUBAsync();
				return Task.CompletedTask;
			}
			catch (Exception ex)
			{
				return Task.CompletedTask;
			}
		}
		#endregion

		#region InfoBar

		public bool IsRestartRequiredInfoOpen
		{
			get => _isRestartRequiredInfoOpen;
			set => SetProperty(ref _isRestartRequiredInfoOpen, value);
		}

		public bool IsUSBHUBResetDoneInfoOpen
		{
			get => _isUSBHUBResetDoneInfoOpen;
			set => SetProperty(ref _isUSBHUBResetDoneInfoOpen, value);
		}

		public string USBHUBResetTitle => "ResetHubInfobarTitle".GetLocalized();

		public string USBHUBResetMessage => "ResetHubInfobarMessage".GetLocalized();

		#endregion

		#region OnPageOpen

		/// <summary>
		/// Reads the current Ethernet state from the device and keeps it as the baseline that
		/// OnPageClose compares against. The baseline must be stored before the properties are
		/// assigned, because each property setter sends its value back to the device.
		/// </summary>
		public async void OnPageOpen(object sender, RoutedEventArgs e)
		{
			// These reads are awaited in sequence; a failure takes the current values as the
			// baseline, so closing the page saves only a real edit.
			try
			{
			_initEthEnInit = (await _eagleBoardService.GetEthernetEnableAsync()).Enabled;
			_initisDHCP = (await _eagleBoardService.GetNetworkModeAsync()).isDHCP;
			_initip = (await _eagleBoardService.GetStaticNetworkSettingsAsync(NetworkAddresses.ip)).address;
			_initmask = (await _eagleBoardService.GetStaticNetworkSettingsAsync(NetworkAddresses.mask)).address;
			_initgateway = (await _eagleBoardService.GetStaticNetworkSettingsAsync(NetworkAddresses.gateway)).address;
			
			// Assigning through the properties raises change notifications for the bindings. Any
			// value that differs from the cached field is also written back to the device and to
			// preferences, with save disabled.
			IsEthEnabled = _initEthEnInit;
			IsEthDHCP = _initisDHCP;
			IPaddr = _initip;
			Maskaddr = _initmask;
			Gatewayaddr = _initgateway;
			}
			catch (Exception)
			{
				_initEthEnInit = IsEthEnabled;
				_initisDHCP = IsEthDHCP;
				_initip = IPaddr;
				_initmask = Maskaddr;
				_initgateway = Gatewayaddr;
			}
		}

		#endregion

		#region OnPageClose

		/// <summary>
		/// Decides whether the device must persist and reboot. The Ethernet setters push each
		/// change with save disabled, so without this step edits made on the page never reach
		/// storage. Address comparisons are skipped when either side is null, so a field never read
		/// from the device or never filled in does not count as a change.
		/// </summary>
		public void OnPageClose(object sender, RoutedEventArgs e)
		{
			try
			{
				bool anyNetworkConfigurationChanged = 
					IsEthEnabled != _initEthEnInit
					|| IsEthDHCP != _initisDHCP
					|| (IPaddr != null && _initip != null && IPaddr != _initip)
					|| (Maskaddr != null && _initmask != null && Maskaddr != _initmask)
					|| (Gatewayaddr != null && _initgateway != null && Gatewayaddr != _initgateway);

				if (anyNetworkConfigurationChanged)
				{
					// Passing true asks the device to save and restart. The returned task is not
					// awaited, so the page closes without waiting for the reboot request to
					// finish.
					SetSaveStorageAsync(true);
				}
			}
			catch
			{
				// Ignore any errors while saving everything and rebooting
			}
		}

		#endregion

	}
}
