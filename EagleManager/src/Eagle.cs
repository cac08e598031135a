/*
 * Works out which Eagle model the program runs on and publishes that model's hardware layout as
 * static state for the rest of the app. The static constructor reads the machine name, picks a
 * model and serial speed from its prefix, then calls the private SetModel to build the port, USB
 * and eye lists and the feature flags. The public SetModel lets a later COM scan replace the
 * model, baud rate and port name. Because the type initializer runs before first use, callers
 * always see a populated layout even if no scan happens.
 */
using EagleManager.Extensions;
using System;
using System.Collections.Generic;

namespace EagleManager;

public static class Eagle
{
    private const int legacyCOMspeed = 9600;
    private const int Eagle56COMspeed = 115200;

    static Eagle()
    {
        // The null-forgiving operator only silences the compiler; an assembly without a version
        // would throw on the next line.
        var version = typeof(Eagle).Assembly.GetName().Version!;

        ManagerVersion = version.ToString(3);
        ManagerVersionDisplay = version.ToString(version.Build > 0 ? 3 : 2);

        //set interface to eagle 5 as default
        SerialNumber = Environment.MachineName;

        EagleModel eagleModel = EagleModel.None;

        // Each branch below overwrites this value, so it only matters if a branch is added that
        // doesn't set a speed.
        comPortSpeed = Eagle56COMspeed;

        // The prefix is compared case-sensitively, so a machine named "eagle6-x" falls through to
        // the final branch. For example, "EAGLE6-01" maps to Eagle6 at 115200 baud, and
        // "EAGLE2-01" maps to Eagle3 at 9600.
        if (SerialNumber.StartsWith("EAGLE2", StringComparison.InvariantCulture))
        {
            eagleModel = EagleModel.Eagle3;
            comPortSpeed = legacyCOMspeed;
        }
        else if (SerialNumber.StartsWith("EAGLE3", StringComparison.InvariantCulture))
        {
            eagleModel = EagleModel.Eagle3;
            comPortSpeed = legacyCOMspeed;
        }
        else if (SerialNumber.StartsWith("EAGLE4", StringComparison.InvariantCulture))
        {
            eagleModel = EagleModel.Eagle4;
            comPortSpeed = legacyCOMspeed;
        }
        else if (SerialNumber.StartsWith("EAGLE5", StringComparison.InvariantCulture))
        {
            eagleModel = EagleModel.Eagle5;
            comPortSpeed = Eagle56COMspeed;
        }
        else if (SerialNumber.StartsWith("EAGLELE", StringComparison.InvariantCulture))
        {
            eagleModel = EagleModel.EagleLe;
            comPortSpeed = legacyCOMspeed;
        }
        else if (SerialNumber.StartsWith("EAGLE6", StringComparison.InvariantCulture))
        {
            eagleModel = EagleModel.Eagle6;
            comPortSpeed = Eagle56COMspeed;
        }
        else
        {
            //unknown, guess and buy a lottery ticket :D
            eagleModel = EagleModel.Eagle3;
            comPortSpeed = legacyCOMspeed;
        }

        SetModel(eagleModel);
    }

    /// <summary>
    /// The private SetModel runs first and rebuilds every list for the scanned model, then the
    /// scanned speed and port name replace the values from the machine name. SerialNumber keeps its
    /// machine-name value.
    /// </summary>
    public static void SetModel(ComScanResult searchresult)
    {
        SetModel(searchresult.eagleModel);
        comPortSpeed = searchresult.comPortBaudRate;
        comPortName = searchresult.comPortName;
    }

