using LORREVEX.Framework.Options;

namespace LORREVEX.Framework.Forms
{
    /// <summary>
    /// A window of the program docked to the main window. The automation handlers return the
    /// number of names they handle; the base handles none.
    /// </summary>
    public class Card : LORREVEXForm
    {
        public Card(Logger.Logger logger, Trace trace, string name, CardParameter parameter)
        {
            Logger = logger;
            Trace = trace;
            Name = name;
            Text = parameter.CardName;
        }

        protected Logger.Logger Logger { get; private set; }

        protected Trace Trace { get; private set; }

        /// <summary>
        /// Releases what the card holds before it is closed for a new setup or at exit.
        /// </summary>
        public virtual void Deinitialize()
        {
        }

        public virtual int SetValue(string name, string value, bool query, bool store)
        {
            return 0;
        }

        public virtual int GetValue(string name, out string value, bool query, bool stored)
        {
            value = string.Empty;
            return 0;
        }

        public virtual int GetValue(string name, out double value, bool query, bool stored)
        {
            value = 0;
            return 0;
        }

        public virtual int SetEvent(string name, bool query, bool store)
        {
            return 0;
        }

        public virtual int GetStream(string name, out double[] value, bool query, bool stored)
        {
            value = new double[0];
            return 0;
        }

        public virtual int SetStream(string name, double[] value, bool query, bool store)
        {
            return 0;
        }

        /// <summary>
        /// Splits the attribute off a name: "Slot0.Mode" leaves name "Slot0" and returns "Mode";
        /// a name without a dot returns string.Empty.
        /// </summary>
        protected static string GetAttribute(ref string name)
        {
            int dot = name.IndexOf('.');
            if (dot < 0)
            {
                return string.Empty;
            }
            string attribute = name.Substring(dot + 1);
            name = name.Substring(0, dot);
            return attribute;
        }
    }
}
