using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using LORREVEX.Framework.ComServer;
using Microsoft.Win32;

namespace LORREVEX.Framework.TestManager
{
    /// <summary>
    /// Registers the COM classes of an assembly as regasm does, by hand: Mono has no
    /// RegistrationServices.
    /// </summary>
    public static class Compiler
    {
        /// <summary>
        /// For each COM class of the assembly: HKCR\CLSID\{guid} (InprocServer32 through
        /// mscoree.dll, with the assembly's CodeBase if asked for, and the ProgId) and
        /// HKCR\ProgId\CLSID; then the class's [ComRegisterFunction] methods run.
        /// </summary>
        public static void Register(string assemblyFile, bool codeBase)
        {
            Assembly assembly = Assembly.LoadFrom(assemblyFile);
            foreach (Type type in GetComClasses(assembly))
            {
                string classKeyName = ComHelper.GetClassKeyName(type);
                string progId = Marshal.GenerateProgIdForType(type);
                using (RegistryKey classKey = Registry.ClassesRoot.CreateSubKey(classKeyName))
                {
                    classKey.SetValue(string.Empty, type.FullName);
                    using (RegistryKey inprocServerKey = classKey.CreateSubKey("InprocServer32"))
                    {
                        inprocServerKey.SetValue(string.Empty, "mscoree.dll");
                        inprocServerKey.SetValue("Class", type.FullName);
                        inprocServerKey.SetValue("Assembly", assembly.FullName);
                        inprocServerKey.SetValue("RuntimeVersion", assembly.ImageRuntimeVersion);
                        if (codeBase)
                        {
                            inprocServerKey.SetValue("CodeBase", assembly.CodeBase);
                        }
                    }
                    using (RegistryKey progIdKey = classKey.CreateSubKey("ProgId"))
                    {
                        progIdKey.SetValue(string.Empty, progId);
                    }
                }
                using (RegistryKey progIdClassKey = Registry.ClassesRoot.CreateSubKey(progId + @"\CLSID"))
                {
                    progIdClassKey.SetValue(string.Empty, classKeyName.Substring(@"CLSID\".Length));
                }
                CallFunctions(type, typeof(ComRegisterFunctionAttribute));
            }
        }

        /// <summary>
        /// Reverses <see cref="Register"/>: the classes' [ComUnregisterFunction] methods run, then
        /// their keys are removed.
        /// </summary>
        public static void Unregister(string assemblyFile)
        {
            Assembly assembly = Assembly.LoadFrom(assemblyFile);
            foreach (Type type in GetComClasses(assembly))
            {
                CallFunctions(type, typeof(ComUnregisterFunctionAttribute));
                Registry.ClassesRoot.DeleteSubKeyTree(ComHelper.GetClassKeyName(type), false);
                Registry.ClassesRoot.DeleteSubKeyTree(Marshal.GenerateProgIdForType(type), false);
            }
        }

        /// <summary>
        /// The public classes with a public parameterless constructor that are marked
        /// [ComVisible(true)], or whose assembly is. An assembly that says nothing is visible to
        /// COM for regasm, which would register every public class of the program; here a class
        /// must be marked.
        /// </summary>
        private static IEnumerable<Type> GetComClasses(Assembly assembly)
        {
            foreach (Type type in assembly.GetTypes())
            {
                if (!type.IsClass || type.IsAbstract || !type.IsVisible || type.GetConstructor(Type.EmptyTypes) == null)
                {
                    continue;
                }
                ComVisibleAttribute visible = (ComVisibleAttribute)Attribute.GetCustomAttribute(type, typeof(ComVisibleAttribute), false)
                    ?? (ComVisibleAttribute)Attribute.GetCustomAttribute(assembly, typeof(ComVisibleAttribute));
                if (visible != null && visible.Value)
                {
                    yield return type;
                }
            }
        }

        /// <summary>
        /// Calls the class's static methods that carry the attribute with the class's type.
        /// </summary>
        private static void CallFunctions(Type type, Type attributeType)
        {
            foreach (MethodInfo method in type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (method.IsDefined(attributeType, false))
                {
                    method.Invoke(null, new object[] { type });
                }
            }
        }
    }
}
