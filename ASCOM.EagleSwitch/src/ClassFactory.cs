using System;
using System.Runtime.InteropServices;
using ASCOM.ObCo_srv;

namespace ASCOM.EagleSwitch
{
    /// <summary>
    /// COM class factory of one served driver type. Server registers one per served type, and COM
    /// calls CreateInstance to make a driver for a client.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ClassFactory : IClassFactory
    {
        private const int CLASS_E_NOAGGREGATION = unchecked((int)0x80040110);
        private const int E_NOINTERFACE = unchecked((int)0x80004002);
        private static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");
        private static readonly Guid IID_IDispatch = new Guid("00020400-0000-0000-C000-000000000046");

        private readonly Type classType;
        private Guid classId;
        private uint cookie;

        [DllImport("ole32.dll")]
        private static extern int CoRegisterClassObject(ref Guid rclsid, [MarshalAs(UnmanagedType.IUnknown)] object pUnk, uint dwClsContext, uint flags, out uint lpdwRegister);

        [DllImport("ole32.dll")]
        private static extern int CoRevokeClassObject(uint dwRegister);

        [DllImport("ole32.dll")]
        private static extern int CoResumeClassObjects();

        [DllImport("ole32.dll")]
        private static extern int CoSuspendClassObjects();

        public ClassFactory(Type type)
        {
            classType = type ?? throw new ArgumentNullException(nameof(type));
            classId = Marshal.GenerateGuidForType(type);
        }

        /// <summary>
        /// Registers suspended; ResumeClassObjects makes all of them available at once.
        /// </summary>
        public bool RegisterClassObject()
        {
            int hr = CoRegisterClassObject(ref classId, this, (uint)CLSCTX.CLSCTX_LOCAL_SERVER,
                (uint)(REGCLS.REGCLS_MULTIPLEUSE | REGCLS.REGCLS_SUSPENDED), out cookie);
            return hr == 0;
        }

        public bool RevokeClassObject()
        {
            return CoRevokeClassObject(cookie) == 0;
        }

        public static bool ResumeClassObjects()
        {
            return CoResumeClassObjects() == 0;
        }

        public static bool SuspendClassObjects()
        {
            return CoSuspendClassObjects() == 0;
        }

        public void CreateInstance(IntPtr pUnkOuter, ref Guid riid, out IntPtr ppvObject)
        {
            if (pUnkOuter != IntPtr.Zero)
            {
                throw new COMException("This class does not support aggregation", CLASS_E_NOAGGREGATION);
            }

            object driver = Activator.CreateInstance(classType);
            if (riid == IID_IUnknown)
            {
                ppvObject = Marshal.GetIUnknownForObject(driver);
                return;
            }
            if (riid == IID_IDispatch)
            {
                ppvObject = Marshal.GetIDispatchForObject(driver);
                return;
            }
            foreach (Type intf in classType.GetInterfaces())
            {
                if (Marshal.GenerateGuidForType(intf) == riid)
                {
                    ppvObject = Marshal.GetComInterfaceForObject(driver, intf);
                    return;
                }
            }
            throw new COMException("No interface", E_NOINTERFACE);
        }

        public void LockServer(bool fLock)
        {
            if (fLock)
            {
                Server.CountLock();
            }
            else
            {
                Server.UncountLock();
            }
            Server.ExitIf();
        }
    }
}
