using System;
using System.Runtime.InteropServices;

namespace LORREVEX.Framework.ComServer
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("00000001-0000-0000-C000-000000000046")]
    public interface IClassFactory
    {
        [PreserveSig]
        int CreateInstance(IntPtr pUnkOuter, ref Guid riid, out IntPtr ppvObject);

        [PreserveSig]
        int LockServer(bool fLock);
    }

    public static class ComHelper
    {
        public static void RegasmRegisterLocalServer(Type t) { }
        public static void RegasmUnregisterLocalServer(Type t) { }
    }
}
