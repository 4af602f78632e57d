using System;
using LORREVEX.Framework.Forms;

namespace LORREVEX.Framework.Interface
{
    public class Interface
    {
        public Interface()
        {
        }

        public Interface(MainForm mainForm)
        {
            Initialize(mainForm);
        }

        protected void Initialize(MainForm mainForm)
        {
        }

        public void SetValue(string name, string value) { }
        public string GetString(string name) { return string.Empty; }
        public double GetValue(string name) { return 0; }
        public void SetEvent(string name) { }
        public double[] GetStream(string name) { return new double[0]; }
        public void SetStream(string name, double[] value) { }
        public void Close() { }
    }

    public class DllInterface
    {
        public DllInterface(Type programType)
        {
        }

        public Interface Interface { get; private set; }

        public void Close() { }
    }

    public class Script
    {
        public Interface Interface { get; set; }
    }
}
