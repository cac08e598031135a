// Stand-in for InTheHand.Net.Bluetooth (32feet; not served by the registry here): the Bluetooth
// client and the device record, with the members EagleManager uses.
namespace InTheHand.Net.Sockets
{
    /// <summary>
    /// A remote Bluetooth device as last seen: its name and whether a link to it is open.
    /// </summary>
    public class BluetoothDeviceInfo
    {
        public BluetoothDeviceInfo(string deviceName, bool connected)
        {
            DeviceName = deviceName;
            Connected = connected;
        }

        public string DeviceName { get; }

        public bool Connected { get; }
    }

    /// <summary>
    /// EagleManager only creates a client; it opens no link with it.
    /// </summary>
    public class BluetoothClient : IDisposable
    {
        public void Dispose() => GC.SuppressFinalize(this);
    }
}
