namespace LORREVEX.Framework.Interface
{
    /// <summary>
    /// The base of a program's scripts: the host that runs a script sets the interface the
    /// script automates the program with.
    /// </summary>
    public class Script
    {
        public Interface Interface { get; set; }
    }
}
