/*
 * Describes a firmware update workflow whose state is exposed as read-only properties and
 * announced through INotifyPropertyChanged. That state covers status, progress, port, current and
 * latest versions, and support flags. A UI can therefore bind to it while the async boot, version
 * and write methods run.
 */
using System.ComponentModel;

namespace EagleManager.Contracts.Services;

public interface IFirmwareUpdateService : INotifyPropertyChanged
{
    IList<FirmwareVersionInfo> AvailableFirmwareVersionInfos { get; }
    string FirmwareVersion { get; }
    string PortName { get; }
    FirmwareUpdateStatus Status { get; }
    double Progress { get; }
    FirmwareVersionInfo LatestFirmwareVersionInfo { get; }

    bool IsSupported { get; }
    bool IsNewerFirmwareAvailable { get; }

    Task BootFirmwareCmdAsync();
    Task BootFirmwareAsync();
    Task GetFirmwareVersionAsync();
    void StartBootloader();
    Task ValidateFirmwareVersion(FirmwareVersionInfo firmwareVersionInfo);

    /// <summary>
    /// Writes come in Cmd and non-Cmd forms, each taking a FirmwareVersionInfo or a file path.
    /// </summary>
    Task WriteFirmwareCmdAsync(FirmwareVersionInfo firmwareVersionInfo);
    Task WriteFirmwareCmdAsync(string firmwareFilePath);
    Task WriteFirmwareAsync(FirmwareVersionInfo firmwareVersionInfo);
    Task WriteFirmwareAsync(string firmwareFilePath);
}
