using System;

namespace ASCOM.LocalServer
{
    /// <summary>
    /// Marks the static class that holds a driver's hardware state, shared by every instance the
    /// local server serves.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class HardwareClassAttribute : Attribute
    {
    }
}
