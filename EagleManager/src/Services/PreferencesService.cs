/*
 * Keeps the application's user preferences in memory and mirrors every change to an
 * ISettingsService. The constructor reads each stored value into its backing field. Each property
 * setter then goes through SetProperty, which updates the field and raises PropertyChanged only
 * when the value really differs; only in that case is the new value passed to SetSetting.
 * Button-configuration flags use a dictionary with one entry per ButtonsConfiguration member,
 * stored under keys built by GetPropertyName. The lists of selectable formats, languages and
 * declination modes are built once in the constructor and never change afterwards.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using EagleManager.Contracts.Services;

namespace EagleManager.Services;

/// <summary>
/// Implements INotifyPropertyChanged so bound views can react to preference changes.
/// </summary>
public class PreferencesService : IPreferencesService, INotifyPropertyChanged
{
    /// <summary>
    /// Source and sink for every stored preference; the constructor reads from it and the setters
    /// and SetConfigurationActive write to it.
    /// </summary>
    private readonly ISettingsService _settingsService;

    private PowerButtonFunction _powerButtonFunction;
    /// <summary>
    /// The initializers below are the values the fields hold before the constructor asks the
    /// settings service for the stored ones.
    /// </summary>
    private bool _autoConnectEcco = false;
    private double _ambientTemperatureOffset = 0.0;
    private bool _IsEthEnabled = false;
    private bool _isDHCPModeActive = false;
    private string _IPaddr;
    private string _Maskaddr;
    private string _Gatewayaddr;

    private bool _isGpsEnabled = true;
    private string _MagDeclLat;
    private string _MagDeclLong;
    private string _MagDeclAlt;
    private string _MagDeclManual;

    private bool _isSilentModeActive = false;

    private double _motionAccelerationThreshold = 0.01;

    private bool _isUSBDelayActive = false;
    private DateTime _timestamp;

    private bool _isGpsTimeSyncActive = false;

    private AngleFormat _angleFormat;
    private DateFormat _dateFormat;
    private LengthFormat _lengthFormat;
    private TemperatureFormat _temperatureFormat;
    private EnergyFormat _energyFormat;
    private Language _language;
    private MagneticDeclination _magdeclmode;

    /// <summary>
    /// Holds one entry per ButtonsConfiguration member, all filled in the constructor, so lookups
    /// by a defined member always find a key.
    /// </summary>
    private readonly Dictionary<ButtonsConfiguration, bool> _configurationActiveStates = new();
    private string _exportPath;

    public event PropertyChangedEventHandler? PropertyChanged;

    public PreferencesService(ISettingsService settingsService)
    {
        _settingsService = settingsService;

        // Each read passes the field by ref under the nameof of its matching property, so the key
        // read here is the same property name the setter later writes under.
        _settingsService.GetSetting(ref _powerButtonFunction, nameof(PowerButtonFunction));
        _settingsService.GetSetting(ref _autoConnectEcco, nameof(AutoConnectEcco));
        _settingsService.GetSetting(ref _ambientTemperatureOffset, nameof(AmbientTemperatureOffset));
        _settingsService.GetSetting(ref _isDHCPModeActive, nameof(IsDHCPModeActive));
        _settingsService.GetSetting(ref _IsEthEnabled, nameof(IsEthEnabled));
        _settingsService.GetSetting(ref _IPaddr, nameof(IPaddr));
        _settingsService.GetSetting(ref _Maskaddr, nameof(Maskaddr));
        _settingsService.GetSetting(ref _Gatewayaddr, nameof(Gatewayaddr));
        _settingsService.GetSetting(ref _isSilentModeActive, nameof(IsSilentModeActive));
        _settingsService.GetSetting(ref _isGpsEnabled, nameof(IsGpsEnabled));
        _settingsService.GetSetting(ref _isGpsTimeSyncActive, nameof(IsGpsTimeSyncActive));
        _settingsService.GetSetting(ref _angleFormat, nameof(AngleFormat));
        _settingsService.GetSetting(ref _dateFormat, nameof(DateFormat));
        _settingsService.GetSetting(ref _lengthFormat, nameof(LengthFormat));
        _settingsService.GetSetting(ref _temperatureFormat, nameof(TemperatureFormat));
        _settingsService.GetSetting(ref _energyFormat, nameof(EnergyFormat));
        _settingsService.GetSetting(ref _language, nameof(Language));
        _settingsService.GetSetting(ref _magdeclmode, nameof(MagDeclMode));
        _settingsService.GetSetting(ref _MagDeclLat, nameof(MagDeclLat));
        _settingsService.GetSetting(ref _MagDeclLong, nameof(MagDeclLong));
        _settingsService.GetSetting(ref _MagDeclAlt, nameof(MagDeclAlt));
        _settingsService.GetSetting(ref _MagDeclManual, nameof(MagDeclManual));
        // The data folder path is put into the field first, so the field already holds that path,
        // not null, when the stored export path is requested.
        _exportPath = DefaultExportPath;
        _settingsService.GetSetting(ref _exportPath, nameof(ExportPath));
        _settingsService.GetSetting(ref _motionAccelerationThreshold, nameof(MotionAccelerationThreshold));
        _settingsService.GetSetting(ref _isUSBDelayActive, nameof(IsUSBDelayActive));
        _settingsService.GetSetting(ref _timestamp, nameof(Timestamp));

        AvailableAngleFormats = [
            AngleFormat.Sexagesimal,
            AngleFormat.Decimal];
        AvailableDateFormats = [
            DateFormat.DayMonthYear,
            DateFormat.MonthDayYear];
        AvailableLengthFormats = [
            LengthFormat.Meter,
            LengthFormat.Foot];
        AvailableTemperatureFormats = [
            TemperatureFormat.Celsius,
            TemperatureFormat.Fahrenheit];
        AvailableEnergyFormats = [
            EnergyFormat.WattHour,
            EnergyFormat.AmpereHour];
        AvailableLanguages = [
            Language.English,
            Language.Italian,
            Language.German,
            Language.French,
            Language.Spanish,
            Language.Japanese];
        AvailableMagneticDeclinationModes = [
            MagneticDeclination.GPS,
            MagneticDeclination.LatLongAlt,
            MagneticDeclination.Manual];

        // Reads one flag per enum member; isActive is reset to false on each pass so one member's
        // value never carries over to the next.
        foreach (var configuration in Enum.GetValues<ButtonsConfiguration>() )
        {
            bool isActive = false;
            // The key comes from GetPropertyName, e.g. a member named Basic is read under
            // "IsConfigurationBasicActive".
            _settingsService.GetSetting(ref isActive, GetPropertyName(configuration));
            _configurationActiveStates[configuration] = isActive;
        }
    }

    public PowerButtonFunction PowerButtonFunction
    {
        get => _powerButtonFunction;
        set
        {
            // SetProperty returns false when the value is unchanged, so assigning the same value
            // neither notifies listeners nor writes to the settings service. When it is true, the
            // field is updated and PropertyChanged is raised before the value is persisted.
            if (SetProperty(ref _powerButtonFunction, value))
            {
                _settingsService.SetSetting(value);
            }
        }
    }

    public bool AutoConnectEcco
    {
        get => _autoConnectEcco;
        set
        {
            if (SetProperty(ref _autoConnectEcco, value))
            {
                _settingsService.SetSetting(value);
            }
        }
    }

    public double AmbientTemperatureOffset
    {
        get => _ambientTemperatureOffset;
        set
        {
            if (SetProperty(ref _ambientTemperatureOffset, value))
            {
                _settingsService.SetSetting(value);
            }
        }
    }

    public bool IsEthEnabled
    {
        get => _IsEthEnabled;
        set
        {
            if (SetProperty(ref _IsEthEnabled, value))
            {
                _settingsService.SetSetting(value);
            }
        }
    }

    public bool IsDHCPModeActive
    {
        get => _isDHCPModeActive;
        set
        {
            if (SetProperty(ref _isDHCPModeActive, value))
            {
                _settingsService.SetSetting(value);
            }
        }
    }

    public string IPaddr
    {
        get => _IPaddr;
        set
        {
            if (SetProperty(ref _IPaddr, value))
            {
                _settingsService.SetSetting(value);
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
                _settingsService.SetSetting(value);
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
                _settingsService.SetSetting(value);
            }
        }
    }

    public string MagDeclLat
    {
        get => _MagDeclLat;
        set
        {
            // Commas become dots before comparing and storing, e.g. "45,5" is kept as "45.5".
            // Assigning "45,5" when "45.5" is already held therefore counts as no change. A null
            // value throws here, before anything is stored.
            string correctedvalue = value.Replace(',', '.');
            if (SetProperty(ref _MagDeclLat, correctedvalue))
            {
                _settingsService.SetSetting(correctedvalue);
            }
        }
    }

    public string MagDeclLong
    {
        get => _MagDeclLong;
        set
        {
            // Same comma-to-dot normalization as MagDeclLat, applied to the longitude text.
            string correctedvalue = value.Replace(',', '.');
            if (SetProperty(ref _MagDeclLong, correctedvalue))
            {
                _settingsService.SetSetting(correctedvalue);
            }
        }
    }

    public string MagDeclAlt
    {
        get => _MagDeclAlt;
        set
        {
            // Same comma-to-dot normalization, applied to the altitude text.
            string correctedvalue = value.Replace(',', '.');
            if (SetProperty(ref _MagDeclAlt, correctedvalue))
            {
                _settingsService.SetSetting(correctedvalue);
            }
        }
    }

    public string MagDeclManual
    {
        get => _MagDeclManual;
        set
        {
            // Same comma-to-dot normalization, applied to the manually entered declination text.
            string correctedvalue = value.Replace(',', '.');
            if (SetProperty(ref _MagDeclManual, correctedvalue))
            {
                _settingsService.SetSetting(correctedvalue);
            }
        }
    }

    public bool IsSilentModeActive
    {
        get => _isSilentModeActive;
        set
        {
            if (SetProperty(ref _isSilentModeActive, value))
            {
                _settingsService.SetSetting(value);
            }
        }
    }

    public bool IsUSBDelayActive
    {
        get => _isUSBDelayActive;
        set
        {
            if (SetProperty(ref _isUSBDelayActive, value))
            {
                _settingsService.SetSetting(value);
            }
        }
    }

    /// <summary>
    /// A DateTime preference loaded and saved like the others. Equality is decided by
    /// DateTime.Equals, which compares ticks only, so two values that differ only in Kind count as
    /// unchanged.
    /// </summary>
    public DateTime Timestamp
    {
        get => _timestamp;
        set
        {
            if (SetProperty(ref _timestamp, value))
            {
                _settingsService.SetSetting(value);
            }
        }
    }

    public bool IsGpsEnabled
    {
        get => _isGpsEnabled;
        set
        {
            if (SetProperty(ref _isGpsEnabled, value))
            {
                _settingsService.SetSetting(value);
            }
        }
    }

    public bool IsGpsTimeSyncActive
    {
        get => _isGpsTimeSyncActive;
        set
        {
            if (SetProperty(ref _isGpsTimeSyncActive, value))
            {
                _settingsService.SetSetting(value);
            }
        }
    }

    public AngleFormat AngleFormat
    {
        get => _angleFormat;
        set
        {
            if (SetProperty(ref _angleFormat, value))
            {
                _settingsService.SetSetting(value);
            }
        }
    }

    /// <summary>
    /// Fixed list filled once in the constructor; it has no setter, so callers see the same
    /// instance for the object's lifetime.
    /// </summary>
    public IList<AngleFormat> AvailableAngleFormats { get; }

    public DateFormat DateFormat
    {
        get => _dateFormat;
        set
        {
            if (SetProperty(ref _dateFormat, value))
            {
                _settingsService.SetSetting(value);
            }
        }
    }

    public IList<DateFormat> AvailableDateFormats { get; }

    public LengthFormat LengthFormat
    {
        get => _lengthFormat;
        set
        {
            if (SetProperty(ref _lengthFormat, value))
            {
                _settingsService.SetSetting(value);
            }
        }
    }

    public IList<LengthFormat> AvailableLengthFormats { get; }

    public TemperatureFormat TemperatureFormat
    {
        get => _temperatureFormat;
        set
        {
            if (SetProperty(ref _temperatureFormat, value))
            {
                _settingsService.SetSetting(value);
            }
        }
    }

    public IList<TemperatureFormat> AvailableTemperatureFormats { get; }

    public EnergyFormat EnergyFormat
    {
        get => _energyFormat;
        set
        {
            if (SetProperty(ref _energyFormat, value))
            {
                _settingsService.SetSetting(value);
            }
        }
    }

    public IList<EnergyFormat> AvailableEnergyFormats { get; }

    public Language Language
    {
        get => _language;
        set
        {
            if (SetProperty(ref _language, value))
            {
                _settingsService.SetSetting(value);
            }
        }
    }

    /// <summary>
    /// Six languages, in the order they were added in the constructor.
    /// </summary>
    public IList<Language> AvailableLanguages { get; }

    public MagneticDeclination MagDeclMode
    {
        get => _magdeclmode;
        set
        {
            if (SetProperty(ref _magdeclmode, value))
            {
                _settingsService.SetSetting(value);
            }
        }
    }

    /// <summary>
    /// Holds the three declination modes; MagDeclMode selects among them, and the MagDecl string
    /// properties hold the matching coordinate or manual inputs.
    /// </summary>
    public IList<MagneticDeclination> AvailableMagneticDeclinationModes { get; }

    public string ExportPath
    {
        get => _exportPath;
        set
        {
            if (SetProperty(ref _exportPath, value))
            {
                _settingsService.SetSetting(value);
            }
        }
    }

    /// <summary>
    /// Evaluated on every read from App.Current, not cached, so it reflects the data folder at the
    /// time it is read.
    /// </summary>
    public string DefaultExportPath => App.Current.DataFolder.Path;

    public double MotionAccelerationThreshold
    {
        get => _motionAccelerationThreshold;
        set
        {
            // Equality uses Double.Equals, so assigning NaN while NaN is already held counts as no
            // change, unlike the == operator.
            if (SetProperty(ref _motionAccelerationThreshold, value))
            {
                _settingsService.SetSetting(value);
            }
        }
    }

    /// <summary>
    /// Builds the storage key from the member name, e.g. a member named Pro gives
    /// "IsConfigurationProActive". The constructor and SetConfigurationActive both use it, so reads
    /// and writes share one key.
    /// </summary>
    protected static string GetPropertyName(ButtonsConfiguration configuration)
        => $"IsConfiguration{configuration}Active";

    /// <summary>
    /// Reads only the in-memory dictionary, not the settings service; a value that is not a defined
    /// enum member throws KeyNotFoundException.
    /// </summary>
    public bool GetConfigurationActive(ButtonsConfiguration configuration)
    {
        return _configurationActiveStates[configuration];
    }

    /// <summary>
    /// Updates memory and storage only when the flag changes. Unlike the property setters, it
    /// raises no PropertyChanged, so bound listeners are not told about configuration flags.
    /// </summary>
    public void SetConfigurationActive(ButtonsConfiguration configuration, bool value)
    {
        if (_configurationActiveStates[configuration] != value)
        {
            _configurationActiveStates[configuration] = value;
            // Passes the key explicitly because several flags share this one method.
            _settingsService.SetSetting(value, GetPropertyName(configuration));
        }
    }

    /// <summary>
    /// CallerMemberName fills in the calling setter's name, e.g. "IsEthEnabled", so the change
    /// event names the property that changed. The comparison uses the type's default equality,
    /// which for strings means ordinal value comparison.
    /// </summary>
    protected bool SetProperty<T>(ref T field, T newValue, [CallerMemberName] string? propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, newValue))
        {
            return false;
        }

        // The field is assigned before the event is raised, so handlers reading the property
        // already see the new value.
        field = newValue;
        OnPropertyChanged(propertyName);
        return true;
    }

    /// <summary>
    /// Public so other code can raise notifications. The null-conditional call makes it a no-op
    /// when nothing is subscribed.
    /// </summary>
    public void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
