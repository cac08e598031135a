/*
 * Exposes user preferences as change-notifying properties covering the power button, networking,
 * GPS, display units, language, magnetic declination, export and motion settings. Each unit or
 * mode choice is paired with a list of available values for pickers. Per-configuration activity is
 * read and written through GetConfigurationActive and SetConfigurationActive.
 */
using System.ComponentModel;

using EagleManager.Models;
using EagleManager.Services.Boards;

namespace EagleManager.Contracts.Services;

public interface IPreferencesService : INotifyPropertyChanged
{
    PowerButtonFunction PowerButtonFunction { get; set; }

    bool AutoConnectEcco { get; set; }

    double AmbientTemperatureOffset { get; set; }

    bool IsDHCPModeActive
    {
        get; set;
    }
    bool IsEthEnabled
    {
        get; set;
    }

    /// <summary>
    /// The contract types addresses as plain strings, so any format checking is up to implementers
    /// and callers.
    /// </summary>
    string IPaddr
    {
        get; set;
    }
    string Maskaddr
    {
        get; set;
    }
    string Gatewayaddr
    {
        get; set;
    }

    bool IsSilentModeActive
    {
        get; set;
    }

    bool IsGpsEnabled
    {
        get; set;
    }

    bool IsGpsTimeSyncActive
    {
        get; set;
    }

    AngleFormat AngleFormat { get; set; }

    IList<AngleFormat> AvailableAngleFormats { get; }

    DateFormat DateFormat { get; set; }

    IList<DateFormat> AvailableDateFormats { get; }

    LengthFormat LengthFormat { get; set; }

    IList<LengthFormat> AvailableLengthFormats { get; }

    TemperatureFormat TemperatureFormat { get; set; }

    IList<TemperatureFormat> AvailableTemperatureFormats { get; }

    EnergyFormat EnergyFormat { get; set; }

    IList<EnergyFormat> AvailableEnergyFormats { get; }

    Language Language { get; set; }

    IList<Language> AvailableLanguages { get; }


    /// <summary>
    /// Selects the declination source; by their names, the latitude, longitude and altitude strings
    /// fit LatLongAlt and MagDeclManual fits Manual.
    /// </summary>
    MagneticDeclination MagDeclMode { get; set; }

    string MagDeclLat { get; set; }

    string MagDeclLong { get; set; }

    string MagDeclAlt { get; set; }

    string MagDeclManual { get; set; }
    
    IList<MagneticDeclination> AvailableMagneticDeclinationModes { get; }

    string ExportPath { get; set; }

    double MotionAccelerationThreshold { get; set; }
       

    /// <summary>
    /// Read-only companion to the editable ExportPath.
    /// </summary>
    string DefaultExportPath { get; }

    bool GetConfigurationActive(ButtonsConfiguration configuration);

    void SetConfigurationActive(ButtonsConfiguration configuration, bool value);


    bool IsUSBDelayActive { get; set; }

    DateTime Timestamp { get; set; }
}
