/*
 * A Windows executable that acts as a local COM server for the driver classes it finds at
 * start-up. Main first scans every DLL beside the executable and collects types marked with
 * ServedClassNameAttribute. It then reads the first argument: register or unregister writes or
 * deletes the COM registry keys and ASCOM Profile entries, elevating itself if needed, and exits.
 * Otherwise it registers a class factory per type, starts a garbage-collection thread and runs the
 * main form's message loop. Object and lock counters are shared through static methods, and ExitIf
 * ends the loop once both reach zero in a COM-launched process.
 */
using System;
using System.Collections;
using System.Security.Principal;
using Microsoft.Win32;
using System.Threading;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security;


using System.Net.Sockets;
using System.Runtime.InteropServices.ComTypes;

using ASCOM;
using ASCOM.LocalServer;

namespace ASCOM.EagleSwitch
{
    /// <summary>
    /// Bit flags combined with OR. For example, CLSCTX_SERVER is 0x1 | 0x4 | 0x10 = 0x15, and
    /// CLSCTX_ALL adds 0x2 to give 0x17.
    /// </summary>
    [Flags]
    enum CLSCTX : uint
    {
        CLSCTX_INPROC_SERVER = 0x1,
        CLSCTX_INPROC_HANDLER = 0x2,
        CLSCTX_LOCAL_SERVER = 0x4,
        CLSCTX_INPROC_SERVER16 = 0x8,
        CLSCTX_REMOTE_SERVER = 0x10,
        CLSCTX_INPROC_HANDLER16 = 0x20,
        CLSCTX_RESERVED1 = 0x40,
        CLSCTX_RESERVED2 = 0x80,
        CLSCTX_RESERVED3 = 0x100,
        CLSCTX_RESERVED4 = 0x200,
        CLSCTX_NO_CODE_DOWNLOAD = 0x400,
        CLSCTX_RESERVED5 = 0x800,
        CLSCTX_NO_CUSTOM_MARSHAL = 0x1000,
        CLSCTX_ENABLE_CODE_DOWNLOAD = 0x2000,
        CLSCTX_NO_FAILURE_LOG = 0x4000,
        CLSCTX_DISABLE_AAA = 0x8000,
        CLSCTX_ENABLE_AAA = 0x10000,
        CLSCTX_FROM_DEFAULT_CONTEXT = 0x20000,
        CLSCTX_INPROC = CLSCTX_INPROC_SERVER | CLSCTX_INPROC_HANDLER,
        CLSCTX_SERVER = CLSCTX_INPROC_SERVER | CLSCTX_LOCAL_SERVER | CLSCTX_REMOTE_SERVER,
        CLSCTX_ALL = CLSCTX_SERVER | CLSCTX_INPROC_HANDLER
    }

    [Flags]
    enum REGCLS : uint
    {
        /// <summary>
        /// SINGLEUSE is zero, so it cannot be detected with a bit test; it simply means none of the
        /// other flags is set.
        /// </summary>
        REGCLS_SINGLEUSE = 0,       // class object only generates one instance
        REGCLS_MULTIPLEUSE = 1,        // same class object genereates multiple inst.
        REGCLS_MULTI_SEPARATE = 2,     // multiple use, but separate control over each context.
        REGCLS_SUSPENDED = 4,           // register is as suspended, will be activated when app days
        REGCLS_SURROGATE = 8            //  must be used when a surrogate process is used to house the inproc server
    }

    [Flags]
    enum COINIT : uint
    {
        /// <summary>
        /// MULTITHREADED is zero, so it is the value used when APARTMENTTHREADED is not set.
        /// </summary>
        COINIT_MULTITHREADED = 0x0,
        COINIT_APARTMENTTHREADED = 0x2,
        COINIT_DISABLE_OLE1DDE = 0x4,
        COINIT_SPEED_OVER_MEMORY = 0x8
    }
    public static class Server
    {
        /// <summary>
        /// Created in Main and handed to Application.Run. Closing it ends the message loop.
        /// </summary>
        static DesignFrm s_MainForm = null;
        #region Local COM server
        /// <summary>
        /// Written both as the AppID key and into every CLSID key. Registration and unregistration
        /// must use the same value, or the old keys are left behind.
        /// </summary>
        static string s_appId = "{94c4c5c2-dfde-4b93-92ca-1d4f519d63bb}";

