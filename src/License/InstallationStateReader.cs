using System.IO;

namespace License
{
    public class InstallationStateReader
    {
        private Apka _app;

        public InstallationStateReader(Apka app)
        {
            _app = app;
        }

        /// <summary>
        /// True when the version key has no InstallDir, or names a folder that no longer exists.
        /// </summary>
        public bool IsUnInstalled()
        {
            var dir = LicenseReader.ReadValue(_app, "InstallDir");
            return string.IsNullOrEmpty(dir) || !Directory.Exists(dir);
        }
    }
}
