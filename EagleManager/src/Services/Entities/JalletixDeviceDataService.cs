/*
 * Holds what is remembered about one Jalletix device, identified by its serial: a timestamp and
 * the two strings PublicCom and PrivateCom. The constructor reads all three from the device's
 * settings section, and each setter saves a changed value.
 */
using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;

namespace EagleManager.Services.Entities;

public class JalletixDeviceDataService : DataService, IJalletixDeviceDataService
{
    private DateTime _timestamp;
    /// <summary>
    /// The strings have no initializer, so they start null and remain null if the settings read
    /// leaves them unchanged.
    /// </summary>
    private string _publicCom;
    private string _privateCom;

    public JalletixDeviceDataService(string serial, ISettingsService settingsService)
        : base(settingsService)
    {
        Serial = serial;
        SettingsService.GetSetting(ref _timestamp, nameof(Timestamp));
        SettingsService.GetSetting(ref _publicCom, nameof(PublicCom));
        SettingsService.GetSetting(ref _privateCom, nameof(PrivateCom));
    }

    public string Serial { get; }

    public DateTime Timestamp
    {
        get => _timestamp;
        set
        {
            if (!SetProperty(ref _timestamp, value))
                return;
            SettingsService.SetSetting(value);
        }
    }

    public string PublicCom
    {
        get => _publicCom;
        set
        {
            if (!SetProperty(ref _publicCom, value))
                return;
            SettingsService.SetSetting(value);
        }
    }

    public string PrivateCom
    {
        get => _privateCom;
        set
        {
            if (!SetProperty(ref _privateCom, value))
                return;
            SettingsService.SetSetting(value);
        }
    }
}
