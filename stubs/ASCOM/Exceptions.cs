// Stand-in for the ASCOM Platform's ASCOM.Exceptions (Windows-only, not served by any registry).
using System;

namespace ASCOM
{
    public class DriverException : Exception
    {
        public DriverException(string message) : base(message) { }
    }

    public class ActionNotImplementedException : DriverException
    {
        public ActionNotImplementedException(string message) : base(message) { }
    }

    public class MethodNotImplementedException : DriverException
    {
        public MethodNotImplementedException(string message) : base(message) { }
    }

    public class NotConnectedException : DriverException
    {
        public NotConnectedException(string message) : base(message) { }
    }
}
