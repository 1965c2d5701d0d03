using System.IO;

namespace GarroRio.Utilities
{
    public static class InputOutputUtilities
    {
        public static bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        /// <summary>
        /// Creates the folder with every missing folder above it.
        /// </summary>
        public static void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }

        /// <summary>
        /// A missing file is no error.
        /// </summary>
        public static void DeleteFile(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Overwrites the destination.
        /// </summary>
        public static void CopyFile(string source, string destination)
        {
            File.Copy(source, destination, true);
        }
    }
}
