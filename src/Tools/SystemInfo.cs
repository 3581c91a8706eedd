using System;
using System.IO;

namespace Gartetix.GartetixX.Tools
{
    public static class SystemInfo
    {
        private const string WebClientDrive = @"\\tsclient\Remote Desktop Virtual Drive";

        /// <summary>
        /// Whether the program runs in a web client remote desktop session, with the session's
        /// download and upload folders.
        /// </summary>
        public static Tuple<bool, string, string> CheckOnWebRemoteDesktopPath()
        {
            if (Directory.Exists(WebClientDrive))
            {
                return new Tuple<bool, string, string>(true, Path.Combine(WebClientDrive, "Downloads"), Path.Combine(WebClientDrive, "Uploads"));
            }
            return new Tuple<bool, string, string>(false, null, null);
        }
    }
}
