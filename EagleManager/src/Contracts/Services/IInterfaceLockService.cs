/*
 * Exposes lock state through IsLocked and Locked/Unlocked events, with a duration set in seconds.
 */
namespace EagleManager.Contracts.Services;

public interface IInterfaceLockService
{
    bool IsLocked { get; }

    event EventHandler Locked;
    event EventHandler Unlocked;
    void SetLockDuration(int seconds);
}
