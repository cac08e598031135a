/*
 * Stages of a firmware update from Initial through Completed, with Error marking a failed update.
 */
namespace EagleManager.Contracts.Services;

public enum FirmwareUpdateStatus
{
    Initial,
    Bootloader,
    Erasing,
    Writing,
    Written,
    Verifying,
    Booting,
    Completed,
    Error
}
