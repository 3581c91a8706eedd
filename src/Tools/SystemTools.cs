using System;
using System.Reflection;

namespace Gartetix.GartetixX.Tools
{
    public static class SystemTools
    {
        /// <summary>
        /// Version of the running program.
        /// </summary>
        public static Version GetRunningVersion()
        {
            return RunningAssembly().Version;
        }

        /// <summary>
        /// Name and version of the running program.
        /// </summary>
        public static Tuple<string, Version> GetRunningVersionAndName()
        {
            AssemblyName lName = RunningAssembly();
            return new Tuple<string, Version>(lName.Name, lName.Version);
        }

        /// <summary>
        /// The program's entry assembly (not the host process); where a host such as a test
        /// runner leaves none, the assembly holding this code.
        /// </summary>
        private static AssemblyName RunningAssembly()
        {
            return (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName();
        }
    }
}
