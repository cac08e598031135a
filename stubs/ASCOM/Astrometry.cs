// Stand-in for the ASCOM Platform's astrometry assemblies (Windows-only, not served by any
// registry): the drivers only create and dispose AstroUtils.
using System;

namespace ASCOM.Astrometry.AstroUtils
{
    public class AstroUtils : IDisposable
    {
        public void Dispose()
        {
        }
    }
}

namespace ASCOM.Astrometry.NOVAS
{
    /// <summary>Imported by the setup dialog, which calls nothing in it.</summary>
    public class NOVAS31 : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
