namespace Gartetix.GartetixX.StartUp
{
    /// <summary>
    /// Special way the application is launched; 0 is the normal launch.
    /// </summary>
    public enum ApplicationSpecialLaunchMode
    {
        DatabaseRecoverMode = 1
    }
}
