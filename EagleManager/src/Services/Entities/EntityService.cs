/*
 * Creates and caches one data-service object per hardware entity and hands out the same instance
 * on every later request. Each getter builds a string key and looks it up in a dictionary. On a
 * miss it constructs the entity with a composite setting named by that key, so every entity reads
 * and writes its own settings section. Jalletix devices are nested one level deeper, under a
 * composite named JalletixDevices and keyed by serial, and can be removed one at a time or all
 * together.
 */
using System.Diagnostics.CodeAnalysis;
using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;
using EagleManager.Extensions;

namespace EagleManager.Services.Entities;

public class EntityService : IEntityService
{
    private readonly ISettingsService _settingsService;
    /// <summary>
    /// This field is not readonly because ClearJalletixDevicesDataServices replaces it with a fresh
    /// composite after deleting the old one.
    /// </summary>
    private ISettingsService _jalletixDevicesSettings;
    /// <summary>
    /// All five port kinds share this dictionary; the CurrentPort, VoltagePort, OutputPort,
    /// InputPort and Usb key prefixes keep their entries apart.
    /// </summary>
    private readonly Dictionary<string, IPortDataService> _ports = [];
    private readonly Dictionary<string, IEccoProbeDataService> _probes = [];
    private readonly Dictionary<string, IEyeDataService> _eyes = [];
    private readonly Dictionary<string, IJalletixDeviceDataService> _jalletixDevices = [];
    private readonly Dictionary<string, IFwAlertDataService> _fwAlert = [];
    private readonly Dictionary<string, IGhostDataService> _ghost = [];
    private readonly Dictionary<string, IDarkModeDataService> _darkmode = [];

    public EntityService(ISettingsService settingsService)
    {
        _settingsService = settingsService;
        _jalletixDevicesSettings = settingsService.GetCompositeSetting("JalletixDevices");
    }

    [return: NotNullIfNotNull(nameof(id))]
    public ICurrentPortDataService GetCurrentPortDataService(CurrentPortId id)
    {
        var key = $"CurrentPort{id.ToInt()}";
        if (!_ports.TryGetValue(key, out var service))
        {
            // The same key names the composite setting, so the cached entity and its stored values
            // share one name.
            service = new CurrentPortDataService((int)id, _settingsService.GetCompositeSetting(key));
            _ports.Add(key, service);
        }

        // Only this method adds keys with the CurrentPort prefix, and it stores a
        // CurrentPortDataService, so the cast succeeds; the null-forgiving operator only silences
        // the compiler.
        return (service as ICurrentPortDataService)!;
    }

    [return: NotNullIfNotNull(nameof(id))]
    public IVoltagePortDataService GetVoltagePortDataService(VoltagePortId id)
    {
        var key = $"VoltagePort{id.ToInt()}";
        if (!_ports.TryGetValue(key, out var service))
        {
            service = new VoltagePortDataService((int)id, _settingsService.GetCompositeSetting(key));
            _ports.Add(key, service);
        }

        return (service as IVoltagePortDataService)!;
    }

    [return: NotNullIfNotNull(nameof(id))]
    public IOutputPortDataService GetOutputPortDataService(OutputPortId id)
    {
        var key = $"OutputPort{id.ToInt()}";

        if (!_ports.TryGetValue(key, out var service))
        {
            service = new OutputPortDataService((int)id, _settingsService.GetCompositeSetting(key));
            _ports.Add(key, service);
        }

        return (service as IOutputPortDataService)!;
    }

    [return: NotNullIfNotNull(nameof(id))]
    public IInputPortDataService GetInputPortDataService(InputPortId id)
    {
        var key = $"InputPort{id.ToInt()}";

        if (!_ports.TryGetValue(key, out var service))
        {
            service = new InputPortDataService((int)id, _settingsService.GetCompositeSetting(key));
            _ports.Add(key, service);
        }

        return (service as IInputPortDataService)!;
    }

    [return: NotNullIfNotNull(nameof(id))]
    public IUsbPortDataService GetUsbPortDataService(UsbId id)
    {
        var key = $"Usb{id.ToInt()}";
        if (!_ports.TryGetValue(key, out var service))
        {
            service = new UsbPortDataService((int)id, _settingsService.GetCompositeSetting(key));
            _ports.Add(key, service);
        }

        return (service as IUsbPortDataService)!;
    }

    [return: NotNullIfNotNull(nameof(id))]
    public IEccoProbeDataService GetEccoProbeDataService(VoltagePortId id)
    {
        // Probes take a VoltagePortId but keep their own dictionary and the EccoProbe key prefix,
        // so a probe and the voltage port with the same id hold separate settings.
        var key = $"EccoProbe{id.ToInt()}";
        if (!_probes.TryGetValue(key, out var service))
        {
            service = new EccoProbeDataService((int)id, _settingsService.GetCompositeSetting(key));
            _probes.Add(key, service);
        }

        return service;
    }

    [return: NotNullIfNotNull(nameof(id))]
    public IEyeDataService GetEyeDataService(EyeId id)
    {
        var key = $"Eye{id.ToInt()}";
        if (!_eyes.TryGetValue(key, out var service))
        {
            service = new EyeDataService((int)id, _settingsService.GetCompositeSetting(key));
            _eyes.Add(key, service);
        }

        return service;
    }

    public IGhostDataService GetGhostDataService()
    {
        // Ghost and dark mode each have a single instance, cached under a fixed key that also
        // names their settings section.
        var key = "GhostEnabled";
        if (!_ghost.TryGetValue(key, out var service))
        {
            service = new GhostDataService(_settingsService.GetCompositeSetting(key));
            _ghost.Add(key, service);
        }

        return service;
    }

    public IDarkModeDataService GetDarkModeDataService()
    {
        var key = "DarkModeEnabled";
        if (!_darkmode.TryGetValue(key, out var service))
        {
            service = new DarkModeDataService(_settingsService.GetCompositeSetting(key));
            _darkmode.Add(key, service);
        }

        return service;
    }

    public IJalletixDeviceDataService GetJalletixDeviceDataService(string serial)
    {
        // The serial is both the cache key and the name of the device's section inside the
        // JalletixDevices composite.
        if (!_jalletixDevices.TryGetValue(serial, out var service))
        {
            service = new JalletixDeviceDataService(serial, _jalletixDevicesSettings.GetCompositeSetting(serial));
            _jalletixDevices.Add(serial, service);
        }

        return service;
    }

    public void RemoveJalletixDeviceDataService(string serial)
    {
        // Settings are deleted only when the serial had a cached entity; a serial not requested
        // since this service was created keeps its stored section.
        if (_jalletixDevices.Remove(serial))
            _jalletixDevicesSettings.RemoveSetting(serial);
    }

    public void ClearJalletixDevicesDataServices()
    {
        // Removes the stored devices, drops the cached entities and takes a fresh composite setting.
        _jalletixDevices.Clear();
        _settingsService.RemoveSetting("JalletixDevices");
        // Later device lookups and removals use this newly obtained composite rather than the one
        // fetched in the constructor.
        _jalletixDevicesSettings = _settingsService.GetCompositeSetting("JalletixDevices");
    }

    [return: NotNullIfNotNull(nameof(device))]
    public IFwAlertDataService GetFwAlertDataService(JALLETIXType device)
    {
        // The device's string form serves as both the cache key and the settings name; a null from
        // ToString becomes an empty key.
        var key = device.ToString() ?? "";
        if (!_fwAlert.TryGetValue(key, out var service))
        {
            service = new FwAlertDataService(device, _settingsService.GetCompositeSetting(key));
            _fwAlert.Add(key, service);
        }

        return service;
    }
}
