/*
 * Wraps each hardware enum (current, voltage, output and input ports, USBs and eyes) in a small
 * class. Each wrapper gives the enum's numeric value through ToInt, its name through ToString, an
 * implicit conversion back to the enum, and an explicit conversion from an int. The base Id adds
 * an implicit conversion to int, so any wrapper can be passed where a number is expected.
 */
namespace EagleManager;

public abstract class Id
{
    /// <summary>
    /// This calls ToInt on the argument, so converting a null Id throws NullReferenceException.
    /// </summary>
    public static implicit operator int(Id id)
    {
        return id.ToInt();
    }

    public abstract int ToInt();

    /// <summary>
    /// Declaring this abstract forces every subclass to supply its own text, here the wrapped
    /// enum's name.
    /// </summary>
    public abstract override string ToString();
}

public class CurrentPortId : PortId
{
    public CurrentPortId(CurrentPort currentPort)
    {
        _currentPort = currentPort;
    }

    public override int ToInt()
    {
        return (int)_currentPort;
    }

    public override string ToString()
    {
        return _currentPort.ToString();
    }

    private readonly CurrentPort _currentPort;

    /// <summary>
    /// Lets a CurrentPortId be passed straight to code that expects the CurrentPort enum.
    /// </summary>
    public static implicit operator CurrentPort(CurrentPortId currentPortId)
    {
        return currentPortId._currentPort;
    }

    /// <summary>
    /// C# enum casts accept any int, so there is no range check: (CurrentPortId)99 builds a valid
    /// object whose ToString returns "99".
    /// </summary>
    public static explicit operator CurrentPortId(int id)
    {
        return new CurrentPortId((CurrentPort)id);
    }
}

public class VoltagePortId : PortId
{
    public VoltagePortId(VoltagePort voltagePort)
    {
        _voltagePort = voltagePort;
    }

    public override int ToInt()
    {
        return (int)_voltagePort;
    }

    public override string ToString()
    {
        return _voltagePort.ToString();
    }

    private readonly VoltagePort _voltagePort;

    public static implicit operator VoltagePort(VoltagePortId voltagePortId)
    {
        return voltagePortId._voltagePort;
    }
    
    public static explicit operator VoltagePortId(int id)
    {
        return new VoltagePortId((VoltagePort)id);
    }
}

public class UsbId : Id
{
    public UsbId(Usb usb)
    {
        _usb = usb;
    }

    public override int ToInt()
    {
        return (int)_usb;
    }

    public override string ToString()
    {
        return _usb.ToString();
    }

    private readonly Usb _usb;

    public static implicit operator Usb(UsbId usbId)
    {
        return usbId._usb;
    }
    
    /// <summary>
    /// As with the other wrappers, an undefined number still builds a UsbId that holds it.
    /// </summary>
    public static explicit operator UsbId(int id)
    {
        return new UsbId((Usb)id);
    }
}

public class OutputPortId : PortId
{
    public OutputPortId(OutputPort outputPort)
    {
        _outputPort = outputPort;
    }

    public override int ToInt()
    {
        return (int)_outputPort;
    }

    public override string ToString()
    {
        return _outputPort.ToString();
    }

    private readonly OutputPort _outputPort;

    public static implicit operator OutputPort(OutputPortId outputPortId)
    {
        return outputPortId._outputPort;
    }

    public static explicit operator OutputPortId(int id)
    {
        return new OutputPortId((OutputPort)id);
    }
}

public class InputPortId : PortId
{
    public InputPortId(InputPort inputPort)
    {
        _inputPort = inputPort;
    }

    public override int ToInt()
    {
        return (int)_inputPort;
    }

    public override string ToString()
    {
        return _inputPort.ToString();
    }

    private readonly InputPort _inputPort;

    public static implicit operator InputPort(InputPortId inputPortId)
    {
        return inputPortId._inputPort;
    }

    public static explicit operator InputPortId(int id)
    {
        return new InputPortId((InputPort)id);
    }
}

public class EyeId : Id
{
    public EyeId(Eye eye)
    {
        _eye = eye;
    }

    public override int ToInt()
    {
        return (int)_eye;
    }

    public override string ToString()
    {
        return _eye.ToString();
    }

    private readonly Eye _eye;

    public static implicit operator Eye(EyeId eyeId)
    {
        return eyeId._eye;
    }
    
    /// <summary>
    /// An int with no matching Eye member still builds an EyeId, and its ToString returns the
    /// digits.
    /// </summary>
    public static explicit operator EyeId(int id)
    {
        return new EyeId((Eye)id);
    }
}
