namespace LORREVEX.Framework.TestManager
{
    public static class Compiler
    {
        public static void Register(string assemblyFile, bool codeBase) { }
        public static void Unregister(string assemblyFile) { }
    }
}
