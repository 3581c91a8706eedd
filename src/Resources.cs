using System.Drawing;

namespace Gartetix.GartetixX.StartUp
{
    /// <summary>
    /// The program's images. The art is not in the repository: each is a blank placeholder of its size.
    /// </summary>
    internal static class Resources
    {
        internal static Icon AppIcon
        {
            get { return CreateBlankIcon(); }
        }

        internal static Icon icon_v2_admintool
        {
            get { return CreateBlankIcon(); }
        }

        internal static Bitmap Gartetix_Phenix_Logo
        {
            get { return new Bitmap(234, 125); }
        }

        internal static Bitmap premium_16x16
        {
            get { return new Bitmap(16, 16); }
        }

        private static Icon CreateBlankIcon()
        {
            using (Bitmap lBitmap = new Bitmap(32, 32))
            {
                return Icon.FromHandle(lBitmap.GetHicon());
            }
        }
    }
}
