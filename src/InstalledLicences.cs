/*
 * Builds one licence notification for every app and version found as registry subkeys under
 * SOFTWARE\BRAMETIX, read through Rejestr. The list fills itself when constructed, because Notis
 * calls initialize from its constructor.
 */
using License;
using System;
using System.Collections.Generic;
using UserPC;

namespace Notifications
{
    public class InstalledLicences : Notis
    {
        protected override void initialize()
        {
            var licpath = getBrametixRegistryPath();
            string[] appnames = Rejestr.GetKeys(licpath);
            foreach (var appname in appnames)
            {
                var versions = Rejestr.GetKeys($"{licpath}\\{appname}");
                foreach (var ver in versions)
                {
                    // A failure for one app and version, such as a name or version
                    // LicNotifyFactory does not know, skips only that pair.
                    try
                    {
                        TimeLic_Noti noti = LicNotifyFactory.Create(appname, ver);

                        if (noti == null) 
                            continue;

                        // Uninstalled apps are left out of the list.
                        if (noti is UninstalledApp_Noti)
                            continue;

                        Add(noti);
                    }
                    catch (Exception)
                    {
                    }
                }        
            }
        }

        private string getBrametixRegistryPath()
        {
            return "SOFTWARE" + "\\" + "BRAMETIX";
        }

        /// <summary>
        /// Matches Header exactly, which is the app and version text TimeLic_Noti builds; an
        /// unknown key throws KeyNotFoundException.
        /// </summary>
        public Notification this[string key]
        {
            get {
                foreach (var n in this)
                {
                    if(n.Header().Equals(key))
                    {
                        return n;
                    }
                }

                throw new KeyNotFoundException();
            }
        }
    }
}
