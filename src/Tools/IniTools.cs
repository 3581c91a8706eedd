using System;
using System.IO;

namespace Gartetix.GartetixX.Tools
{
    /// <summary>
    /// Command line and ini file reading. The command line carries the ini folder as its first
    /// argument; that folder holds GartetixX.ini and pmxdb.ini.
    /// </summary>
    public static class IniTools
    {
        public class CommandLineOptions
        {
            public string IniPath { get; set; }
        }

        private static string _iniPath;

        public static string IniPath
        {
            get
            {
                if (_iniPath == null)
                {
                    ParseArgumentsToCommandLineOptions(out CommandLineOptions lOptions);
                    _iniPath = lOptions.IniPath ?? "";
                }
                return _iniPath;
            }
            internal set { _iniPath = value; }
        }

        public static string IniFilePath => Path.Combine(IniPath, "GartetixX.ini");

        public static string DbIniPath => IniPath;

        public static bool CheckParameterComplete()
        {
            return !string.IsNullOrEmpty(IniPath);
        }

        public static void ParseArgumentsToCommandLineOptions(out CommandLineOptions aOptions)
        {
            string[] lArgs = Environment.GetCommandLineArgs();
            aOptions = new CommandLineOptions();
            if (lArgs.Length > 1)
            {
                aOptions.IniPath = lArgs[1];
            }
        }

        /// <summary>
        /// A value of the ini file, or the default when the file, section or key is missing.
        /// Section and key names are not case-sensitive.
        /// </summary>
        public static string INIRead(string aSection, string aKey, string aDefault, string aIniFile)
        {
            if (!File.Exists(aIniFile))
            {
                return aDefault;
            }

            string lSection = null;
            foreach (string lRawLine in File.ReadAllLines(aIniFile))
            {
                string lLine = lRawLine.Trim();
                if (lLine.StartsWith("[") && lLine.EndsWith("]"))
                {
                    lSection = lLine.Substring(1, lLine.Length - 2).Trim();
                    continue;
                }

                int lEquals = lLine.IndexOf('=');
                if (lEquals > 0 && string.Equals(lSection, aSection, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(lLine.Substring(0, lEquals).Trim(), aKey, StringComparison.OrdinalIgnoreCase))
                {
                    return lLine.Substring(lEquals + 1).Trim();
                }
            }
            return aDefault;
        }
    }
}
