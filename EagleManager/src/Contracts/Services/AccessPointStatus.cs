/*
 * The states an access point reports through IAccessPointService.Status and its StatusChanged
 * event.
 */
namespace EagleManager.Contracts.Services;

public enum AccessPointStatus
{
    Offline,
    Online,
    Error
}
