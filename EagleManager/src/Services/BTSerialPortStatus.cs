namespace EagleManager.Services;

/// <summary>
/// A Serial over Bluetooth COM port found in the system's port list, e.g. "COM7".
/// </summary>
public class BTSerialPortStatus
{
    public BTSerialPortStatus(string portName)
    {
        PortName = portName;
    }

    public string PortName { get; }
}
