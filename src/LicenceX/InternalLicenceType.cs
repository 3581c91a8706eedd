using System.ComponentModel;

// In Data, not LicenceX: StartupForm.cs uses it and does not import LicenceX.
namespace Gartetix.GartetixX.Data
{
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
