/*
 * Keeps the system clock in step with GPS time while the GPS time sync preference is on. A timer
 * raises a flag every minute. The next GPS answer with at least three satellites then sets the
 * system date and time through the worker connection extension. Success clears the flag until the
 * next tick, and failure is logged with the flag left set. Preference changes switch the timer and
 * the event subscription together.
 */
using System;
using System.Threading;

using EagleManager.Contracts.Services;
using EagleManager.Extensions;

namespace EagleManager.Services;

public class SystemDateTimeService : ISystemDateTimeService
{
    private readonly IPreferencesService _preferencesService;
    private readonly IEagleBoardService _eagleBoardService;
    private readonly ILogService _logService;
    private readonly Timer _timer;
    private readonly TimeSpan _timerPeriod = TimeSpan.FromMinutes(1);

    private bool _useNext;

    public SystemDateTimeService(
        IPreferencesService preferencesService,
        IEagleBoardService eagleBoardService,
        ILogService logService)
    {
        _preferencesService = preferencesService;
        _eagleBoardService = eagleBoardService;
        _logService = logService;

        _preferencesService.PropertyChanged += PreferencesService_PropertyChanged;
        _timer = new Timer(Timer_Elapsed);
        SetActive(_preferencesService.IsGpsTimeSyncActive);
    }

    private void PreferencesService_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // An empty or null property name signals that every property may have changed, so the
        // setting is re-read then too.
        if (e.PropertyName == nameof(IPreferencesService.IsGpsTimeSyncActive) || string.IsNullOrEmpty(e.PropertyName))
        {
            SetActive(_preferencesService.IsGpsTimeSyncActive);
        }
    }

    private void SetActive(bool value)
    {
        if (value)
        {
            // The first tick comes after three seconds, and later ones every minute.
            _timer.Change(TimeSpan.FromSeconds(3), _timerPeriod);
            _eagleBoardService.GetGpsDataAnswerReceived += EagleBoardService_GetGpsDataAnswerReceived;
        }
        else
        {
            _timer.Change(-1, -1);
            _eagleBoardService.GetGpsDataAnswerReceived -= EagleBoardService_GetGpsDataAnswerReceived;
        }
        // Turning on sets the flag at once, so the first usable answer syncs without waiting for a
        // tick.
        _useNext = value;
    }

    private void Timer_Elapsed(object state) => _useNext = true;

    private async void EagleBoardService_GetGpsDataAnswerReceived(object sender, GetGpsDataAnswerReceivedEventArgs e)
    {
        // Answers reporting fewer than three satellites never touch the clock.
        if (_useNext && e.Satellites >= 3)
        {
            var (changed, errorMessage) = await JALLETIXWorkerConnectionExtension.SetSystemDateTime(new DateTimeOffset(e.DateTime));
            if (changed)
            {
                _useNext = false;
            }
            else
            {
                _logService.Write($"Could not set system time: {errorMessage}", nameof(SystemDateTimeService));
            }
        }
    }
}