        [DllImport("ole32.dll")]
        private static extern Int32 CoInitializeEx(IntPtr pvReserved, UInt32 dwCoInit);

        [DllImport("ole32.dll")]
        private static extern void CoUninitialize();

        /// <summary>
        /// Used by ExitIf to post a message into the main thread's queue from whatever thread
        /// releases the last object.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool PostThreadMessage(uint idThread, uint Msg, UIntPtr wParam, IntPtr lParam);

        [DllImport("kernel32.dll")]
        private static extern uint GetCurrentThreadId();

        /// <summary>
        /// Zero until Main records the thread that runs the message loop. ExitIf posts to this ID.
        /// </summary>
        public static uint MainThreadId { get; private set; }
        /// <summary>
        /// True only when the first argument is -embedding. When false, ExitIf never posts a quit,
        /// and the server runs until its form is closed.
        /// </summary>
        public static bool StartedByCOM { get; private set; }


        // for counting objects to know when server can exit
        private static readonly object lockObject = new object();
        /// <summary>
        /// objsInUse counts live served objects and serverLocks counts held locks. Both change only
        /// through Interlocked calls, and the property getters read them under lockObject.
        /// </summary>
        private static int objsInUse = 0, serverLocks = 0;

        /// <summary>
        /// Total number of objects currently with a reference to this server
        /// </summary>
        public static int ObjectsCount
        {
            get
            {
                lock (lockObject)
                {
                    return objsInUse;
                }
            }
        }

        /// <summary>
        /// Add a reference to this application
        /// </summary>
        /// <returns></returns>
        public static int CountObject()
        {
            int count;
            // Interlocked makes concurrent calls from different threads each get a distinct
            // result. The new value is returned, so the first object moves the count from 0 and
            // returns 1.
            count = System.Threading.Interlocked.Increment(ref objsInUse);
            return count;
        }

        /// <summary>
        /// Release reference to this application
        /// </summary>
        /// <returns></returns>
        public static int UncountObject()
        {
            int count;
            // Nothing stops the count going below zero. ExitIf tests for <= 0, so a negative count
            // still counts as idle.
            count = System.Threading.Interlocked.Decrement(ref objsInUse);
            return count;
        }

        public static int ServerLockCount
        {
            get
            {
                lock (lockObject)
                {
                    return serverLocks;
                }
            }
        }

        public static int CountLock()
        {
            return System.Threading.Interlocked.Increment(ref serverLocks);
        }

        public static int UncountLock()
        {
            return System.Threading.Interlocked.Decrement(ref serverLocks);
        }

