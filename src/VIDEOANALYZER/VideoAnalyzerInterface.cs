/*
 * Exposes the video analyzer program to COM clients. VideoAnalyzerComServer is a singleton that
 * registers a class factory, pumps Win32 messages on its thread and tears down when WM_QUIT
 * arrives. Each VideoAnalyzerComServerInterface object raises the server's lock count when
 * constructed and lowers it when finalized; when the count returns to zero, the loop is told to
 * quit. The first Init or InitEx call creates the one shared VideoAnalyzerInterface from the
 * program's ThreadedMainLoop result, and later calls reuse it.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using LORREVEX;
using LORREVEX.Framework.ComServer;
using LORREVEX.Framework;
using Microsoft.Win32;

namespace LORREVEX.VIDEOANALYZER
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class VideoAnalyzerInterface : LORREVEX.Framework.Interface.Interface
    {
        /// <summary>
        /// Parameterless constructor for direct creation. It starts a new program with CanClose
        /// false and binds this interface to it through Initialize.
        /// </summary>
        public VideoAnalyzerInterface()
    {
        Initialize(new VideoAnalyzerProgram() { CanClose = false }.ThreadedMainLoop());
    }

        /// <summary>
        /// Wraps a main form that already exists; the base constructor does all the setup.
        /// </summary>
        public VideoAnalyzerInterface(LORREVEX.Framework.Forms.MainForm mainForm)
            : base(mainForm)
        {

        }
    }

    [ComVisible(true)]
    public class DllInterface : LORREVEX.Framework.Interface.DllInterface
    {
        /// <summary>
        /// Only supplies VideoAnalyzerProgram as the program type; all other behaviour comes from
        /// the base class.
        /// </summary>
        public DllInterface()
            : base(typeof(VideoAnalyzerProgram))
        {

        }
    }
    [ComVisible(false)]
    public class ReferenceCountedObject
    {
        /// <summary>
        /// Ties object lifetime to the server's lock count. Construction increments it and the
        /// finalizer decrements it, so the count drops only after the garbage collector finalizes
        /// the object. The server's once-a-second GC.Collect timer makes such finalizers run
        /// without waiting for memory pressure.
        /// </summary>
        public ReferenceCountedObject()
        {
            VideoAnalyzerComServer.Instance.Lock();
        }
        ~ReferenceCountedObject()
        {
            VideoAnalyzerComServer.Instance.Unlock();
        }
    }
    [Guid(VideoAnalyzerComServerInterface.ClassId)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class VideoAnalyzerComServerInterface : ReferenceCountedObject, IVideoAnalyzerComServerInterface
    {
        /// <summary>
        /// These IDs feed COM registration and CoRegisterClassObject, so changing them detaches
        /// clients that were registered with the previous values.
        /// </summary>
        internal const string InterfaceId = "26afa42c-542c-4342-b042-7bba3475f142";
        internal const string ClassId = "742e6b6d-7842-425a-428a-4e3abd2a7d42";

        /// <summary>
        /// Runs during COM registration. It prints the error message to the console and rethrows,
        /// so a failed registration still fails.
        /// </summary>
        [ComRegisterFunction]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static void Register(Type t)
        {
            try
            {
                ComHelper.RegasmRegisterLocalServer(t);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [ComUnregisterFunction]
        public static void Unregister(Type t)
        {
            try
            {
                ComHelper.RegasmUnregisterLocalServer(t);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw;
            }
        }

      /// <summary>
      /// The getter first calls Init with CanClose false, ShowSplashScreen true and empty setup and
      /// instance strings. Init does nothing once the shared interface exists, so these values
      /// apply only if this is the first initialization.
      /// </summary>
      public VideoAnalyzerInterface VideoAnalyzerInterface
        {
            get
            {
                this.Init(false, false, false, false, false, true  , string.Empty, string.Empty);
            return VideoAnalyzerComServer.VideoAnalyzerInterface;
            }
        }
      /// <summary>
      /// Unlike the VideoAnalyzerInterface property, this returns the shared field as is. It yields
      /// null until some Init call has run.
      /// </summary>
      public LORREVEX.Framework.Interface.Interface Interface
        {
            get
            {
                return VideoAnalyzerComServer.VideoAnalyzerInterface;
            }
        }

        /// <summary>
        /// Extended form of Init that also passes window, test and hardware flags; hardwareDisabled
        /// is inverted into HardwareActive. Like Init, it has no effect once the shared interface
        /// exists, so later calls cannot change these settings.
        /// </summary>
        public void InitEx(bool canClose, bool hideOnExit, bool showInTaskBar, bool toolWindow, bool hideOnStartup, bool showSplashScreen,
                           string setup, string instance, bool keepWindowPositions, bool topMost, bool testManagerPresent, bool hardwareDisabled,
                           string hostSystem, string sres2, string sres3)
        {
            if (VideoAnalyzerComServer.VideoAnalyzerInterface == null)
            {
                VideoAnalyzerComServer.VideoAnalyzerInterface =
                    new VideoAnalyzerInterface(new VideoAnalyzerProgram
                    {
                        CanClose = canClose,
                        HideOnExit = hideOnExit,
                        ShowInTaskBar = showInTaskBar,
                        ToolWindow = toolWindow,
                        ShowSplashScreen = showSplashScreen,

                        HideOnStartup = hideOnStartup,
                        StartUpSetup = setup,
                        Instance = instance,
                        TopMost = topMost,
                        KeepWindowPositions = keepWindowPositions,
                        TestManagerPresent = testManagerPresent,
                        HardwareActive = !hardwareDisabled,
                        HostSystem = hostSystem
                    }.ThreadedMainLoop());
            }
        }

        public void Init(bool canClose, bool hideOnExit, bool showInTaskBar, bool toolWindow, bool hideOnStartup, bool showSplashScreen,
                         string setup, string instance)
        {
            // The shared instance is created only when the field is still null; otherwise all
            // arguments are ignored.
            if (VideoAnalyzerComServer.VideoAnalyzerInterface == null)
            {
                VideoAnalyzerComServer.VideoAnalyzerInterface =
                    new VideoAnalyzerInterface(new VideoAnalyzerProgram
                    {
                        CanClose = canClose,
                        HideOnExit = hideOnExit,
                        ShowInTaskBar = showInTaskBar,
                        ToolWindow = toolWindow,
                        ShowSplashScreen = showSplashScreen, 

                        HideOnStartup = hideOnStartup,
                        StartUpSetup = setup,
                        Instance = instance
                    }.ThreadedMainLoop());
            }
        }

        /// <summary>
        /// Closes the shared interface if there is one. It then posts WM_QUIT to the loop thread,
        /// so Run falls through to PostMessageLoop.
        /// </summary>
        public void Close()
        {
            if (VideoAnalyzerComServer.VideoAnalyzerInterface != null)
            {
                VideoAnalyzerComServer.VideoAnalyzerInterface.Close();
            }

            NativeMethod.PostThreadMessage(VideoAnalyzerComServer.NMainThreadID, Msg.WM_QUIT, UIntPtr.Zero, IntPtr.Zero);
        }
    }

    internal sealed class VideoAnalyzerComServer
    {
        /// <summary>
        /// The single program interface shared by every COM object in the process; the Init methods
        /// set it, and PostMessageLoop closes it.
        /// </summary>
        public static VideoAnalyzerInterface VideoAnalyzerInterface = null;
        bool bRunning = false;
        public static UInt32 NMainThreadID;
        private readonly object syncRoot = new object( );

        private static readonly VideoAnalyzerComServer instance = new VideoAnalyzerComServer();
      
        /// <summary>
        /// The count of live VideoAnalyzerComServerInterface objects, changed only through
        /// Interlocked.
        /// </summary>
        private int nLockCnt = 0;

        public static VideoAnalyzerComServer Instance
        {
            get
            {
                return instance;
            }
        }

        System.Threading.Timer gcTimer;

        static void GarbageCollect(Object stateInfo)
        {
            System.GC.Collect();
        }

        UInt32 cookie = 0;

        /// <summary>
        /// Besides registering the factory, this records the loop thread's id, which Unlock and
        /// Close need for PostThreadMessage. It also starts a timer that forces a collection every
        /// second after a one-second delay.
        /// </summary>
        void PreMessageLoop()
        {
            Guid classId = new Guid(VideoAnalyzerComServerInterface.ClassId);
            int hr;

            // Register some COM class factories.
            hr = ComNative.CoRegisterClassObject(ref classId, new VideoAnalyzerComServerClassFactory(),
                CLSCTX.LOCAL_SERVER, REGCLS.MULTIPLEUSE | REGCLS.SUSPENDED, out cookie);
            if (hr != 0)
                throw new ApplicationException("CoRegisterClassObject failed w/err 0x" + hr.ToString("X"));

            // All class factories have been registered, now it's time to tell COM to go ahead and 
            // let the registered objects be used.
            hr = ComNative.CoResumeClassObjects();
            if (hr != 0)
            {
                if (cookie != 0)
                    ComNative.CoRevokeClassObject(cookie);

                throw new ApplicationException("CoResumeClassObjects failed w/err 0x" + hr.ToString("X"));
            }

            // This must be the thread that then runs RunMessageLoop, because WM_QUIT is posted to
            // this id.
            NMainThreadID = NativeMethod.GetCurrentThreadId();

            gcTimer = new System.Threading.Timer(GarbageCollect, null, 1000, 1000);
        }

        /// <summary>
        /// Pumps messages until GetMessage returns false, which happens when WM_QUIT is retrieved.
        /// </summary>
        static void RunMessageLoop()
        {
            Msg msg;
            while (NativeMethod.GetMessage(out msg, IntPtr.Zero, 0, 0))
            {
                NativeMethod.TranslateMessage(ref msg);
                NativeMethod.DispatchMessage(ref msg);
            }
        }

        /// <summary>
        /// Revokes the factory so no new objects are handed out, then closes the shared interface.
        /// Any failure there, including a null field, is ignored. Finally it stops the GC timer.
        /// </summary>
        void PostMessageLoop()
        {
            if (cookie != 0)
                ComNative.CoRevokeClassObject(cookie);

            try
            {
                VideoAnalyzerInterface.Close();
            }
            catch
            {

            }

            if (gcTimer != null)
                gcTimer.Dispose();
            System.Threading.Thread.Sleep(1000); // This allows any outstanding classfactories time to be released.
        }

        /// <summary>
        /// Blocks the caller for the whole life of the server: setup, message pumping, then
        /// cleanup. bRunning is reset even if setup throws, and a call made while the server is
        /// already running returns at once.
        /// </summary>
        public void Run()
        {
            lock (syncRoot) // Synchronization is needed since multiple instances can exist at once (if exe is explicitly instanced).
            {
                if (bRunning) return; // Exe-based server is already running.
                bRunning = true;
            }

            try
            {
                PreMessageLoop();
                try
                {
                    RunMessageLoop();
                }
                finally
                {
                    PostMessageLoop();
                }
            }
            finally
            {
                bRunning = false;
            }
        }

        public int Lock()
        {
            return System.Threading.Interlocked.Increment(ref nLockCnt);
        }

        /// <summary>
        /// When the count reaches zero, WM_QUIT is posted to the loop thread. This relies on
        /// PreMessageLoop having already set NMainThreadID.
        /// </summary>
        public int Unlock()
        {
            int res = System.Threading.Interlocked.Decrement(ref nLockCnt);
            if (res == 0)
                NativeMethod.PostThreadMessage(NMainThreadID, Msg.WM_QUIT, UIntPtr.Zero, IntPtr.Zero);

            return res;
        }

        public int GetLockCount()
        {
            return nLockCnt;
        }
    }

    class VideoAnalyzerComServerClassFactory : LORREVEX.Framework.ComServer.IClassFactory
    {
        /// <summary>
        /// Rejects aggregation. If riid is the class ID or either of two other fixed interface IDs,
        /// it returns an IVideoAnalyzerComServerInterface pointer for a new object, which also
        /// raises the lock count; any other riid raises E_NOINTERFACE as an exception instead of
        /// returning it.
        /// </summary>
        public int CreateInstance(IntPtr pUnkOuter, ref Guid riid, out IntPtr ppvObject)
        {
            ppvObject = IntPtr.Zero;

            if (pUnkOuter != IntPtr.Zero)
                Marshal.ThrowExceptionForHR(ComNative.CLASS_E_NOAGGREGATION);

            if (riid == new Guid(VideoAnalyzerComServerInterface.ClassId) || riid == new Guid("00020400-0000-0000-C000-000000000046") || riid == new Guid("00000000-0000-0000-C000-000000000046"))
                ppvObject = Marshal.GetComInterfaceForObject(new VideoAnalyzerComServerInterface(), typeof(IVideoAnalyzerComServerInterface));
            else
                Marshal.ThrowExceptionForHR(ComNative.E_NOINTERFACE);

            return ComNative.S_OK;
        }

        public int LockServer(bool fLock)
        {
            return ComNative.S_OK;
        }
    }
}
