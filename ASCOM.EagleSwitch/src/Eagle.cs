/*
 * Plain data classes for the switch's readings and outlet settings. Their only logic is
 * Outlet.IsOn and the named outlet properties on Eagle. Eagle keeps all eleven outlets in one
 * array, and each named property reads or writes a fixed slot of that array. So assigning pwrout1
 * and assigning EagleOutlets[0] replace the same outlet.
 */
using System.Security.Authentication;
using System.Security.Principal;
using ASCOM.LocalServer;

namespace ASCOM.EagleSwitch
{
    public class Eagle
    {
        public string result { get; set; }
        public Supply supply { get; set; }

        /// <summary>
        /// The regout group uses slots 4 to 6, so each suffix is one more than its index: regout5
        /// is EagleOutlets[4].
        /// </summary>
        public Outlet regout5 { get => EagleOutlets[4]; set => EagleOutlets[4] = value; }
        public Outlet regout6 { get => EagleOutlets[5]; set => EagleOutlets[5] = value; }
        public Outlet regout7 { get => EagleOutlets[6]; set => EagleOutlets[6] = value; }

        /// <summary>
        /// The pwrout group takes the first four slots, 0 to 3, ahead of the regout group.
        /// </summary>
        public Outlet pwrout1 { get => EagleOutlets[0]; set => EagleOutlets[0] = value; }
        public Outlet pwrout2 { get => EagleOutlets[1]; set => EagleOutlets[1] = value; }
        public Outlet pwrout3 { get => EagleOutlets[2]; set => EagleOutlets[2] = value; }
        public Outlet pwrout4 { get => EagleOutlets[3]; set => EagleOutlets[3] = value; }

        /// <summary>
        /// The pwrhub group takes slots 7 to 10. With the groups above, every one of the eleven
        /// slots has exactly one named alias.
        /// </summary>
        public Outlet pwrhub1 { get => EagleOutlets[7]; set => EagleOutlets[7] = value; }
        public Outlet pwrhub2 { get => EagleOutlets[8]; set => EagleOutlets[8] = value; }
        public Outlet pwrhub3 { get => EagleOutlets[9]; set => EagleOutlets[9] = value; }
        public Outlet pwrhub4 { get => EagleOutlets[10]; set => EagleOutlets[10] = value; }
        public Gps gps { get; set; }
        public Inclinometer inclination { get; set; }
        public long ts { get; set; }


        /// <summary>
        /// The eleven slots start as null, so each named getter returns null until an outlet is
        /// assigned. Any index above 10 throws.
        /// </summary>
        public Outlet[] EagleOutlets= new Outlet[11];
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
        public int status { get; set; }
        public int ascomIdx { get; set; }
        /// <summary>
        /// Two kinds of outlet are judged differently. An outlet whose type is exactly "USB"
        /// (case-sensitive) is on only when status is 1. Any other type, including a null type, is
        /// on when voltage is above zero. For example, a non-USB outlet reporting 0.0 V reads off
        /// even if its status is 1.
        /// </summary>
        public bool IsOn {
            get
            {
                return type == "USB" ? status == 1 : voltage > 0;
            }
        }


        public string type { get; set; }
        public string get_cmd { get; set; }
        public string set_cmd { get; set; }
        public string cmd_get_label { get; set; }
        public string cmd_set_label { get; set; }

        public int minV { get; set; }
        public int maxV { get; set; }
        public int idx { get; set; }
        public int CustomVoltage { get; set; }
    }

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
        public string error { get; set; }
    }

    public class Ecco
    {
        public string ecco { get; set; }
        public string temp { get; set; }
        public string hum { get; set; }
        public string dew { get; set; }
        public string pressure { get; set; }
        public string temp5 { get; set; }
        public string temp6 { get; set; }
        public string temp7 { get; set; }
        /// <summary>
        /// Unlike the other members these are public fields, not properties, so code that
        /// enumerates only properties will not see them.
        /// </summary>
        public int auto5;
        public int auto6;
        public int auto7;
        /// <summary>
        /// These numeric values sit beside the string readings above. Nothing in this class
        /// converts between the two or applies isCelsius.
        /// </summary>
        public double temp_F { get; set; }
        public double dew_F { get; set; }
        public double temp5_F { get; set; }
        public double temp6_F { get; set; }
        public double temp7_F { get; set; }
        public bool isCelsius { get; set; }
        public string sn { get; set; }
        public long ts { get; set; }
    }

    /// <summary>
    /// The part of a /getall reply that SharedResources reads for the environment readings.
    /// </summary>
    public class EnvData
    {
        public Ecco ecco { get; set; }
    }

    public class Inclinometer
    {
        public double angle { get; set; }
    }
}
