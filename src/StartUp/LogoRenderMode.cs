namespace Gartetix.GartetixX.StartUp
{
    /// <summary>
    /// How LogoRender draws the logo.
    /// </summary>
    public enum LogoRenderMode
    {
        RenderFlat,
        RenderFlatMoving,
        Render3D,
        Render3DMoving
    }
}