        /// <summary>
        /// If there are no objects in use and the server was started by windows
        /// then shut it down.
        /// </summary>
        public static void ExitIf()
        {
            lock (lockObject)
            {
                // All three conditions must hold. For example, if the last object is released
                // (count 0), no locks are held and the process was launched with -embedding, a
                // quit is posted. A user-started server never quits here.
                if (ObjectsCount <= 0 && ServerLockCount <= 0 && StartedByCOM)
                {
                    // we were started by Windows to serve a COM request
                    // and now that request has been completed
                    // and there are no other objects in use
                    // so shut down

                    // because this is STAThread any message loop will be on the same thread
                    // so this message will quit the message loop
                    // see http://msdn.microsoft.com/en-us/library/windows/desktop/ms644936.aspx
                    UIntPtr wParam = new UIntPtr(0);
                    IntPtr lParam = new IntPtr(0);
                    // Posting instead of closing the form directly lets this run on any thread.
                    // When the main thread's loop takes the message, Application.Run returns and
                    // Main's finally block cleans up.
                    PostThreadMessage(MainThreadId, 0x0012, wParam, lParam); // WM_QUIT

                }

            }
        }
        /// <summary>
        /// Load all class types in the drivers contained in this assembly. 
        /// This means that dropping a new driver into the server's directory is sufficient to make it available.
        /// </summary>
        private static bool LoadComObjectAssemblies()
        {
            // Two parallel lists filled at the same index. An assembly with two served types is
            // therefore added twice.
            s_ComObjectAssys = new ArrayList();
            s_ComObjectTypes = new ArrayList();

            // Scans the folder of the entry executable, not the current working directory.
            DirectoryInfo binDir = new DirectoryInfo(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location));
            foreach (FileInfo f in binDir.GetFiles("*.dll"))
            {
                string fullName = f.FullName;
                try
                {
                    // Every *.dll is tried. A native, non-.NET DLL also throws
                    // BadImageFormatException and so is skipped by the first handler.
                    Assembly a = Assembly.LoadFrom(fullName);
                    foreach (Type t in a.GetTypes())
                    {
                        // The false argument means only attributes declared directly on the type
                        // count, not ones inherited from a base class.
                        if (t.GetCustomAttributes(typeof(ServedClassNameAttribute), false).Length > 0)
                        {
                            s_ComObjectTypes.Add(t);
                            s_ComObjectAssys.Add(a);
                        }
                    }
                }
                catch (BadImageFormatException)
                {
                    // ignore this exception. likely we tried to load an assembly compiled as 64bit. This
                    // capability is really only supported on 64bit architectures.
                }
                catch (Exception e)
                {
                    // Any other failure stops the scan. Main then returns before arguments are
                    // processed, so the server neither registers nor runs.
                    MessageBox.Show("Failed to load served COM class assembly " + f.Name + " - " + e.Message,
                        "EagleSwitch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            return true;
        }

        private static bool IsAdministrator
        {
            get
            {
                // Checks the role of the token this process is running under. A process that is
                // not elevated therefore goes through ElevateSelf even for an administrator
                // account.
                var identity = WindowsIdentity.GetCurrent();
                var principal = new WindowsPrincipal(identity);
                var isAdmin = principal.IsInRole(WindowsBuiltInRole.Administrator);
                return isAdmin;
            }
        }

        /// <summary>
        /// Create a new process that has admin rights to register this server
        /// </summary>
        private static void ElevateSelf(string arg)
        {
            // Relaunches this same executable with the same argument through the "runas" verb,
            // which asks for elevation. It does not wait for the new process; the caller returns
            // and Main exits because ProcessArguments reports not to run.
            ProcessStartInfo si = new ProcessStartInfo();
            si.Arguments = arg;
            si.WorkingDirectory = Environment.CurrentDirectory;
            si.FileName = Application.ExecutablePath;
            si.Verb = "runas";
            try
            {
                Process p = Process.Start(si);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // Win32Exception here is how Process.Start reports a refused elevation prompt. Any
                // argument other than "/register" produces the word "unregistered".
                MessageBox.Show("The EagleSwitch was not " + (arg == "/register" ? "registered" : "unregistered") +
                    " because you did not allow it.",
                         "EagleSwitch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(),
                        "EagleSwitch", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Register or unregister the server
        /// </summary>
        static void RegisterObjects()
        {
            // Without admin rights the elevated copy does the registry writes and this process
            // stops here.
            if (!IsAdministrator)
            {
                ElevateSelf("/register");
                return;
            }

            Assembly exe = Assembly.GetExecutingAssembly();
            // The title becomes the ProgID key's default value and the description becomes the
            // AppID key's default value.
            string title = ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(exe, typeof(AssemblyTitleAttribute))).Title;
            string description = ((AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(exe, typeof(AssemblyDescriptionAttribute))).Description;

            try
            {
                // RunAs "Interactive User" makes COM start the server in the logged-on user's
                // session, so its form can be shown there.
                using (RegistryKey appidkey = Registry.ClassesRoot.CreateSubKey(@"APPID\" + s_appId))
                {
                    appidkey.SetValue((string)null, description);
                    appidkey.SetValue("AppID", s_appId);
                    appidkey.SetValue("AuthenticationLevel", 1, RegistryValueKind.DWord);
                    appidkey.SetValue("RunAs", "Interactive User", RegistryValueKind.String);
                }

                // Maps the executable's file name to the AppID. For example, C:\dir\Server.exe
                // gives the key APPID\Server.exe.
                using (RegistryKey exekey = Registry.ClassesRoot.CreateSubKey(String.Format(@"APPID\{0}", Application.ExecutablePath.Substring(Application.ExecutablePath.LastIndexOf('\\') + 1))))
                {
                    exekey.SetValue("AppID", s_appId);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error while registering the server:\n" + ex.ToString(),
                    "EagleSwitch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            foreach (Type t in s_ComObjectTypes)
            {
                bool success = false;

                try
                {
                    // Both the CLSID and the ProgID are derived from the type by the runtime.
                    // UnregisterObjects computes them the same way, so it finds the same keys.
                    // Format "B" gives the braced GUID form.
                    string clsid = Marshal.GenerateGuidForType(t).ToString("B");
                    string progid = Marshal.GenerateProgIdForType(t);
                    string classname = t.Name;
                    using (RegistryKey clsidkey = Registry.ClassesRoot.CreateSubKey(String.Format(@"CLSID\{0}", clsid))) // Register the class itself
                    {
                        clsidkey.SetValue(null, progid);
                        clsidkey.SetValue("AppId", s_appId);

                        using (RegistryKey k = clsidkey.CreateSubKey("Implemented Categories"))
                        {
                            k.CreateSubKey("{62C8FE65-4EBB-45e7-B440-6E39B2CDBF29}");
                        }
                        using (RegistryKey k = clsidkey.CreateSubKey("ProgId"))
                        {
                            k.SetValue("", progid);
                        }

                        clsidkey.CreateSubKey("Programmable");

                        // COM starts this exe through this path when a client creates the class.
                        // It passes -Embedding, which ProcessArguments matches after lowering the
                        // case.
                        using (RegistryKey k = clsidkey.CreateSubKey(@"LocalServer32"))
                        {
                            k.SetValue("", Application.ExecutablePath);
                        }
                    }

                    using (RegistryKey k = Registry.ClassesRoot.CreateSubKey(progid))
                    {
                        k.SetValue(null, title);
                        using (RegistryKey subkey = k.CreateSubKey("CLSID"))
                        {
                            subkey.SetValue(null, clsid);
                        }
                    }


                    Assembly classAssy = t.Assembly;
                    ServedClassNameAttribute attr = (ServedClassNameAttribute)Attribute.GetCustomAttribute(t, typeof(ServedClassNameAttribute));
                    // Falls back to "MultiServer" when the attribute has no display name.
                    string chooserDesc = attr.DisplayName ?? "MultiServer";

                    using (ASCOM.Utilities.Profile p = new ASCOM.Utilities.Profile())
                    {
                        // The type's own name is used as the ASCOM device type, so the class name
                        // decides which device category the driver is listed under.
                        p.DeviceType = classname;
                        p.Register(progid, chooserDesc);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error while registering the server:\n" + ex.ToString(),
                        "EagleSwitch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The flag is set only on failure and ends the loop. Types registered before
                    // the failure stay registered, and later ones are skipped.
                    success = true; // Abort the loop
                }
                if (success) return;
            }
        }

        static void UnregisterObjects()
        {
            if (!IsAdministrator)
            {
                ElevateSelf("/unregister");
                return;
            }

            // Passing false means a missing key is ignored rather than throwing, so unregistering
            // twice is harmless.
            Registry.ClassesRoot.DeleteSubKey(@"APPID\" + s_appId, false);
            Registry.ClassesRoot.DeleteSubKey(String.Format(@"APPID\{0}", Application.ExecutablePath.Substring(Application.ExecutablePath.LastIndexOf('\\') + 1)), false);

            foreach (Type t in s_ComObjectTypes)
            {
                string clsid = Marshal.GenerateGuidForType(t).ToString("B");
                string progid = Marshal.GenerateProgIdForType(t);
                string classname = t.Name;
                // Child keys are deleted before their parents because DeleteSubKey refuses a key
                // that still has subkeys.
                Registry.ClassesRoot.DeleteSubKey(progid + @"\CLSID", false);
                Registry.ClassesRoot.DeleteSubKey(progid, false);

                // The doubled braces in the format string produce literal braces around the
                // category GUID.
                Registry.ClassesRoot.DeleteSubKey(String.Format(@"CLSID\{0}\Implemented Categories\{{62C8FE65-4EBB-45e7-B440-6E39B2CDBF29}}", clsid), false);
                Registry.ClassesRoot.DeleteSubKey(String.Format(@"CLSID\{0}\Implemented Categories", clsid), false);
                Registry.ClassesRoot.DeleteSubKey(String.Format(@"CLSID\{0}\ProgId", clsid), false);
                Registry.ClassesRoot.DeleteSubKey(String.Format(@"CLSID\{0}\LocalServer32", clsid), false);
                Registry.ClassesRoot.DeleteSubKey(String.Format(@"CLSID\{0}\Programmable", clsid), false);
                Registry.ClassesRoot.DeleteSubKey(String.Format(@"CLSID\{0}", clsid), false);

                // Profile errors are swallowed so the remaining types are still unregistered.
                try
                {
                    using (ASCOM.Utilities.Profile p = new ASCOM.Utilities.Profile())
                    {
                        p.DeviceType = classname;
                        p.Unregister(progid);
                    }
                }
                catch (Exception)
                {
                }

            }
        }

        static ArrayList s_ComObjectAssys;
        static ArrayList s_ComObjectTypes;
        /// <summary>
        /// Holds every created factory so RevokeClassFactories can revoke each one on shutdown.
        /// </summary>
        static ArrayList s_ClassFactories;

        /// <summary>
        /// Register the class factories of all class avalaible in this server
        /// </summary>
        static bool RegisterClassFactories()
        {
            s_ClassFactories = new ArrayList();

            foreach (Type t in s_ComObjectTypes)
            {
                ClassFactory cf = new ClassFactory(t);
                s_ClassFactories.Add(cf);
                // The first failure returns at once. Factories registered before it stay in the
                // list, and ResumeClassObjects is not reached.
                if (!cf.RegisterClassObject())
                {
                    MessageBox.Show("Failed to register class factory for " + t.Name,
                        "EagleSwitch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

            }
            // Runs only after every factory has registered.
            ClassFactory.ResumeClassObjects(); // Served class factories are now ready to serve

            return true;
        }

        /// <summary>
        /// Revoke the registration of all class factories
        /// </summary>
        static void RevokeClassFactories()
        {
            // Suspends all class objects first, then revokes each factory in the order it was
            // created.
            ClassFactory.SuspendClassObjects();
            foreach (Object o in s_ClassFactories)
            {
                ClassFactory cf = (ClassFactory)o;
                cf.RevokeClassObject();
            }
        }

        static bool ProcessArguments(string[] args)
        {
            bool bRun = true;
            if (args.Length > 0)
            {
                // Only the first argument is examined, and it is lower-cased, so "/REGISTER" and
                // "-Embedding" both match.
                switch (args[0].ToLower())
                {
                    case ("-embedding"):
                        StartedByCOM = true; // Indicate that the Server has been started by COM - used to manage Server's shutdown behaviour
                        break;
                    case ("-register"):
                    case ("/register"):
                    case ("-regserver"):
                    case ("/regserver"):
                        RegisterObjects();
                        bRun = false;
                        break;
                    case ("-unregister"):
                    case ("/unregister"):
                    case ("-unregserver"):
                    case ("/unregserver"):
                        UnregisterObjects();
                        bRun = false;
                        break;
                    default:
                        // An unknown argument only warns: bRun stays true and the server runs as
                        // if started by the user.
                        MessageBox.Show("Unknown argument: " + args[0] + "\nValid are : -register, -unregister and -embedding",
                            "EagleSwitch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                }
            }
            else
                StartedByCOM = false;
            return bRun;
        }

        [STAThread]
        static void Main(string[] args)
        {
            // Must run first because registration, unregistration and factory registration all
            // read the type list it builds.
            if (!LoadComObjectAssemblies()) return;             // Load served class assemblies

            if (!ProcessArguments(args)) return;                        // Exit if we don't need to continue

            // Counters start at zero before any factory can create objects.
            objsInUse = 0; serverLocks = 0;                             // reset reference count
            // Recorded on this thread because it is the one that runs Application.Run and will
            // receive the quit message.
            MainThreadId = GetCurrentThreadId(); // Record the main thread's thread ID for later shutdown
            Thread.CurrentThread.Name = "Main Thread";                  // Identify the main thread for debugging

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            s_MainForm = new DesignFrm();

            if (StartedByCOM) s_MainForm.WindowState = FormWindowState.Minimized; // Make the main form minimised if we were started from COM

            RegisterClassFactories();                                   // Initialise served class factories

            GarbageCollection backgroundGarbageCollector = new GarbageCollection(1000);
            CancellationTokenSource gcStop = new CancellationTokenSource();
            // A new Thread is a foreground thread by default, so the finally block must cancel and
            // join it or the process would not end.
            Thread t = new Thread(() => backgroundGarbageCollector.GCWatch(gcStop.Token));
            t.Name = "Garbage Collection Thread";
            t.Start();

            try
            {
                Application.Run(s_MainForm); // Start the main WindowsForm
            }
            finally
            {
                // The finally block runs whether the loop ends normally or throws. Revoking first
                // stops COM from handing out new objects before the background thread is stopped.
                RevokeClassFactories();                                 // Clean up served class factories


                gcStop.Cancel(); // Clean up our background tasks
                t.Join();
            }
        }
    }
    #endregion
}
