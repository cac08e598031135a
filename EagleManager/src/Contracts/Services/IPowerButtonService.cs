/*
 * Carries out the configured power-button action, offers a reboot and reports whether a Windows
 * update is pending.
 */
namespace EagleManager.Contracts.Services;

public interface IPowerButtonService
{
    PowerButtonFunction Function
    {
        get;
    }

    bool IsWindowsUpdatePending();
    Task ExecuteAsync();
    Task RebootAsync();
}
