using System;
using System.IO;

namespace UserPC
{
    public class File
    {
        /// <summary>
        /// Makes the folder that holds path. False when it can't be made.
        /// </summary>
        public static bool EnsureExist(string path)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
