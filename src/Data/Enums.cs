using System.ComponentModel;

namespace Gartetix.GartetixX.Data
{
    /// <summary>
    /// Result of a login attempt.
    /// </summary>
    public enum Status_Login
    {
        LoginValuesMissing,
        NoUserEnterd,
        NoPasswordEnterd,
        UserNotFound,
        PasswordInvalid,
        UserNameOrMachineLockedOut,
        WindowsUserNotFound,
        UnSpecifiedError
    }

    /// <summary>
    /// Outcome of starting the support TeamViewer.
    /// </summary>
    public enum Status_StartSupportTeamViewer
    {
        UnknownProgramIdType,
        TeamViewer15FoundAndStarted,
        TeamViewerFoundAndStarted,
        TeamViewerNotFound,
        UnsupportedOperatingSystem,
        ProcessError
    }

    public enum Status_TemplateMigration
    {
        Success
    }

    public enum ImageQualitySetting
    {
        Medium
    }

    /// <summary>
    /// How printed reports are stored.
    /// </summary>
    public enum PrintStoreSetting
    {
        DoNotStore,
        LegacyPdf
    }

    /// <summary>
    /// Login type of setting Security/General/SettingAdminLoginType; the stored value "0" is WindowsLoginOnly.
    /// </summary>
    public enum LoginType
    {
        WindowsLoginOnly = 0,
        WindowsSingleSignOn = 1,
        GarteTixSupportLogin = 2
    }

    /// <summary>
    /// Database type of the ini file; 6 is the local database file.
    /// </summary>
    public enum ServerType
    {
        MsSql = 1,
        Sql = 2,
        Oracle = 3,
        SqlCe = 6
    }

    public enum DatabaseType
    {
        SQLServer,
        SQLServerCE
    }

    /// <summary>
    /// Edition the application runs in.
    /// </summary>
    public enum ApplicationMode
    {
        Premium,
        Light
    }

    public enum MeasurementPointType
    {
        ProgramOpened
    }

    public enum MeasurementPointSubType
    {
        None
    }

    public enum EntityForRights
    {
        Project
    }

    public enum UserProjectRight
    {
        Read
    }

    public enum SettingType
    {
        Hidden
    }

    /// <summary>
    /// Result of reading an Excel file.
    /// </summary>
    public enum IOmessages
    {
        PROCESS_COMPLETED,
        FILE_NOT_EXCEL,
        IO_ERROR_OPEN_FILE,
        IO_ERROR_READ_FILE,
        USER_ABORT,
        GENERIC_ERROR
    }

    /// <summary>
    /// Mode of the trade import: Add keeps a company's function links, Replace deletes them first.
    /// </summary>
    public enum ExcelGewerkeImport
    {
        Add = 0,
        Replace = 1
    }

    public enum AttributeDataType
    {
        Integer
    }

    public enum FunctionType
    {
        standard,
        custom
    }

    public enum ScrollBars
    {
        None
    }

    /// <summary>
    /// Which licence a start uses: the central (core) or the mobile (offline) one. None means
    /// not chosen yet and must stay the default value.
    /// </summary>
    public enum InternalLicenceType
    {
        None,
        [Description("Central")]
        PROMANX_CORE,
        [Description("Mobile")]
        PROMANX_MOBILE
    }
}
