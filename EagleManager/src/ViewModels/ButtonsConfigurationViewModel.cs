/*
 * Backs the settings for one buttons configuration: its enabled flag, the USB delay preference, a
 * dark-mode flag, and an active flag for each port and USB. For the startup configuration the
 * dark-mode flag maps to IsActiveAfterStartup, and for any other configuration to
 * IsActiveBeforeShutdown. The constructor builds lookup lists of port and USB data services from
 * the Eagle id sets. It copies each service's active state for this configuration into
 * PortStatuses and UsbStatuses, and only then subscribes to their change events. After that,
 * editing an entry in those lists writes the new flag back to the matching data service.
 */
using System.Collections.Specialized;

using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;
using EagleManager.Data;

namespace EagleManager.ViewModels;

public class ButtonsConfigurationViewModel : ViewModel
{
    private readonly ButtonsConfiguration _configuration;
    private readonly IPreferencesService _preferencesService;
    /// <summary>
    /// True only for ButtonsConfiguration.Startup; it decides whether dark mode reads and writes
    /// IsActiveAfterStartup or IsActiveBeforeShutdown.
    /// </summary>
    private readonly bool _isConfigurationStartup;
    private readonly IDarkModeDataService _darkmodeDataService;
    private bool _isEnabled;
    private bool _isUSBDelayActive;
    private bool _isDarkModeSettingsEnabled;

    public ButtonsConfigurationViewModel(
        ButtonsConfiguration configuration,
        IPreferencesService preferencesService,
        IEntityService entityService)
    {
        _configuration = configuration;
        _preferencesService = preferencesService;
        _isEnabled = _preferencesService.GetConfigurationActive(configuration);
        _isUSBDelayActive = _preferencesService.IsUSBDelayActive;
        _isConfigurationStartup = _configuration == ButtonsConfiguration.Startup;
        _darkmodeDataService = entityService.GetDarkModeDataService();

        // Holds current and voltage port services in one list keyed by port id, so the loop over
        // Eagle.Ports below can look each id up here.
        Ports = new EntityList<IPortDataService>();

        foreach (CurrentPortId id in Eagle.CurrentPorts)
        {
            Ports.Insert(id, entityService.GetCurrentPortDataService(id));
        }

        foreach (VoltagePortId id in Eagle.VoltagePorts)
        {
            Ports.Insert(id, entityService.GetVoltagePortDataService(id));
        }

        Usbs = new EntityList<IUsbPortDataService>();

        foreach (UsbId id in Eagle.Usbs)
        {
            Usbs.Insert(id, entityService.GetUsbPortDataService(id));
        }

        PortStatuses = new EntityList<bool>();

        foreach (PortId id in Eagle.Ports)
        {
            PortStatuses.Insert(id, Ports[id].GetActiveInConfiguration(configuration));
        }

        UsbStatuses = new EntityList<bool>();

        foreach (UsbId id in Eagle.Usbs)
        {
            UsbStatuses.Insert(id, Usbs[id].GetActiveInConfiguration(configuration));
        }

        if(_isConfigurationStartup)
        {
            _isDarkModeSettingsEnabled = _darkmodeDataService.IsActiveAfterStartup;
        }
        else
        {
            _isDarkModeSettingsEnabled = _darkmodeDataService.IsActiveBeforeShutdown;
        }



        // Subscribed only after the lists are filled, so nothing raised while filling them reaches
        // the handlers and gets written back to the data services.
        PortStatuses.CollectionChanged += OnPortsCollectionChanged;
        UsbStatuses.CollectionChanged += OnUsbsCollectionChanged;
    }

    private EntityList<IPortDataService> Ports { get; }

    private EntityList<IUsbPortDataService> Usbs { get; }

    public bool IsEnabled
    {
        get => _isEnabled;
        set
        {
            // The preference is saved only when SetProperty reports a change, so assigning the
            // same value does nothing.
            if (SetProperty(ref _isEnabled, value))
            {
                _preferencesService.SetConfigurationActive(_configuration, value);
            }
        }
    }

    public bool IsConfigurationStartup => _isConfigurationStartup;

    public bool IsUSBDelayActive
    {
        get => _isUSBDelayActive;
        set
        {
            if (SetProperty(ref _isUSBDelayActive, value))
            {
                _preferencesService.IsUSBDelayActive = value;
            }
        }
    }

    public bool IsDarkModeSettingsEnabled
    {
        // Reads the data service directly rather than the cached field, so it shows the service's
        // current value.
        get
        {
            if(_isConfigurationStartup)
            {
                return _darkmodeDataService.IsActiveAfterStartup;
            }
            else
            {
                return _darkmodeDataService.IsActiveBeforeShutdown;
            }
        }
        set
        {
            if (_isConfigurationStartup)
            {
                _isDarkModeSettingsEnabled = value;
                _darkmodeDataService.IsActiveAfterStartup = value;
            }
            else
            {
                _isDarkModeSettingsEnabled = value;
                _darkmodeDataService.IsActiveBeforeShutdown = value;
            }

            // Toggling dark mode also sets whether the whole configuration is active, and keeps
            // IsEnabled in step with it.
            IsEnabled = value;
            _preferencesService.SetConfigurationActive(_configuration, value);
        }

    }



    public EntityList<bool> PortStatuses { get; }

    public EntityList<bool> UsbStatuses { get; }

    /// <summary>
    /// Takes the changed entry's position from NewStartingIndex and uses it to reach both the
    /// status and the data service. For example, a change at index 2 calls
    /// Ports[2].SetActiveInConfiguration with PortStatuses[2].
    /// </summary>
    private void OnPortsCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        int index = e.NewStartingIndex;
        Ports[index].SetActiveInConfiguration(_configuration, PortStatuses[index]);
    }

    /// <summary>
    /// Same write-back as for ports, applied to the USB list.
    /// </summary>
    private void OnUsbsCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        int index = e.NewStartingIndex;
        Usbs[index].SetActiveInConfiguration(_configuration, UsbStatuses[index]);
    }
}
