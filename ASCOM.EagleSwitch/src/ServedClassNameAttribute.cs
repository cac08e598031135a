using System;

namespace ASCOM
{
    /// <summary>
    /// Marks a driver class that the local server serves. Server.LoadComObjectAssemblies picks up
    /// every type carrying it, and RegisterObjects shows DisplayName in the Chooser.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class ServedClassNameAttribute : Attribute
    {
        public ServedClassNameAttribute(string servedClassName)
        {
            DisplayName = servedClassName;
        }

        public string DisplayName { get; private set; }
    }
}
