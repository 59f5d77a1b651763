using System;

namespace UserPC
{
    public class Appdata
    {
        /// <summary>
        /// The user's roaming application-data folder.
        /// </summary>
        public static string Get()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        }
    }
}
