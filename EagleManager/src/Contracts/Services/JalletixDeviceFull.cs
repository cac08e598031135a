using System.ComponentModel;

namespace EagleManager.Contracts.Services
{
    /// <summary>
    /// Pairs a device name and an availability flag with an optional connected JalletixDevice and
    /// an optional WiFiNetwork. These are plain fields, so assigning them raises no
    /// PropertyChanged.
    /// </summary>
    public class JalletixDeviceFull : INotifyPropertyChanged
    {
        public bool isDeviceAvailable;
        public string deviceName;
        public JalletixDevice? jalletixDeviceConnected;
        public WiFiNetwork? jalletixDeviceAvailable;

        public event PropertyChangedEventHandler? PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
