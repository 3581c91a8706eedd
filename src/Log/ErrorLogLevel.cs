namespace Gartetix.GartetixX.Log
{
    /// <summary>
    /// Level of a log line; a logger writes the levels up to the one it was set to.
    /// </summary>
    public enum ErrorLogLevel
    {
        Error,
        Info,
        Verbose
    }
}
