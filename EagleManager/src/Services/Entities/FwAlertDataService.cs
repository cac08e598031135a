/*
 * Keeps the firmware-alert state for one device type: when it was recorded, the firmware last
 * notified, and whether alerts are on. The constructor reads each value from settings, and each
 * setter saves a changed value.
 */
using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;
using EagleManager.Extensions;

namespace EagleManager.Services.Entities;

public class FwAlertDataService : DataService, IFwAlertDataService
{
    /// <summary>
    /// The fields use a leading capital; the names passed to GetSetting come from nameof on the
    /// properties below, not from the field names.
    /// </summary>
    private DateTime _Timestamp;
    private string _NotifiedFW;
    private bool _IsAlertEnabled;

    public FwAlertDataService(JALLETIXType devtype,ISettingsService settingsService)
    : base(settingsService)
    {
        Device = devtype;
        // These are the starting values handed to the reads below: the current local time, an
        // empty firmware string and alerts enabled.
        _Timestamp = DateTime.Now;
        _IsAlertEnabled = true;
        _NotifiedFW = "";


        SettingsService.GetSetting(ref _Timestamp, nameof(Timestamp));
        SettingsService.GetSetting(ref _NotifiedFW, nameof(NotifiedFW));
        SettingsService.GetSetting(ref _IsAlertEnabled, nameof(IsAlertEnabled));
    }

    public JALLETIXType Device { get; }

    public DateTime Timestamp
    {
        get => _Timestamp;
        set
        {
            if (!SetProperty(ref _Timestamp, value))
                return;
            SettingsService.SetSetting(value);
        }
    }

    public string NotifiedFW
    {
        get => _NotifiedFW;
        set
        {
            if (!SetProperty(ref _NotifiedFW, value))
                return;
            SettingsService.SetSetting(value);
        }
    }

    public bool IsAlertEnabled
    {
        get => _IsAlertEnabled;
        set
        {
            if (!SetProperty(ref _IsAlertEnabled, value))
                return;
            SettingsService.SetSetting(value);
        }
    }
}
