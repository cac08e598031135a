using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ASCOM.DeviceInterface;
using ASCOM.EagleSwitch;
using ASCOM.LocalServer.Tests;
using ASCOM.Utilities;
using EagleManagerApi;
using MaterialSkin.Controls;
using Microsoft.Win32;
using Xunit;
using Hw = ASCOM.BririLor.SafetyMonitor.SafetyMonitorHardware;

namespace ASCOM.BririLor.SafetyMonitor.Tests
{
    [Collection("api")]
    public class SafetyMonitorTests
    {
        const string ProgId = "ASCOM.BririLor.SafetyMonitor";
        readonly ApiFixture fixture;
        BoxState Box => fixture.Api.State;

        public SafetyMonitorTests(ApiFixture fixture)
        {
            this.fixture = fixture;
            lock (Box) { Box.ManagerVersion = "2.0.0"; Box.Motions.Clear(); Box.EccoConnected = true; }
            foreach (FieldInfo f in typeof(Hw).GetFields().Where(f => f.Name.EndsWith("Check")))
                f.SetValue(null, false);
        }

        /// <summary>The driver as COM hands it to a client: made by the server's class factory, used through its IUnknown.</summary>
        static ISafetyMonitor Served()
        {
            Guid iid = new Guid("00000000-0000-0000-C000-000000000046");
            new ClassFactory(typeof(SafetyMonitor)).CreateInstance(IntPtr.Zero, ref iid, out IntPtr unknown);
            try { return (ISafetyMonitor)Marshal.GetObjectForIUnknown(unknown); }
            finally { Marshal.Release(unknown); }
        }

        static bool ConnectedState => (bool)typeof(Hw).GetField("connectedState", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        static Profile SafetyProfile() => new Profile { DeviceType = "SafetyMonitor" };

        [Fact]
        public void Server_RegistersAndUnregistersTheDriver()
        {
            string clsid = @"CLSID\" + typeof(SafetyMonitor).GUID.ToString("B");
            using (var p = ServerProcess.Start("/register")) Assert.True(p.WaitForExit(20000));
            using (var profile = SafetyProfile()) Assert.True(profile.IsRegistered(ProgId));
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(clsid)) Assert.Equal(ProgId, key?.GetValue(""));
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(ProgId + @"\CLSID")) Assert.Equal(typeof(SafetyMonitor).GUID.ToString("B"), key?.GetValue(""));

