namespace Gartetix.GartetixX.StartUp
{
    /// <summary>
    /// State of the launch process.
    /// </summary>
    public enum LaunchState
    {
        Done,
        Abort
    }
}
