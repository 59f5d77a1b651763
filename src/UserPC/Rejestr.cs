using Microsoft.Win32;

namespace UserPC
{
    public class Rejestr
    {
        /// <summary>
        /// Subkey names of HKEY_LOCAL_MACHINE\path; empty when the key is missing.
        /// </summary>
        public static string[] GetKeys(string path)
        {
            using (var key = Registry.LocalMachine.OpenSubKey(path))
            {
                if (key == null) return new string[0];

                return key.GetSubKeyNames();
            }
        }
    }
}
