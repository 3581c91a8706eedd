using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace Gartetix.GartetixX.Tools
{
    public static class StringTools
    {
        /// <summary>
        /// The text without control characters (line breaks, tabs and the like).
        /// </summary>
        public static string RemoveEscapeCharacters(string aText)
        {
            return new string(aText.Where(c => !char.IsControl(c)).ToArray());
        }

        /// <summary>
        /// GZip-compresses the UTF-8 text and returns it as Base64.
        /// </summary>
        public static string CompressString(string aText)
        {
            byte[] lBytes = Encoding.UTF8.GetBytes(aText);
            using (MemoryStream lStream = new MemoryStream())
            {
                using (GZipStream lZip = new GZipStream(lStream, CompressionMode.Compress))
                {
                    lZip.Write(lBytes, 0, lBytes.Length);
                }
                return Convert.ToBase64String(lStream.ToArray());
            }
        }
    }
}
