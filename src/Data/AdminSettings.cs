using Gartetix.GartetixX.Tools;

namespace Gartetix.GartetixX.Data
{
    /// <summary>
    /// Settings of the ini file made by the admin tool.
    /// </summary>
    public static class AdminSettings
    {
        /// <summary>
        /// Database type (a ServerType name or number) of the ini file; empty when none is configured.
        /// </summary>
        public static string DatabaseType => IniTools.INIRead("Datenbank", "Typ", "", IniTools.IniFilePath);
    }
}
