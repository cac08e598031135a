namespace EagleManager.Contracts.Services;

/// <summary>
/// Marks the service that sets the system clock from GPS time; it follows the preferences by
/// itself once constructed.
/// </summary>
public interface ISystemDateTimeService
{
}
