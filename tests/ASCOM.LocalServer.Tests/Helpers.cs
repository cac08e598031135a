using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EagleManagerApi;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ASCOM.LocalServer.Tests
{
    /// <summary>The stand-in of EagleManager's HTTP API on 127.0.0.1:1380, shared by the tests.</summary>
    public sealed class ApiFixture : IDisposable
    {
        public readonly EagleManagerApiServer Api = new EagleManagerApiServer();

        public ApiFixture() { Api.Start(1380); }

        public void Dispose() { Api.Stop(); }
    }

    [CollectionDefinition("api")]
    public class ApiCollection : ICollectionFixture<ApiFixture> { }

    static class Ui
    {
        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        /// <summary>Pumps the message loop until the condition holds or the time runs out.</summary>
        public static bool PumpUntil(Func<bool> done, int ms)
        {
            var sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(20); }
            return done();
        }

        /// <summary>Runs action while a timer closes any window captioned caption; returns whether one was closed.</summary>
        public static bool DismissingDialog(string caption, Action action)
        {
            bool closed = false;
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f.Text == caption) { closed = true; f.Close(); }
                };
                timer.Start();
                action();
            }
            return closed;
        }
    }

    /// <summary>The server as a user starts it: its own build output under Mono, on the tests' X display.</summary>
    static class ServerProcess
    {
        public static string Exe
        {
            get
            {
                string here = AppDomain.CurrentDomain.BaseDirectory;
                string config = here.Contains($"{Path.DirectorySeparatorChar}Release{Path.DirectorySeparatorChar}") ? "Release" : "Debug";
                DirectoryInfo root = new DirectoryInfo(here);
                while (!File.Exists(Path.Combine(root.FullName, "EagleSystem.sln"))) root = root.Parent;
                return Path.Combine(root.FullName, "ASCOM.EagleSwitch", "bin", config, "net48", "ASCOM.EagleSwitch.exe");
            }
        }

        public static Process Start(params string[] args)
        {
            var psi = new ProcessStartInfo("mono", "\"" + Exe + "\" " + string.Join(" ", args))
            {
                UseShellExecute = false,
                WorkingDirectory = Path.GetDirectoryName(Exe),
            };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(psi);
        }

        public static string XDoTool(string args)
        {
            var p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output.Trim();
        }

        /// <summary>The X window of the given name (the form's caption, or a control's text), waited for.</summary>
        public static string WaitWindow(string name, int ms = 15000)
        {
            var sw = Stopwatch.StartNew();
            string id = "";
            while (id.Length == 0 && sw.ElapsedMilliseconds < ms) { Thread.Sleep(250); id = XDoTool($"search --name \"^{name}$\"").Split('\n')[0]; }
            return id;
        }

        /// <summary>Clicks the status window's OK button, the close button of the Connection tab.</summary>
        public static void ClickClose(string window) => XDoTool($"mousemove --window {window} 300 220 click 1");
    }
}
