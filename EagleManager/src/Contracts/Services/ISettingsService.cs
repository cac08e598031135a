/*
 * Reads and writes typed settings keyed by property name, which CallerMemberName fills in with the
 * calling member's name when the argument is omitted.
 */
using System.Runtime.CompilerServices;

using EagleManager.Services.Settings;

using Windows.ApplicationModel;

namespace EagleManager.Contracts.Services;

/// <summary>
/// Service for manipulating settings.
/// </summary>
public interface ISettingsService
{
    /// <summary>
    /// The value is passed by ref so the method can overwrite the caller's backing field in place;
    /// for example, GetSetting(ref _isActive) inside an IsActive property uses the key "IsActive".
    /// </summary>
    void GetSetting(ref bool value, [CallerMemberName] string? propertyName = null);

    void GetSetting(ref string value, [CallerMemberName] string? propertyName = null);

    void GetSetting(ref double value, [CallerMemberName] string? propertyName = null);

    /// <summary>
    /// The enum overload is generic and constrained to struct enums, so one method serves every
    /// enum type.
    /// </summary>
    void GetSetting<TEnum>(ref TEnum value, [CallerMemberName] string? propertyName = null) where TEnum : struct, Enum;

    void GetSetting(ref DateTime value, [CallerMemberName] string? propertyName = null);

    void SetSetting(bool value, [CallerMemberName] string? propertyName = null);

    void SetSetting(string value, [CallerMemberName] string? propertyName = null);

    void SetSetting(double value, [CallerMemberName] string? propertyName = null);

    void SetSetting<TEnum>(TEnum value, [CallerMemberName] string? propertyName = null) where TEnum : struct, Enum;

    void SetSetting(DateTime value, [CallerMemberName] string? propertyName = null);

    /// <summary>
    /// Returns an ISettingsService for a key, so grouped values use the same Get and Set calls.
    /// </summary>
    ISettingsService GetCompositeSetting(string key);

    /// <summary>
    /// Takes the name explicitly, since this method has no CallerMemberName default.
    /// </summary>
    void RemoveSetting(string propertyName);
}
