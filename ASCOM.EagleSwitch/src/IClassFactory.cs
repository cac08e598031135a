/*
 * COM class factory interface bound to its standard IID, through which COM clients create objects
 * and lock the server.
 */
using System;
using System.Runtime.InteropServices;

namespace ASCOM.ObCo_srv
{
	[ComImport]
	[Guid("00000001-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComVisible(false)]
	public interface IClassFactory
	{
		void CreateInstance(IntPtr pUnkOuter, ref Guid riid, out IntPtr ppvObject);

		void LockServer(bool fLock);
	}
}
