using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace LORREVEX.Framework.ComServer
{
    /// <summary>
    /// COM's IClassFactory: makes the objects of one class for the clients of a server.
    /// </summary>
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

    /// <summary>
    /// Turns a class that regasm registered as in-process into one served by this executable.
    /// </summary>
    public static class ComHelper
    {
        /// <summary>
        /// Under HKCR\CLSID\{guid} of the class: drops InprocServer32 and writes LocalServer32 =
        /// the executable's path (where it was loaded from, not a shadow copy).
        /// </summary>
        public static void RegasmRegisterLocalServer(Type t)
        {
            using (RegistryKey classKey = Registry.ClassesRoot.CreateSubKey(GetClassKeyName(t)))
            {
                classKey.DeleteSubKeyTree("InprocServer32", false);
                using (RegistryKey localServerKey = classKey.CreateSubKey("LocalServer32"))
                {
                    localServerKey.SetValue(string.Empty, new Uri(t.Assembly.CodeBase).LocalPath);
                }
            }
        }

        /// <summary>
        /// Deletes HKCR\CLSID\{guid} of the class with all it holds.
        /// </summary>
        public static void RegasmUnregisterLocalServer(Type t)
        {
            Registry.ClassesRoot.DeleteSubKeyTree(GetClassKeyName(t), false);
        }

        /// <summary>
        /// "CLSID\{guid}" of the class: its GuidAttribute, else the id the runtime makes from the
        /// type. Mono makes none (Guid.Empty), so there the id is made from an MD5 hash of the
        /// class and assembly names, the same on every run.
        /// </summary>
        public static string GetClassKeyName(Type t)
        {
            Guid guid = Marshal.GenerateGuidForType(t);
            if (guid == Guid.Empty)
            {
                using (MD5 md5 = MD5.Create())
                {
                    byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(t.FullName + ", " + t.Assembly.GetName().Name));
                    // A name-based (version 3) UUID.
                    hash[7] = (byte)((hash[7] & 0x0F) | 0x30);
                    hash[8] = (byte)((hash[8] & 0x3F) | 0x80);
                    guid = new Guid(hash);
                }
            }
            return @"CLSID\" + guid.ToString("B").ToUpperInvariant();
        }
    }
}