    /// <summary>
    /// Each call assigns new collections instead of changing the old ones, so code still holding an
    /// earlier enumeration keeps the previous layout.
    /// </summary>
    private static void SetModel(EagleModel eagleModel)
    {
        Model = eagleModel;

        List<CurrentPortId> currentPorts =
        [
            new CurrentPortId(CurrentPort.Port1),
            new CurrentPortId(CurrentPort.Port2),
            new CurrentPortId(CurrentPort.Port3),
            new CurrentPortId(CurrentPort.Port4)
        ];

        CurrentPorts = currentPorts;

        OutputPorts = new List<OutputPortId>
        {
            new OutputPortId(OutputPort.OutPort1)
        };

        InputPorts = new List<InputPortId>
        {
            new InputPortId(InputPort.InPort1)
        };

        List<VoltagePortId> voltagePorts =
        [
            new VoltagePortId(VoltagePort.Port5),
            new VoltagePortId(VoltagePort.Port6),
            new VoltagePortId(VoltagePort.Port7)
        ];

        VoltagePorts = voltagePorts;

        // Ports holds the four current ports followed by the three voltage ports, seven in all.
        // Output and input ports stay in their own lists.
        List<PortId> ports = new List<PortId>();
        ports.AddRange(currentPorts);
        ports.AddRange(voltagePorts);
        Ports = ports;

        Usbs = new List<UsbId>
        {
            new UsbId(Usb.A),
            new UsbId(Usb.B),
            new UsbId(Usb.C),
            new UsbId(Usb.D)
        };

        List<UsbId> otherUsbs =
        [
            new UsbId(Usb.E),
            new UsbId(Usb.F),
            new UsbId(Usb.G),
            new UsbId(Usb.H)
        ];

        // Eagle5 and Eagle6 get six extra USB entries (E to J). Every other model gets four (E to
        // H).
        if (Model is EagleModel.Eagle5 or EagleModel.Eagle6)
        {
            otherUsbs.Add(new UsbId(Usb.I));
            otherUsbs.Add(new UsbId(Usb.J));
        }

        OtherUsbs = otherUsbs;

        // Other models get an empty Eyes list.
        if (Model is
            EagleModel.Eagle3 or
            EagleModel.Eagle4 or
            EagleModel.Eagle5 or
            EagleModel.Eagle6)
        {
            Eyes = new List<EyeId>
            {
                new EyeId(Eye.Eye1),
                new EyeId(Eye.Eye2)
            };
        }
        else
        {
            Eyes = Array.Empty<EyeId>();
        }

        // Only Eagle3, Eagle4 and Eagle6 report GPS. Only Eagle5 and Eagle6 report an inclinometer
        // and a motion detector.
        HasGps = Model is
            EagleModel.Eagle3 or
            EagleModel.Eagle4 or
            EagleModel.Eagle6;

        HasInclinometer = Model is
            EagleModel.Eagle5 or
            EagleModel.Eagle6;

        HasMotionDetector = Model is
            EagleModel.Eagle5 or
            EagleModel.Eagle6;
    }

    public static string ManagerVersion { get; }

    public static string ManagerVersionDisplay { get; }

    public static string SerialNumber { get; }

    public static EagleModel Model { get; private set; }

    /// <summary>
    /// These empty defaults are replaced before any caller can read them, because the static
    /// constructor always ends by calling SetModel.
    /// </summary>
    public static IEnumerable<PortId> Ports { get; private set; } = Array.Empty<PortId>();

    public static IEnumerable<CurrentPortId> CurrentPorts { get; private set; } = Array.Empty<CurrentPortId>();

    public static IEnumerable<VoltagePortId> VoltagePorts { get; private set; } = Array.Empty<VoltagePortId>();

    public static IEnumerable<UsbId> Usbs { get; private set; } = Array.Empty<UsbId>();

    public static IEnumerable<UsbId> OtherUsbs { get; private set; } = Array.Empty<UsbId>();

    public static IEnumerable<EyeId> Eyes { get; private set; } = Array.Empty<EyeId>();

    public static IEnumerable<OutputPortId> OutputPorts { get; private set; } = Array.Empty<OutputPortId>();

    public static IEnumerable<InputPortId> InputPorts { get; private set; } = Array.Empty<InputPortId>();

    public static bool HasGps { get; private set; }

    public static bool HasInclinometer { get; private set; }

    public static bool HasMotionDetector { get; private set; }

    /// <summary>
    /// Holds 9600 or 115200 from the machine-name check until a scan result supplies its own baud
    /// rate.
    /// </summary>
    public static int comPortSpeed { get; private set; }

    /// <summary>
    /// Stays null until SetModel is called with a scan result.
    /// </summary>
    public static string? comPortName { get; private set; }
}
