/*
 * Presents an access point service's IPv4 address and status to the UI. Each StatusChanged event
 * from the service is moved onto the dispatcher queue captured at construction and re-raised there
 * as a Status property change. Dispose detaches the handler from the service.
 */
using EagleManager.Contracts.Services;
using Microsoft.UI.Dispatching;

namespace EagleManager.ViewModels;

public class AccessPointViewModel : ViewModel, IDisposable
{
    private readonly IAccessPointService _accessPointService;
    private readonly DispatcherQueue _dispatcherQueue = DispatcherQueue.GetForCurrentThread();

    public AccessPointViewModel(IAccessPointService accessPointService)
    {
        _accessPointService = accessPointService;
        _accessPointService.StatusChanged += OnAccessPointServiceStatusChanged;
    }

    public void Dispose()
    {
        _accessPointService.StatusChanged -= OnAccessPointServiceStatusChanged;
        GC.SuppressFinalize(this);
    }

    public string Ipv4 => _accessPointService.Ipv4;

    private void OnAccessPointServiceStatusChanged(object? sender, AccessPointStatus e)
    {
        // TryEnqueue posts the notification to the captured queue instead of raising it on the
        // thread that fired the event.
        _dispatcherQueue.TryEnqueue(() =>
        {
            OnPropertyChanged(nameof(Status));
        });
    }

    public AccessPointStatus Status => _accessPointService.Status;
}
