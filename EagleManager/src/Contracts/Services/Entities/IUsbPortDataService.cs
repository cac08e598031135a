namespace EagleManager.Contracts.Services.Entities;

/// <summary>
/// A USB port has only what every port has; the type keeps USB ports apart from output ports.
/// </summary>
public interface IUsbPortDataService : IPortDataService
{
}
