/*
 * Selects which button setup to apply: the one for startup or the one for shutdown.
 */
namespace EagleManager.Contracts.Services;

public enum ButtonsConfiguration
{
    Startup,
    Shutdown
}
