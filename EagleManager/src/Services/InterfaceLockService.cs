/*
 * Locks the interface for a chosen number of seconds. SetLockDuration raises Locked and arms a
 * one-shot timer, and the timer's callback raises Unlocked. A duration of zero or less cancels the
 * timer and unlocks at once if the interface is locked.
 */
using EagleManager.Contracts.Services;

namespace EagleManager.Services;

public class InterfaceLockService : IInterfaceLockService
{
    private readonly Timer _unlockTimer;

    public event EventHandler? Locked;

    public event EventHandler? Unlocked;

    public bool IsLocked { get; private set; }

    public InterfaceLockService()
    {
        _unlockTimer = new Timer(OnUnlockTimerElapsed);
    }

    private void OnUnlockTimerElapsed(object? state)
    {
        Unlock();
    }

    private void Lock()
    {
        IsLocked = true;
        Locked?.Invoke(this, EventArgs.Empty);
    }

    private void Unlock()
    {
        IsLocked = false;
        Unlocked?.Invoke(this, EventArgs.Empty);
    }

    public void SetLockDuration(int seconds)
    {
        // Stopping the timer first means a new call replaces any pending unlock, so an earlier
        // timer can't end the new lock early.
        _unlockTimer.Change(Timeout.Infinite, Timeout.Infinite);

        if (seconds > 0)
        {
            // For example, 30 seconds become 30000 ms. The Infinite period makes the timer fire
            // only once, on a thread-pool thread.
            int totalMilliseconds = seconds * 1000;
            _unlockTimer.Change(totalMilliseconds, Timeout.Infinite);
            Lock();
        }
        else if (IsLocked)
            Unlock();
    }
}
