using System;
using System.IO;

namespace Gartetix.GartetixX.Tools
{
    public static class FileTools
    {
        private static readonly string _tempFolder = Path.Combine(Path.GetTempPath(), "gartetixX");

        public static bool IsUNCPath(string aPath)
        {
            return aPath.StartsWith(@"\\");
        }

        /// <summary>
        /// Deletes the files in the program's temp folder; files in use stay.
        /// Returns log level, source and message.
        /// </summary>
        public static Tuple<string, object, string> ClearOutTempFolder()
        {
            int lDeleted = DeleteFiles(_tempFolder);
            return new Tuple<string, object, string>("Info", "FileTools.ClearOutTempFolder()", $"{lDeleted} files deleted in {_tempFolder}.");
        }

        /// <summary>
        /// Deletes the files in the program's temp image folder; files in use stay.
        /// </summary>
        public static void ClearOutTempImageFolder()
        {
            DeleteFiles(Path.Combine(_tempFolder, "Images"));
        }

        private static int DeleteFiles(string aFolder)
        {
            int lDeleted = 0;
            if (Directory.Exists(aFolder))
            {
                foreach (string lFile in Directory.GetFiles(aFolder))
                {
                    try
                    {
                        File.Delete(lFile);
                        lDeleted++;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return lDeleted;
        }
    }
}