            using (var p = ServerProcess.Start("/unregister")) Assert.True(p.WaitForExit(20000));
            using (var profile = SafetyProfile()) Assert.False(profile.IsRegistered(ProgId));
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(clsid)) Assert.Null(key);
        }

        [Fact]
        public void Connected_DiscoversTheBoxAndRefusesAnOldManager()
        {
            var monitor = Served();
            monitor.Connected = false;
            SharedResources.CheckedCapabilities = false;
            monitor.Connected = true;
            Assert.True(ConnectedState);
            Assert.True(monitor.Connected);
            Assert.True(SharedResources.EagleHas_motion);

            monitor.Connected = false;
            Assert.False(ConnectedState);
            Assert.False(monitor.Connected);

            lock (Box) { Box.ManagerVersion = "1.9.9"; }
            Assert.True(Ui.DismissingDialog("EagleManager outdated", () => monitor.Connected = true));
            Assert.False(ConnectedState);
            Assert.True(SharedResources.VeryOldEagle);
            // The setup dialog refuses it too, and the driver stays usable.
            Assert.True(Ui.DismissingDialog("EagleManager outdated", () => monitor.SetupDialog()));
            Assert.False(monitor.Connected);
        }

        [Fact]
        public void IsSafe_FollowsTheEnabledChecks()
        {
            var monitor = Served();
            lock (Box) { Box.Supply = 12.4; Box.Temperature = 15; Box.Temperature5 = 16; Box.DewPoint = 7.3; }
            Hw.vInCheck = true; Hw.vInSign = ComparisonOperator.GreaterThan; Hw.vInLimit = 11;
            Hw.t5dewCheck = true; Hw.t5dewSign = ComparisonOperator.GreaterThan; Hw.t5dewLimit = 5;  // 16 - 7.3 = 8.7
            Hw.tEnvCheck = true; Hw.tEnvSign = ComparisonOperator.LessThan; Hw.tEnvLimit = 10;
            Assert.False(monitor.IsSafe);
            Assert.True(Hw.vInIsSafe && Hw.t5dewIsSafe);
            Assert.False(Hw.tEnvIsSafe);

            lock (Box) { Box.EccoConnected = false; }   // the probe's checks then count no more
            Assert.True(monitor.IsSafe);
            lock (Box) { Box.EccoConnected = true; }
            Hw.tEnvLimit = 20;
            Assert.True(monitor.IsSafe);
        }

        [Fact]
        public void IsSafe_MotionInTheLastFiveSecondsIsUnsafe()
        {
            var monitor = Served();
            SharedResources.DiscoverCapabilities();
            Hw.motionCheck = true;
            lock (Box) { Box.Motions.Add(new Record<double>(DateTime.Now.AddSeconds(-30), 1)); }
            Assert.True(monitor.IsSafe);
            lock (Box) { Box.Motions.Add(new Record<double>(DateTime.Now, 1)); }
            Assert.False(monitor.IsSafe);
        }

        [Fact]
        public void IsSafe_FalseWithoutData()
        {
            var monitor = Served();
            fixture.Api.Stop();
            try { Assert.False(monitor.IsSafe); }
            finally { fixture.Api.Start(1380); }
        }

        [Fact]
        public void SetupDialog_ShowsLightsEditsAndSavesToTheProfile()
        {
            var monitor = Served();
            Hw.vInCheck = true; Hw.vInSign = ComparisonOperator.GreaterThan; Hw.vInLimit = 11;
            Hw.t5Limit = 3;
            Color vInLight = Color.Empty, t5Light = Color.Empty;
            bool refused = false, limitKept = false;
            string vInShown = null;
            using (var timer = new Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    var form = Application.OpenForms.OfType<SetupDialogForm>().FirstOrDefault();
                    if (form == null) return;
                    timer.Stop();
                    try
                    {
                        vInLight = Ui.Field<Label>(form, "isSafe_vIn").ForeColor;
                        t5Light = Ui.Field<Label>(form, "isSafe_t5").ForeColor;
                        var op = Ui.Field<MaterialComboBox>(form, "op_vIn");
                        using (var shown = new Bitmap(op.Width, op.Height))
                        {
                            op.DrawToBitmap(shown, new Rectangle(Point.Empty, op.Size));
                            vInShown = Enumerable.Range(0, op.Width / 2).Any(x => shown.GetPixel(x, op.Height / 2).GetBrightness() < 0.4) ? op.Text : "";
                        }
                        Ui.Field<MaterialSwitch>(form, "sw_t5").Checked = true;
                        var limit = Ui.Field<MaterialTextBox2>(form, "limit_t5");
                        var key = new KeyPressEventArgs('x');
                        typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(limit, new object[] { key });
                        refused = key.Handled;
                        limit.Text = "abc";
                        limitKept = Hw.t5Limit == 3;
                        limit.Text = "25";
                        Ui.Field<MaterialComboBox>(form, "op_t5").SelectedItem = "Less Than";
                    }
                    finally { Ui.Field<MaterialButton>(form, "btn_OK").PerformClick(); }
                };
                timer.Start();
                monitor.SetupDialog();
            }
            Assert.Equal(Color.FromArgb(255, 41, 199, 41), vInLight);
            Assert.Equal(Color.FromArgb(255, 50, 50, 50), t5Light);
            Assert.Equal("Greater Than", vInShown);
            Assert.True(refused && limitKept);
            using (var profile = SafetyProfile())
            {
                Assert.Equal("True", profile.GetValue(ProgId, "t5Check"));
                Assert.Equal("25", profile.GetValue(ProgId, "t5Limit"));
                Assert.Equal("LessThan", profile.GetValue(ProgId, "t5Sign"));
            }
        }

        [Fact]
        public void Profile_RoundTripsTheChecksAndDefaultsWhatItCannotRead()
        {
            Hw.eyeCheck = true; Hw.eyeLimit = 18; Hw.eyeSign = ComparisonOperator.LessThanOrEqual;
            Hw.WriteProfile();
            Hw.eyeCheck = false; Hw.eyeLimit = 0; Hw.eyeSign = ComparisonOperator.NotEqual;
            using (var profile = SafetyProfile()) profile.WriteValue(ProgId, "humiSign", "Sideways");
            Hw.ReadProfile();
            Assert.True(Hw.eyeCheck);
            Assert.Equal(18, Hw.eyeLimit);
            Assert.Equal(ComparisonOperator.LessThanOrEqual, Hw.eyeSign);
            Assert.Equal(ComparisonOperator.GreaterThan, Hw.humiSign);
        }

        [Fact]
        public void InformationAndCommands_AsTheHardwareClassAnswers()
        {
            var monitor = Served();
            Assert.Equal("BririLor SafetyMonitor", monitor.Description);
            Assert.Equal(monitor.Name + ", version: " + monitor.DriverVersion, monitor.DriverInfo);
            Assert.Equal(3, monitor.InterfaceVersion);
            Assert.Empty(monitor.SupportedActions);
            Assert.Throws<ActionNotImplementedException>(() => monitor.Action("Open", ""));
            Assert.Throws<MethodNotImplementedException>(() => monitor.CommandBlind("X", true));
            Assert.Throws<MethodNotImplementedException>(() => monitor.CommandBool("X", true));
            Assert.Throws<MethodNotImplementedException>(() => monitor.CommandString("X", true));
            fixture.Api.Stop();
            try { Assert.Throws<NotConnectedException>(() => monitor.CommandString("X", true)); }
            finally { fixture.Api.Start(1380); }
        }

        [Fact]
        public void Comparison_SafeWhenTheReadingStandsToTheLimitAsTheSignSays()
        {
            bool At(ComparisonOperator sign, double value) => new Comparison { Sign = sign }.Compare(value, 4);
            Assert.False(At(ComparisonOperator.GreaterThan, 4));
            Assert.True(At(ComparisonOperator.GreaterThanOrEqual, 4));
            Assert.True(At(ComparisonOperator.LessThan, 3.7));
            Assert.True(At(ComparisonOperator.LessThanOrEqual, 4));
            Assert.True(At(ComparisonOperator.Equal, 4));
            Assert.False(At(ComparisonOperator.NotEqual, 4));
            Assert.False(Hw.CheckIfIsSafe(null, ComparisonOperator.NotEqual, 4, "missing"));
        }
    }
}
