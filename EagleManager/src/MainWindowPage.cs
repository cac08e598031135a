/*
 * Pages the main window can show, including error pages and a not-available page.
 */
namespace EagleManager;

public enum MainWindowPage
{
    Home,
    EyeCalibration,
    Debug,
    Settings,
    ConnectionError,
    FirmwareUpdate,
    SQMMap,
    SQMMapNotAvailable,
    CompassCalibration,
}
