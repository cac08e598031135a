/*
 * Exposes PortDataService behaviour through the USB port interface, adding no members of its own.
 */
using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;

namespace EagleManager.Services.Entities;

public class UsbPortDataService : PortDataService, IUsbPortDataService
{
    /// <summary>
    /// Passes id and settings service unchanged to the base constructor.
    /// </summary>
    public UsbPortDataService(int id, ISettingsService settingsService) : base(id, settingsService) { }
}
