using System;
using System.IO;

namespace GarroRio.Utilities.FileUtils
{
    public static class FileNameUtils
    {
        /// <summary>
        /// A path beside the file, in the same folder, that no file holds yet.
        /// </summary>
        public static string GetFileTempName(string path)
        {
            string tempName;
            do
            {
                tempName = path + "." + Guid.NewGuid().ToString("N") + ".tmp";
            } while (File.Exists(tempName));

            return tempName;
        }
    }
}
