using System;

namespace LORREVEX.Framework.Hardware
{
    public class FtdiHardware
    {
        public FtdiHardware(string serialNumber, int index, int bufferSize, int readTimeout, int writeTimeout, int timeout, object owner) { }
        public static string[] GetDeviceListAsStrings(string regex) { return new string[0]; }
        public void Open() { }
        public bool IsOpen() { return false; }
        public void Close() { }
        public string GetDescription() { return string.Empty; }
        public void Clear() { }
        public void Send(string message, int timeout) { }
        public string ReceiveLine(char eol, bool b, int timeout) { return string.Empty; }
        public int GetInBytesAvailable() { return 0; }
        public class EndOfLineNotReceivedException : Exception { }
    }
}
