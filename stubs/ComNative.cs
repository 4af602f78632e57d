using System;
using System.Runtime.InteropServices;

namespace LORREVEX.Framework.ComServer
{
    public enum CLSCTX : uint { LOCAL_SERVER = 0x4 }
    public enum REGCLS : uint { SUSPENDED = 4 }

    public static class ComNative
    {
        public const int S_OK = 0;
        public const int E_NOINTERFACE = unchecked((int)0x80004002);
        public const int CLASS_E_NOAGGREGATION = unchecked((int)0x80040110);
        public static int CoRegisterClassObject(ref Guid rclsid, IClassFactory pUnk, CLSCTX dwClsContext, REGCLS flags, out uint lpdwRegister) { lpdwRegister = 0; return 0; }
        public static int CoResumeClassObjects() { return 0; }
        public static int CoRevokeClassObject(uint dwRegister) { return 0; }
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct Msg
    {
        public const uint WM_QUIT = 0x12;
    }

    public static class NativeMethod
    {
        public static uint GetCurrentThreadId() { return 0; }
        public static bool GetMessage(out Msg msg, IntPtr hWnd, uint min, uint max) { msg = new Msg(); return false; }
        public static bool TranslateMessage(ref Msg msg) { return false; }
        public static IntPtr DispatchMessage(ref Msg msg) { return IntPtr.Zero; }
        public static bool PostThreadMessage(uint threadId, uint msg, UIntPtr wParam, IntPtr lParam) { return true; }
    }
}
