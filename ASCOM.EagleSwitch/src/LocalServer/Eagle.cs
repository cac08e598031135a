/*
 * Describes the JSON shape of a device status reply: a result string, supply, eleven outlets, GPS,
 * inclination, motion, acceleration, eye and ecco blocks, and a ts value. The named outlet
 * properties have no storage of their own; each reads and writes one slot of the shared
 * EagleOutlets array, so outlets filled by name during deserialization can later be walked by
 * index.
 */
using System.Collections.Generic;

namespace ASCOM.LocalServer
{
    // Helper class for JSON deserialization
    public class Eagle
    {
        public string result { get; set; }
        
        public Supply supply { get; set; }
        
        /// <summary>
        /// Slots run pwrout1–4 at 0–3, regout5–7 at 4–6 and pwrhub1–4 at 7–10, so regout5 lands in
        /// slot 4.
        /// </summary>
        public Outlet regout5 { get => EagleOutlets[4]; set => EagleOutlets[4] = value; }
        
        public Outlet regout6 { get => EagleOutlets[5]; set => EagleOutlets[5] = value; }
        
        public Outlet regout7 { get => EagleOutlets[6]; set => EagleOutlets[6] = value; }
        
        public Outlet pwrout1 { get => EagleOutlets[0]; set => EagleOutlets[0] = value; }
        
        public Outlet pwrout2 { get => EagleOutlets[1]; set => EagleOutlets[1] = value; }
        
        public Outlet pwrout3 { get => EagleOutlets[2]; set => EagleOutlets[2] = value; }
        
        public Outlet pwrout4 { get => EagleOutlets[3]; set => EagleOutlets[3] = value; }
        
        public Outlet pwrhub1 { get => EagleOutlets[7]; set => EagleOutlets[7] = value; }

        public Outlet pwrhub2 { get => EagleOutlets[8]; set => EagleOutlets[8] = value; }

        public Outlet pwrhub3 { get => EagleOutlets[9]; set => EagleOutlets[9] = value; }

        public Outlet pwrhub4 { get => EagleOutlets[10]; set => EagleOutlets[10] = value; }
        
        public Gps gps { get; set; }
        
        public long ts { get; set; }
        
        public Inclinometer inclination { get; set; }
        
        public MotionResponse motion { get; set; }
        
        public AccelerationResponse acceleration { get; set; }
        
        public Eye eye { get; set; }
        
        public Ecco ecco { get; set; }


        /// <summary>
        /// Sized for the eleven outlet properties; a slot stays null until its setter runs, and an
        /// index above 10 throws.
        /// </summary>
        public Outlet[] EagleOutlets = new Outlet[11];

    }

    public class Supply
    {
        public float supply { get; set; }
    }

    public class Outlet
    {
        public float voltage { get; set; }

        public float current { get; set; }

        public string label { get; set; }

        public float power { get; set; }
        /// <summary>
        /// IsOn reads status only for outlets whose type is "USB", where 1 means on; any other
        /// outlet counts as on when voltage is above zero, e.g. 12.0 is on and 0 is off.
        /// </summary>
        public int status { get; set; }
        public int ascomIdx { get; set; }

        // Computed property for ASCOM Connected state
        public bool IsOn => (type == "USB") ? status == 1 : this.voltage > 0;

        // Output control settings
        public string type { get; set; }
        public string get_cmd { get; set; }
        public string set_cmd { get; set; }
        public string cmd_get_label { get; set; }
        public string cmd_set_label { get; set; }
        /// <summary>
        /// Voltage limits are whole numbers, while the measured voltage above is a float.
        /// </summary>
        public int minV { get; set; }
        public int maxV { get; set; }
        public int idx { get; set; }
        public int CustomVoltage { get; set; }
    }

    /// <summary>
    /// Carries the same voltage, current, label and power members as Outlet, but no type, status or
    /// command settings.
    /// </summary>
    public class Regout
    {
        public float voltage { get; set; }

        public float current { get; set; }

        public string label { get; set; }

        public float power { get; set; }
    }

    public class Pwrout
    {
        public float voltage { get; set; }

        public float current { get; set; }

        public string label { get; set; }

        public float power { get; set; }
    }

    /// <summary>
    /// Has only an integer status and a label, without any voltage or current readings.
    /// </summary>
    public class Pwrhub
    {
        public int status { get; set; }

        public string label { get; set; }
    }

    public class Darkmode
    {
        public int darkModeActive { get; set; }
    }

    public class Eye
    {
        public float value { get; set; }
    }

    public class Ecco
    {
        public string ecco { get; set; }
        public double temp { get; set; }
        public double hum { get; set; }
        public double dew { get; set; }
        public double pressure { get; set; }
        public double temp5 { get; set; }
        public double temp6 { get; set; }
        public double temp7 { get; set; }
        public int auto5 { get; set; }
        public int auto6 { get; set; }
        public int auto7 { get; set; }
        public double temp_F { get; set; }
        public double dew_F { get; set; }
        public double temp5_F { get; set; }
        public double temp6_F { get; set; }
        public double temp7_F { get; set; }
    }

    /// <summary>
    /// Date and time stay as raw strings; nothing here parses them.
    /// </summary>
    public class Gps
    {
        public double latitude { get; set; }

        public double longitude { get; set; }

        public double altitude { get; set; }

        public string date { get; set; }

        public string time { get; set; }

        public int numsat { get; set; }
    }

    public class Inclinometer
    {
        public double angle { get; set; }
    }

    /// <summary>
    /// Keeps its own result string beside the list of timestamped values; the list is null unless
    /// the reply supplies it.
    /// </summary>
    public class MotionResponse
    {
        public string result { get; set; }

        public List<Motion> motions { get; set; }
    }

    public class Motion
    {
        public long timestamp { get; set; }

        public double value { get; set; }
    }

    /// <summary>
    /// Keeps its own result string beside the three axis readings.
    /// </summary>
    public class AccelerationResponse
    {
        public string result { get; set; }
        
        public double x { get; set; }
        
        public double y { get; set; }
        
        public double z { get; set; }
    }
}
