/*
 * Applies the button configuration asynchronously, once for startup and once for shutdown.
 */
using System.Threading.Tasks;

namespace EagleManager.Contracts.Services;

public interface IButtonsConfigurationService
{
    Task ApplyStartupAsync();

    Task ApplyShutdownAsync();
}
