using System.Runtime.InteropServices;

namespace ASCOM.EagleSwitch
{
    /// <summary>
    /// Base of the served driver classes: each instance counts itself with the server while it
    /// lives, so a server started by COM exits when the last one is released.
    /// </summary>
    [ComVisible(false)]
    public class ReferenceCountedObjectBase
    {
        public ReferenceCountedObjectBase()
        {
            Server.CountObject();
        }

        ~ReferenceCountedObjectBase()
        {
            Server.UncountObject();
            Server.ExitIf();
        }
    }
}
