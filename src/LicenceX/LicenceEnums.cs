using System.ComponentModel;

namespace Gartetix.GartetixX.LicenceX
{
    /// <summary>
    /// Outcome of reading the licence and registering its usage.
    /// </summary>
    public enum LicenceUsageStatus
    {
        Ok,
        Error,
        DemoPeriodFinished,
        AllUsed
    }

    /// <summary>
    /// Kind of licence: one workstation, or a number of activations in a network.
    /// </summary>
    public enum LicenceTypes
    {
        [Description("Single licence")]
        Single,
        [Description("Network licence")]
        Network
    }

    /// <summary>
    /// Functions switched by the licence. None asks for no licensed function.
    /// </summary>
    public enum LicenceRights
    {
        None,
        LiteModeActive
    }

    public enum FunctionMode
    {
        Off,
        On
    }
}
