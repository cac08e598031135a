/*
 * Value type that pairs a driver name with its current and required revision strings.
 */
namespace EagleManager.Extensions
{
    public struct JalletixSoftwareUpdateVersionInfo
    {
        #region Public Properties

        public string DriverName { get; set; }

        public string CurrentRev { get; set; }

        public string RequiredRev { get; set; }

        #endregion Public Properties
    }
}
