using System;
using System.Drawing;

namespace Gartetix.GartetixX.Tools
{
    public static class DpiTools
    {
        private static float? _dpiScaling;

        /// <summary>
        /// Screen DPI against 96 DPI, e.g. 1.25 at 120 DPI.
        /// </summary>
        public static float DpiScaling
        {
            get
            {
                if (_dpiScaling == null)
                {
                    using (Graphics lGraphics = Graphics.FromHwnd(IntPtr.Zero))
                    {
                        _dpiScaling = lGraphics.DpiX / 96f;
                    }
                }
                return _dpiScaling.Value;
            }
        }

        /// <summary>
        /// A pixel value scaled for the screen DPI.
        /// </summary>
        public static int DpiS(int aPixels)
        {
            return (int)Math.Round(aPixels * DpiScaling);
        }
    }
}
