using System;
using System.IO;
using UserPC;

namespace Notifications
{
    public class ConfigNotificationWriter
    {
        private ConfigNotification _n;

        public ConfigNotificationWriter(ConfigNotification n)
        {
            _n = n;
        }

        /// <summary>
        /// Overwrites any existing file of the same name with the item's plain text.
        /// </summary>
        public void Save()
        {
            System.IO.File.WriteAllText(GetPath(), _n.Content());
        }

        /// <summary>
        /// The header is a relative file name. Full paths are compared so that a header with ".."
        /// or a rooted path throws instead of writing outside Brametix.
        /// </summary>
        private string GetPath()
        {
            var baseDir = Path.GetFullPath(Appdata.Get() + "\\Brametix\\");
            var path = Path.GetFullPath(baseDir + _n.Header());
            if (!path.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
            {
                throw new UnauthorizedAccessException("Path is outside the configuration folder.");
            }

            return path;
        }
    }
}
