// Stand-in for the Windows COM runtime (ole32: CoRegisterClassObject, CoResumeClassObjects,
// CoRevokeClassObject, CoGetClassObject) and the thread message queue of user32 (GetMessage,
// TranslateMessage, DispatchMessage, PostThreadMessage) that the -Embedding server is written
// against. Neither exists under Mono on Linux, so both are kept in managed code: a table of class
// objects per class id, and a blocking message queue per thread. A local server's clients are in
// the same process here (the example and the tests): CoGetClassObject hands them the registered
// factory itself instead of starting the server's executable.

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace LORREVEX.Framework.ComServer
{
    /// <summary>
    /// Where a class object serves (CoRegisterClassObject's dwClsContext).
    /// </summary>
    public enum CLSCTX : uint
    {
        LOCAL_SERVER = 0x4
    }

    /// <summary>
    /// How a class object is registered (CoRegisterClassObject's flags).
    /// </summary>
    public enum REGCLS : uint
    {
        MULTIPLEUSE = 1,
        SUSPENDED = 4
    }

    /// <summary>
    /// The class-object table of the COM runtime.
    /// </summary>
    public static class ComNative
    {
        #region Result codes

        public const int S_OK = 0;
        public const int E_NOINTERFACE = unchecked((int)0x80004002);
        public const int CLASS_E_NOAGGREGATION = unchecked((int)0x80040110);
        public const int CO_E_OBJNOTREG = unchecked((int)0x800401FB);
        public const int CO_E_SERVER_EXEC_FAILURE = unchecked((int)0x80080005);

        #endregion

        #region Class-object table

        /// <summary>
        /// A registered class object; a suspended one is not handed out until
        /// CoResumeClassObjects, and one not registered for multiple use only once.
        /// </summary>
        private sealed class Registration
        {
            public Guid ClassId;
            public IClassFactory Factory;
            public bool Suspended;
            public bool MultipleUse;
            public bool Used;
        }

        private static readonly object syncRoot = new object();
        private static readonly Dictionary<uint, Registration> registrations = new Dictionary<uint, Registration>();
        private static uint lastCookie;

        /// <summary>
        /// How long CoGetClassObject waits for a server to register the class, as COM waits for a
        /// local server it started.
        /// </summary>
        private const int ServerStartTimeout = 60000;

        public static int CoRegisterClassObject(ref Guid rclsid, IClassFactory pUnk, CLSCTX dwClsContext, REGCLS flags, out uint lpdwRegister)
        {
            lock (syncRoot)
            {
                lpdwRegister = ++lastCookie;
                registrations.Add(lpdwRegister, new Registration
                {
                    ClassId = rclsid,
                    Factory = pUnk,
                    Suspended = (flags & REGCLS.SUSPENDED) != 0,
                    MultipleUse = (flags & REGCLS.MULTIPLEUSE) != 0
                });
                Monitor.PulseAll(syncRoot);
            }
            return S_OK;
        }

        /// <summary>
        /// Makes every suspended class object of the process available to clients.
        /// </summary>
        public static int CoResumeClassObjects()
        {
            lock (syncRoot)
            {
                foreach (Registration registration in registrations.Values)
                {
                    registration.Suspended = false;
                }
                Monitor.PulseAll(syncRoot);
            }
            return S_OK;
        }

        public static int CoRevokeClassObject(uint dwRegister)
        {
            lock (syncRoot)
            {
                return registrations.Remove(dwRegister) ? S_OK : CO_E_OBJNOTREG;
            }
        }

        /// <summary>
        /// The client's side: the class object registered for the class id, once it is resumed.
        /// Waits for the server to register it; none in time throws CO_E_SERVER_EXEC_FAILURE. A
        /// single-use class object is hidden once a client has it, as COM would start another
        /// server for the next client.
        /// </summary>
        public static IClassFactory CoGetClassObject(Guid rclsid)
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(ServerStartTimeout);
            lock (syncRoot)
            {
                while (true)
                {
                    foreach (Registration registration in registrations.Values)
                    {
                        if (registration.ClassId == rclsid && !registration.Suspended && !registration.Used)
                        {
                            registration.Used = !registration.MultipleUse;
                            return registration.Factory;
                        }
                    }
                    TimeSpan left = end - DateTime.UtcNow;
                    if (left <= TimeSpan.Zero || !Monitor.Wait(syncRoot, left))
                    {
                        throw new COMException("No server registered the class " + rclsid.ToString("B") + ".", CO_E_SERVER_EXEC_FAILURE);
                    }
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// A thread message (user32's MSG).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Msg
    {
        public const uint WM_QUIT = 0x12;

        public IntPtr hWnd;
        public uint message;
        public UIntPtr wParam;
        public IntPtr lParam;
    }

    /// <summary>
    /// The thread message queues: a thread has one from its first GetCurrentThreadId or
    /// GetMessage until GetMessage takes WM_QUIT from it.
    /// </summary>
    public static class NativeMethod
    {
        private static readonly ConcurrentDictionary<uint, BlockingCollection<Msg>> queues = new ConcurrentDictionary<uint, BlockingCollection<Msg>>();

        public static uint GetCurrentThreadId()
        {
            uint threadId = (uint)Thread.CurrentThread.ManagedThreadId;
            queues.GetOrAdd(threadId, id => new BlockingCollection<Msg>());
            return threadId;
        }

        /// <summary>
        /// Waits for the next message posted to this thread (the window and range filters are not
        /// kept: there are no windows here); false on WM_QUIT.
        /// </summary>
        public static bool GetMessage(out Msg msg, IntPtr hWnd, uint min, uint max)
        {
            uint threadId = GetCurrentThreadId();
            msg = queues[threadId].Take();
            if (msg.message == Msg.WM_QUIT)
            {
                BlockingCollection<Msg> queue;
                queues.TryRemove(threadId, out queue);
                return false;
            }
            return true;
        }

        /// <summary>
        /// No keyboard messages reach a thread queue here, so there is nothing to translate.
        /// </summary>
        public static bool TranslateMessage(ref Msg msg)
        {
            return false;
        }

        /// <summary>
        /// No windows receive messages here, so a message goes nowhere.
        /// </summary>
        public static IntPtr DispatchMessage(ref Msg msg)
        {
            return IntPtr.Zero;
        }

        /// <summary>
        /// Queues the message for the thread; false when the thread has no queue (not started, or
        /// its loop has already quit).
        /// </summary>
        public static bool PostThreadMessage(uint threadId, uint msg, UIntPtr wParam, IntPtr lParam)
        {
            BlockingCollection<Msg> queue;
            if (!queues.TryGetValue(threadId, out queue))
            {
                return false;
            }
            queue.Add(new Msg { message = msg, wParam = wParam, lParam = lParam });
            return true;
        }
    }
}
