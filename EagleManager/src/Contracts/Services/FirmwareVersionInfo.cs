namespace EagleManager.Contracts.Services;

/// <param name="Name">Firmware version, stripped file name (applications) or logical directory name (BLE modules)</param>
/// <param name="Path">full path to the file</param>
public record FirmwareVersionInfo(
    string Name,
    string Path,
    string SHA256
)
{
}
