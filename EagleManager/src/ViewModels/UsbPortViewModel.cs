/*
 * Drives a USB port through the board service. Switching the port stores whatever active state the
 * board reports, and switching it on then asks a second board service to connect after a pause.
 */
using System.Threading.Tasks;

using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;

namespace EagleManager.ViewModels;

public class UsbPortViewModel : PortViewModel
{
    private readonly IUsbPortDataService _usbPortDataService;
    private readonly IEccoBoardService _eccoBoardService;

    public UsbPortViewModel(
        IUsbPortDataService usbPortDataService,
        IEagleBoardService eagleBoardService,
        IHistoryService historyService,
        IEccoBoardService eccoBoardService) : base(usbPortDataService, eagleBoardService, historyService)
    {
        _usbPortDataService = usbPortDataService;
        _eccoBoardService = eccoBoardService;
    }

    public override async Task SetActiveAsync(bool value)
    {
        // IsActive takes the state from the board's reply, not the requested value, so a refused
        // switch leaves the view showing the board's actual state.
        IsActive = (await EagleBoardService.SetUsbActiveAsync(Id, value)).IsActive;
        if (IsActive) // Wait ~3s before trying to connect
        {
            await Task.Delay(3000);
            await _eccoBoardService.TryConnectAsync();
        }
    }

    public override async Task<bool> GetActiveAsync()
    {
        IsActive = (await EagleBoardService.GetUsbActiveAsync(Id)).IsActive;
        return IsActive;
    }
}
