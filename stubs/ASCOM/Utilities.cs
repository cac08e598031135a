// Stand-in for the ASCOM Platform's ASCOM.Utilities (Windows-only, not served by any registry):
// Profile keeps each driver's values under the current user's registry (files under ~/.mono on
// Mono), so a later process reads them back; TraceLogger writes its log file while enabled.
using System;
using System.IO;
using Microsoft.Win32;

namespace ASCOM.Utilities
{
    public class Profile : IDisposable
    {
        public string DeviceType { get; set; } = "Telescope";

        RegistryKey DriverKey(string driverId, bool create)
        {
            string path = $@"Software\ASCOM\{DeviceType} Drivers\{driverId}";
            return create ? Registry.CurrentUser.CreateSubKey(path) : Registry.CurrentUser.OpenSubKey(path);
        }

        public bool IsRegistered(string driverId)
        {
            using (RegistryKey key = DriverKey(driverId, false)) return key != null;
        }

        public void Register(string driverId, string descriptiveName)
        {
            using (RegistryKey key = DriverKey(driverId, true)) key.SetValue("", descriptiveName);
        }

        public void Unregister(string driverId)
        {
            if (!IsRegistered(driverId)) throw new Exceptions.ProfileNotFoundException($"{DeviceType} driver {driverId} is not registered");
            Registry.CurrentUser.DeleteSubKeyTree($@"Software\ASCOM\{DeviceType} Drivers\{driverId}");
        }

        public string GetValue(string driverId, string name) => GetValue(driverId, name, "", "");

        public string GetValue(string driverId, string name, string subKey, string defaultValue)
        {
            using (RegistryKey key = DriverKey(string.IsNullOrEmpty(subKey) ? driverId : driverId + @"\" + subKey, false))
                return key?.GetValue(name) as string ?? defaultValue ?? "";
        }

        public void WriteValue(string driverId, string name, string value) => WriteValue(driverId, name, value, "");

        public void WriteValue(string driverId, string name, string value, string subKey)
        {
            using (RegistryKey key = DriverKey(string.IsNullOrEmpty(subKey) ? driverId : driverId + @"\" + subKey, true))
                key.SetValue(name, value ?? "");
        }

        public void Dispose()
        {
        }
    }

    public class TraceLogger : IDisposable
    {
        readonly string logFileName, logFileType;
        StreamWriter writer;

        public TraceLogger(string logFileName, string logFileType)
        {
            this.logFileName = logFileName;
            this.logFileType = logFileType;
        }

        public bool Enabled { get; set; }

        /// <summary>The file written to, once the first message has been logged.</summary>
        public string LogFilePath { get; private set; }

        public void LogMessage(string identifier, string message)
        {
            if (!Enabled) return;
            lock (this)
            {
                if (writer == null)
                {
                    LogFilePath = logFileName;
                    if (string.IsNullOrEmpty(LogFilePath))
                    {
                        string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ASCOM", "Logs " + DateTime.Now.ToString("yyyy-MM-dd"));
                        Directory.CreateDirectory(folder);
                        LogFilePath = Path.Combine(folder, $"ASCOM.{logFileType}.{DateTime.Now:HHmm.ssfff}.txt");
                    }
                    writer = new StreamWriter(LogFilePath, true) { AutoFlush = true };
                }
                writer.WriteLine($"{DateTime.Now:HH:mm:ss.fff} {identifier,-25} {message}");
            }
        }

        public void LogMessageCrLf(string identifier, string message) => LogMessage(identifier, message);

        public void Dispose()
        {
            lock (this)
            {
                writer?.Dispose();
                writer = null;
            }
        }
    }

    public class Util : IDisposable
    {
        public void Dispose()
        {
        }
    }
}

namespace ASCOM.Utilities.Exceptions
{
    public class ProfileNotFoundException : Exception
    {
        public ProfileNotFoundException(string message) : base(message) { }
    }
}
