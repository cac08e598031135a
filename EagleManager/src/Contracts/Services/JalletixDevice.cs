/*
 * Describes one device by its ID, serial number, type, public COM port, MAC and IPv4 addresses,
 * and a Com2IpExtension link. Only isEnabled raises PropertyChanged; every other member is a plain
 * field or property that notifies no one when it changes.
 */
using System.ComponentModel;
using EagleManager.Extensions;

namespace EagleManager.Contracts.Services
{
    public class JalletixDevice : INotifyPropertyChanged
    {
        private bool _isEnabled = true;
        private bool _isCommunicationEnabled;

        public string DeviceID;
        public string SN;
        public JALLETIXType Type;

        public string publicCOM;
        public DateTime timestamp;

        public bool isPaired;

        public bool isEnabled
        {
            get { return _isEnabled; }
            set
            {
                // PropertyChanged is raised only when the value really changes, so assigning the
                // same value twice in a row notifies just once.
                if (_isEnabled != value)
                {
                    _isEnabled = value;
                    OnPropertyChanged(nameof(isEnabled));
                }
            }
        }

        public string? MAC;

        public Com2IpExtension com2IP;
        public string? IPv4;

        public bool isCommunicationEnabled
        {
            // The getter reports com2IP.isConnected, so com2IP has to be assigned before this
            // property is read.
            get { return com2IP.isConnected; }
            set { _isCommunicationEnabled = value; }
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The ?. operator skips the call when no handler is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
