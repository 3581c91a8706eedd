namespace Gartetix.GartetixX.Constants
{
    /// <summary>
    /// The product family of the running program.
    /// </summary>
    public enum GartetixApplicationFamily
    {
        GartetixX,
        GartetixX_Admin,
        ProjektAdmin,
        AdminTools,
        GarteTixXtra,
        Mob_Smarty
    }
}
