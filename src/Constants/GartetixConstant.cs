using System.Drawing;

namespace Gartetix.GartetixX.Constants
{
    public static class GartetixConstant
    {
        /// <summary>
        /// The corporate blue.
        /// </summary>
        public static Color GartetixBlue => Color.FromArgb(31, 78, 152);
    }
}
