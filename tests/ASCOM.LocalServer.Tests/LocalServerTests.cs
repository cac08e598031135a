using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ASCOM.EagleSwitch;
using EagleManagerApi;
using MaterialSkin.Controls;
using Microsoft.VisualBasic.PowerPacks;
using Microsoft.Win32;
using Xunit;

namespace ASCOM.LocalServer.Tests
{
    [Collection("api")]
    public class LocalServerTests
    {
        const string AppIdKey = @"APPID\{94c4c5c2-dfde-4b93-92ca-1d4f519d63bb}";
        readonly ApiFixture fixture;
        BoxState Box => fixture.Api.State;

        public LocalServerTests(ApiFixture fixture)
        {
            this.fixture = fixture;
            lock (Box) { Box.ManagerVersion = "2.0.0"; }
        }

        static string Text(DesignFrm form, string label) => Ui.Field<MaterialLabel>(form, label).Text;

        // The light scales with the window, as its row's labels do, so no label's opaque box hides it.
        static bool RightOf(DesignFrm form, string label, string light)
        {
            var led = Ui.Field<OvalShape>(form, light);
            return led.Parent.Left + led.Location.X >= Ui.Field<MaterialLabel>(form, label).Right;
        }

        [Fact]
        public void StatusWindow_ShowsDetectedAndEachPortFromGetAll()
        {
            lock (Box)
            {
                Box.Ports[1].Label = "Camera";
                Box.SetPortActive(1, true);
                Box.Ports[1].Current = 1.26;
                Box.Usbs[1].Label = "Focuser";
            }
            using (var form = new DesignFrm())
            {
                form.Show();
                Assert.True(Ui.PumpUntil(() => Text(form, "lb12vLb1") == "Camera", 3000));
                Assert.Equal("Detected", Text(form, "eagleStat"));
                var led = Ui.Field<OvalShape>(form, "ledEagleStat");
                Assert.Same(form, led.Parent?.FindForm());
                Assert.Equal(Color.FromArgb(25, 135, 84), led.FillColor);
                Assert.True(RightOf(form, "eagleStat", "ledEagleStat"));
                Assert.True(RightOf(form, "lb12v_A_1", "led12v1"));
                Assert.Equal("12v", Text(form, "lb12v_v_1"));
                Assert.Equal("1.3A", Text(form, "lb12v_A_1"));
                Assert.Equal("Focuser", Text(form, "lbUsbLbA"));

                lock (Box) { Box.Ports[1].Label = "Mount"; }
                Assert.True(Ui.PumpUntil(() => Text(form, "lb12vLb1") == "Mount", 1200));
            }
        }

        [Fact]
        public void StatusWindow_WithoutTheApi_ShowsNotDetected()
        {
            fixture.Api.Stop();
            try
            {
                using (var form = new DesignFrm())
                {
                    form.Show();
                    Assert.True(Ui.PumpUntil(() => Text(form, "eagleStat") == "Not detected", 2000));
                }
            }
            finally
            {
                fixture.Api.Start(1380);
            }
        }

        [Fact]
        public void StatusWindow_OutdatedManager_WarnsAndCloses()
        {
            lock (Box) { Box.ManagerVersion = "1.9.9"; }
            var form = new DesignFrm();
            form.Show();
            bool warned = Ui.DismissingDialog("EagleManager outdated", () => Ui.PumpUntil(() => form.IsDisposed, 3000));
            Assert.True(warned);
            Assert.True(form.IsDisposed);
            Assert.True(SharedResources.oldEagleManager);
        }

        [Fact]
        public void EmbeddingStart_RestoresTheMinimisedWindow()
        {
            var process = typeof(Server).GetMethod("ProcessArguments", BindingFlags.NonPublic | BindingFlags.Static);
            Assert.True((bool)process.Invoke(null, new object[] { new[] { "-Embedding" } }));
            Assert.True(Server.StartedByCOM);
            using (var form = new DesignFrm { WindowState = FormWindowState.Minimized })
            {
                form.Show();
                Ui.PumpUntil(() => false, 200);
                Assert.Equal(FormWindowState.Normal, form.WindowState);
            }
        }

        [Fact]
        public void AdvancedTab_SavesTraceAndRcaVoltages()
        {
            var settings = ASCOM.EagleSwitch.Properties.Settings.Default;
            try
            {
                using (var form = new DesignFrm())
                {
                    form.Show();
                    Ui.Field<MaterialTabControl>(form, "materialTabControl1").SelectedTab = Ui.Field<TabPage>(form, "tabAdv");
                    Ui.PumpUntil(() => false, 100);
                    Ui.Field<MaterialSwitch>(form, "materialSwitch1").Checked = true;
                    Ui.Field<MaterialTextBox2>(form, "materialTextBox21").Text = "7.5";
                    Ui.PumpUntil(() => false, 100);
                }
                settings.Reload();
                Assert.True(settings.enTrace);
                Assert.Equal("7.5", settings.RCA5Volts);
            }
            finally
            {
                settings.Reset();
                settings.Save();
            }
        }

        [Fact]
        public void RegisterThenUnregister_WritesAndRemovesTheServerKeys()
        {
            using (var p = ServerProcess.Start("/register")) Assert.True(p.WaitForExit(20000));
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(AppIdKey))
                Assert.Equal("ASCOM local server for the Eagle power box", key?.GetValue(""));

            using (var p = ServerProcess.Start("-unregserver")) Assert.True(p.WaitForExit(20000));
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(AppIdKey))
                Assert.Null(key);
        }

        [Fact]
        public void UnknownArgument_WarnsThenRunsAsStartedByHand()
        {
            using (var p = ServerProcess.Start("-bogus"))
            {
                try
                {
                    string warning = ServerProcess.WaitWindow("EagleSwitch");
                    Assert.NotEqual("", warning);
                    ServerProcess.XDoTool($"windowfocus {warning} key Return");
                    string window = ServerProcess.WaitWindow("JALLETIX Switch v3.0");
                    Assert.NotEqual("", window);
                    Assert.False(p.HasExited);
                }
                finally
                {
                    if (!p.HasExited) p.Kill();
                }
            }
        }

        [Fact]
        public void CloseButton_EndsTheServer()
        {
            using (var p = ServerProcess.Start())
            {
                string window = ServerProcess.WaitWindow("JALLETIX Switch v3.0");
                Assert.NotEqual("", ServerProcess.WaitWindow("Detected"));
                // The X server may drop a click that comes while the window is still settling.
                for (int i = 0; i < 5 && !p.HasExited; i++)
                {
                    ServerProcess.ClickClose(window);
                    p.WaitForExit(2000);
                }
                Assert.True(p.HasExited);
                Assert.Equal(0, p.ExitCode);
            }
        }
    }
}
