/*
 * Reports live supply readings with their last update time, along with battery figures such as
 * voltage, energy, percentage and remaining duration.
 */
using EagleManager.Services.Boards;

namespace EagleManager.Contracts.Services;

public interface IPowerSourceService
{
    double Voltage { get; }

    double Current { get; }

    double Power { get; }

    double Energy { get; }

    DateTime LastUpdateTime { get; }

    /// <summary>
    /// PowerSource is settable and chooses between Supply and Battery, while IsBattery is
    /// read-only.
    /// </summary>
    PowerSource PowerSource { get; set; }

    bool IsBattery { get; }

    double BatteryVoltage { get; }

    double BatteryEnergy { get; }

    double AvailableBatteryEnergy { get; }

    double BatteryPercentage { get; }

    TimeSpan AvailableBatteryDuration { get; }

    bool RememberChoice { get; set; }

    /// <summary>
    /// Battery energy and percentage are pushed in by callers through this method.
    /// </summary>
    void SetBatteryInfo(double energy, double percentage);
    event EventHandler<GetOutputUnderVoltageAnswerReceivedEventArgs>? GetOutputUnderVoltageAnswerReceived;
}
