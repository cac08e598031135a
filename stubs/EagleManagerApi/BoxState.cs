// Stands in for EagleManager's HTTP API (the Windows program in EagleManager/) for runs and tests on this
// machine: the in-memory box whose readings the routes answer and the set* routes change.
using System;
using System.Collections.Generic;

namespace EagleManagerApi
{
    /// <summary>
    /// The box models, each served by its own variant of the API: Eagle3 (Eagle2/3), Eagle4 and
    /// EagleLe (the base variant), Eagle5, Eagle6. Which keys /getall carries and which routes
    /// exist depend on it.
    /// </summary>
    public enum BoxModel { Eagle3, Eagle4, EagleLe, Eagle5, Eagle6 }

    /// <summary>
    /// An output port: 1-4 are the current ports (pwrout), 5-7 the regulated ones (regout).
    /// Voltage, Current and Power are the latest measured values; VoltageSetting is the regulated
    /// target (regout only).
    /// </summary>
    public class Port
    {
        public string Label;
        public bool Active;
        public double Voltage;
        public double Current;
        public double Power;
        public double VoltageSetting = 3;
    }

    /// <summary>A USB port of the hub (pwrhub 1-4).</summary>
    public class UsbPort
    {
        public string Label;
        public bool Active;
    }

    /// <summary>A time-stamped record (motion events, control port states).</summary>
    public class Record<T>
    {
        public DateTime Time;
        public T Value;

        public Record(DateTime time, T value) { Time = time; Value = value; }
    }

    public class BoxState
    {
        public BoxModel Model = BoxModel.Eagle6;

        /// <summary>Below 2.0.0 the ASCOM side treats the manager as outdated.</summary>
        public string ManagerVersion = "2.0.0";
        public string FirmwareVersion = "1.0.0";
        public string SerialNumber = Environment.MachineName;

        public double Supply = 12.4;

        /// <summary>Indexed 1-7 as the routes' idx; slot 0 is unused.</summary>
        public Port[] Ports = new Port[8];

        /// <summary>Indexed 1-4 as the routes' idx; slot 0 is unused.</summary>
        public UsbPort[] Usbs = new UsbPort[5];

        public bool DarkMode;

        // Ecco probe board readings (Celsius); EccoConnected false answers "Not connected".
        public bool EccoConnected = true;
        public double Temperature = 15, Humidity = 60, DewPoint = 7.3, Pressure = 1013;
        public double Temperature5 = 16, Temperature6 = 17, Temperature7 = 18;
        /// <summary>Probe status of ports 5-7: 0 disconnected, 1 fine, 2 other probe or uncalibrated.</summary>
        public int Auto5 = 1, Auto6 = 1, Auto7 = 1;
        /// <summary>The manager's display unit preference (isCelsius).</summary>
        public bool Celsius = true;

        /// <summary>Sky brightness of eye 1 and 2 (slots 1-2; clients ask with idx 0-1).</summary>
        public double[] SkyBrightness = { 0, 19.5, 19.5 };
        /// <summary>Which eyes are active (slots 1-2); eye 2 starts active. The first active one
        /// answers /geteye without idx, and an active eye 2 inverts the inclination angle.</summary>
        public bool[] EyeActive = { false, false, true };

        public double Latitude, Longitude;
        public int Altitude, Satellites;
        public DateTime GpsTime;

        public double Inclination;
        public double AccelerationX, AccelerationY, AccelerationZ;
        public List<Record<double>> Motions = new List<Record<double>>();
        public List<Record<bool>> ControlIn = new List<Record<bool>>();
        public List<Record<bool>> ControlOut = new List<Record<bool>>();

        /// <summary>Physical serial ports (name -> device id) and virtual ones (name -> serial number).</summary>
        public Dictionary<string, string> ComPorts = new Dictionary<string, string>();
        public Dictionary<string, string> VirtualComs = new Dictionary<string, string>();

        public BoxState()
        {
            for (int i = 1; i <= 7; i++)
                Ports[i] = new Port { Label = "Port " + i };
            for (int i = 1; i <= 4; i++)
                Usbs[i] = new UsbPort { Label = "USB " + i };
        }

        /// <summary>Whether the variant serves eye and gps (routes and /getall keys).</summary>
        public bool HasEye => Model == BoxModel.Eagle4 || Model == BoxModel.Eagle5 || Model == BoxModel.Eagle6;
        /// <summary>Whether the variant serves inclination, motion, acceleration and the com lists.</summary>
        public bool HasMotion => Model == BoxModel.Eagle5 || Model == BoxModel.Eagle6;

        /// <summary>What the board does on a port switch command: an active port gives its setting
        /// (12 V for the current ports), an inactive one reads 0.</summary>
        public void SetPortActive(int idx, bool active)
        {
            var p = Ports[idx];
            p.Active = active;
            p.Voltage = active ? (idx >= 5 ? p.VoltageSetting : 12) : 0;
            p.Current = 0;
            p.Power = 0;
        }
    }
}
