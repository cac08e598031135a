namespace EagleManager.Contracts.Services;

/// <summary>
/// Marks the sky-map publisher; an implementation starts its own work when constructed.
/// </summary>
public interface IMQTTMapPublisherService
{
}
