/*
 * Keeps application settings as one JSON object in a storage file, which InitializeAsync reads
 * once and which is rewritten in full after every change. Each getter looks up a key, by default
 * the calling member's name, and overwrites the ref argument only when that key exists, so the
 * caller's starting value serves as the default. Each setter replaces the key in memory and starts
 * a file write that the caller does not wait for. Nested objects are reached through
 * CompositeSetting, which edits a child object inside the root tree and saves through the owning
 * service. InitializeAsync must finish before any get or set, because _rootObject has no value
 * until LoadAsync runs.
 */
using System.Globalization;
using System.Runtime.CompilerServices;

using Windows.Data.Json;
using Windows.Storage;

using EagleManager.Contracts.Services;

namespace EagleManager.Services;

/// <summary>
/// Service for application configuration data.
/// </summary>
public class SettingsService : ISettingsService
{
    private readonly StorageFile _file;
    private readonly ILogService _logService;
    /// <summary>
    /// Allows one file write at a time, since each setter starts a write without waiting for
    /// earlier ones to finish.
    /// </summary>
    private readonly SemaphoreSlim _semaphore = new(1, 1);
    /// <summary>
    /// In-memory copy of the whole file, assigned only by LoadAsync; every setter edits it before
    /// saving.
    /// </summary>
    private JsonObject _rootObject;

    /// <summary>
    /// Initializes a new instance of the <see cref="SettingsService"/> class.
    /// </summary>
    /// <param name="file">The json file.</param>
    public SettingsService(StorageFile file, ILogService logService)
    {
        _file = file;
        _logService = logService;
    }

    /// <summary>
    /// Initializes the service.
    /// </summary>
    public async Task InitializeAsync()
    {
        await LoadAsync();
    }

    /// <summary>
    /// Through CallerMemberName, a call from a property named Theme reads the key "Theme"; a
    /// missing key leaves the value unchanged.
    /// </summary>
    public void GetSetting(ref bool value, [CallerMemberName] string? propertyName = null)
    {
        if (_rootObject.TryGetValue(propertyName!, out var jsonValue))
        {
            value = jsonValue.GetBoolean();
        }
    }

    public void GetSetting(ref string value, [CallerMemberName] string? propertyName = null)
    {
        if (_rootObject.TryGetValue(propertyName!, out var jsonValue))
        {
            value = jsonValue.GetString();
        }
    }

    public void GetSetting(ref double value, [CallerMemberName] string? propertyName = null)
    {
        if (_rootObject.TryGetValue(propertyName!, out var jsonValue))
        {
            value = jsonValue.GetNumber();
        }
    }

    /// <summary>
    /// Enums are stored as their int value and take no CallerMemberName, so the key must be passed.
    /// A member with value 2 is stored as 2, read back as 2.0, truncated to 2 and cast back to the
    /// enum.
    /// </summary>
    public void GetSetting<TEnum>(ref TEnum value, string propertyName)
        where TEnum : struct, Enum
    {
        if (_rootObject.TryGetValue(propertyName, out IJsonValue? jsonValue))
        {
            value = (TEnum)(object)(int)jsonValue.GetNumber();
        }

    }

    public void GetSetting(ref DateTime value, [CallerMemberName] string? propertyName = null)
    {
        if (_rootObject.TryGetValue(propertyName!, out var jsonValue))
        {
            // If parsing fails, TryParse sets value to DateTime.MinValue instead of leaving the
            // caller's default. RoundtripKind restores the Kind that the "O" format writes.
            DateTime.TryParse(jsonValue.GetString(), DateTimeFormatInfo.InvariantInfo, DateTimeStyles.RoundtripKind, out value);
        }
    }

    public void SetSetting(bool value, [CallerMemberName] string? propertyName = null)
    {
        _rootObject[propertyName!] = JsonValue.CreateBooleanValue(value);
        Save();
    }

    public void SetSetting(string value, [CallerMemberName] string? propertyName = null)
    {
        _rootObject[propertyName!] = JsonValue.CreateStringValue(value);
        Save();
    }

    public void SetSetting(double value, [CallerMemberName] string? propertyName = null)
    {
        _rootObject[propertyName!] = JsonValue.CreateNumberValue(value);
        Save();
    }

    public void SetSetting<TEnum>(TEnum value, string propertyName)
        where TEnum : struct, Enum
    {
        // Unboxing to int succeeds only for enums whose underlying type is int.
        _rootObject[propertyName] = JsonValue.CreateNumberValue((int)(object)value);
        Save();
    }

    public void SetSetting(DateTime dateTime, [CallerMemberName] string? propertyName = null)
    {
        // The "O" round-trip format keeps full ticks and the Kind, so the DateTime getter reads
        // back the same value.
        _rootObject[propertyName!] = JsonValue.CreateStringValue(dateTime.ToString("O"));
        Save();
    }

