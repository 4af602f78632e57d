using System;
using LORREVEX.Framework.Forms;

namespace LORREVEX.Framework.Interface
{
    /// <summary>
    /// A host's way into a program in its own process: the program's main window runs on a
    /// thread of its own and is automated through <see cref="Interface"/>.
    /// </summary>
    public class DllInterface
    {
        public DllInterface(Type programType)
        {
            Program program = (Program)Activator.CreateInstance(programType);
            MainForm mainForm = program.ThreadedMainLoop();
            Interface = (Interface)Activator.CreateInstance(program.InterfaceType, mainForm);
        }

        /// <summary>
        /// The program's automation interface, of its <see cref="Program.InterfaceType"/>.
        /// </summary>
        public Interface Interface { get; private set; }

        /// <summary>
        /// Closes the program: its main window (the setup is saved) and its thread.
        /// </summary>
        public void Close()
        {
            Interface.Close();
        }
    }
}