    public ISettingsService GetCompositeSetting(string key)
    {
        JsonObject compositeSetting;
        // An existing key is used as it is, so changes made through the returned wrapper land
        // inside this root object.
        if (_rootObject.TryGetValue(key, out IJsonValue? value))
        {
            compositeSetting = value.GetObject();
        }
        else
        {
            // A new empty child is attached without saving, so the file changes only when a setter
            // on the child runs.
            compositeSetting = new JsonObject();
            _rootObject[key] = compositeSetting;
        }

        return new CompositeSetting(this, compositeSetting);
    }

    public void RemoveSetting(string propertyName)
    {
        _rootObject.Remove(propertyName);
        Save();
    }

    private async Task LoadAsync()
    {
        var fileContent = await FileIO.ReadTextAsync(_file);
        // An empty or malformed file starts an empty object, and the next save overwrites whatever
        // the file held.
        if (!JsonObject.TryParse(fileContent, out _rootObject))
        {
            _rootObject = [];
        }
    }

    private async Task SaveAsync()
    {
        await _semaphore.WaitAsync();
        try
        {
            // Serialises the entire tree, nested composite objects included, so each save replaces
            // the whole file.
            await FileIO.WriteTextAsync(_file, _rootObject.Stringify());
        }
        catch (Exception ex)
        {
            // A failed write is logged, while the values in memory stay changed.
            _logService.Write(ex,nameof(LogService));
        }
        _semaphore.Release();
    }

    /// <summary>
    /// Fire-and-forget bridge from the synchronous setters, so a setter returns before its write
    /// completes.
    /// </summary>
    private async void Save()=> await SaveAsync();

    /// <summary>
    /// Exposes a nested JsonObject through the same interface, reading and writing keys on that
    /// child while the owning service writes out the full root tree.
    /// </summary>
    private class CompositeSetting(SettingsService settingsService, JsonObject jsonObject) : ISettingsService
    {
        private readonly SettingsService _settingsService = settingsService;
        private readonly JsonObject _jsonObject = jsonObject;

        public void GetSetting(ref bool value, [CallerMemberName] string? propertyName = null)
        {
            if (_jsonObject.TryGetValue(propertyName!, out var jsonValue))
            {
                value = jsonValue.GetBoolean();
            }
        }

        public void GetSetting(ref string value, [CallerMemberName] string? propertyName = null)
        {
            if (_jsonObject.TryGetValue(propertyName!, out var jsonValue))
            {
                value = jsonValue.GetString();
            }
        }

        public void GetSetting(ref double value, [CallerMemberName] string? propertyName = null)
        {
            if (_jsonObject.TryGetValue(propertyName!, out var jsonValue))
            {
                value = jsonValue.GetNumber();
            }
        }

        public void GetSetting<TEnum>(ref TEnum value, string propertyName)
            where TEnum : struct, Enum
        {
            if (_jsonObject.TryGetValue(propertyName, out IJsonValue? jsonValue))
            {
                value = (TEnum)(object)(int)jsonValue.GetNumber();
            }
        }

        public void GetSetting(ref DateTime value, [CallerMemberName] string? propertyName = null)
        {
            if (_jsonObject.TryGetValue(propertyName!, out var jsonValue))
            {
                DateTime.TryParse(jsonValue.GetString(), DateTimeFormatInfo.InvariantInfo, DateTimeStyles.RoundtripKind, out value);
            }
        }

        public void SetSetting(bool value, [CallerMemberName] string? propertyName = null)
        {
            _jsonObject[propertyName!] = JsonValue.CreateBooleanValue(value);
            Save();
        }

        public void SetSetting(string value, [CallerMemberName] string? propertyName = null)
        {
            _jsonObject[propertyName!] = JsonValue.CreateStringValue(value);
            Save();
        }

        public void SetSetting(double value, [CallerMemberName] string? propertyName = null)
        {
            _jsonObject[propertyName!] = JsonValue.CreateNumberValue(value);
            Save();
        }

        public void SetSetting<TEnum>(TEnum value, string propertyName)
            where TEnum : struct, Enum
        {
            _jsonObject[propertyName] = JsonValue.CreateNumberValue((int)(object)value);
            Save();
        }

        public void SetSetting(DateTime dateTime, [CallerMemberName] string? propertyName = null)
        {
            _jsonObject[propertyName!] = JsonValue.CreateStringValue(dateTime.ToString("O"));
            Save();
        }

        public ISettingsService GetCompositeSetting(string key)
        {
            JsonObject compositeSetting;
            if (_jsonObject.TryGetValue(key, out IJsonValue? value))
            {
                compositeSetting = value.GetObject();
            }
            else
            {
                // Attached to this parent object, so further nesting stays inside the same root
                // tree.
                compositeSetting = [];
                _jsonObject[key] = compositeSetting;
            }

            return new CompositeSetting(_settingsService, compositeSetting);
        }

        public void RemoveSetting(string propertyName)
        {
            _jsonObject.Remove(propertyName);
            Save();
        }

        /// <summary>
        /// Delegates to the owning service, which writes the root object containing this child.
        /// </summary>
        private void Save() => _settingsService.Save();
    }
}
