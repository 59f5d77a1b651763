/*
 * Maps a registry app name and version to a licence notification whose type reflects the licence
 * state. The app is checked for uninstallation first, and only an installed app has its licence
 * read. The state then selects an expired, expiring or active notification. Unknown names,
 * versions or states throw, and InstalledLicences catches these and skips the pair.
 */
using License;
using System;
using System.Collections.Generic;
using UserPC;

namespace Notifications
{
    public class LicNotifyFactory
    {
        public static TimeLic_Noti Create(string appname, string ver)
        {
            var app = createApp(appname, ver);

            // This runs before the licence is read, so an uninstalled app's licence is never
            // inspected here.
            if (IsUninstalled(app))
            {
                return new UninstalledApp_Noti(app);
            }

            var lic_reader = new LicenseReader(app);
            // Check runs before GetState, the same order ExpiringLic_Noti uses before it reads the
            // expiration date.
            lic_reader.Check();

            var res = lic_reader.GetState();
            if (res is ExpiredState)
            {
                return new ExpiredLic_Noti(app);
            }

            if (res is ExpiringState)
            {
                return new ExpiringLic_Noti(app);
            }

            if (res is ActiveState)
            {
                return new ActiveLic_Noti(app);
            }

            // Any licence state other than the three handled above throws.
            throw new ArgumentNullException();
        }

        private static bool IsUninstalled(Apka app)
        {
            return new InstallationStateReader(app).IsUnInstalled();
        }

        /// <summary>
        /// Names compare case-insensitively in the current culture, so "zwgeo" gives ZWGeo. The
        /// group and block managers also accept their spaced names, so "block manager" gives
        /// ZWBlockManager. Any name outside these eleven, or any version outside the four known
        /// strings, throws KeyNotFoundException.
        /// </summary>
        private static Apka createApp(string appname, string appver)
        {
            AppName name;
            if(appname.Equals("ZWTraffic", StringComparison.CurrentCultureIgnoreCase))
            {
                name = new ZWTraffic();
            }
            else if (appname.Equals("ZWNesting", StringComparison.CurrentCultureIgnoreCase))
            {
                name = new ZWNesting();
            }
            else if (appname.Equals("ZWTextile", StringComparison.CurrentCultureIgnoreCase))
            {
                name = new ZWTextile();
            }
            else if (appname.Equals("ZWToolbox", StringComparison.CurrentCultureIgnoreCase))
            {
                name = new ZWToolbox();
            }
            else if (appname.Equals("ZWMetric", StringComparison.CurrentCultureIgnoreCase))
            {
                name = new ZWMetric();
            }
            else if (appname.Equals("ZWBlocks", StringComparison.CurrentCultureIgnoreCase))
            {
                name = new ZWBlocks();
            }
            else if (appname.Equals("ZWGeo", StringComparison.CurrentCultureIgnoreCase))
            {
                name = new ZWGeo();
            }
            else if (appname.Equals("ZWDrill", StringComparison.CurrentCultureIgnoreCase))
            {
                name = new ZWDrill();
            }
            else if (appname.Equals("ZWDraft", StringComparison.CurrentCultureIgnoreCase))
            {
                name = new ZWDraft();
            }
            else if (appname.Equals("ZWGroupManager", StringComparison.CurrentCultureIgnoreCase) || appname.Equals("Group Manager", StringComparison.CurrentCultureIgnoreCase))
            {
                name = new ZWGroupManager();
            }
            else if (appname.Equals("ZWBlockManager", StringComparison.CurrentCultureIgnoreCase) || appname.Equals("Block Manager", StringComparison.CurrentCultureIgnoreCase))
            {
                name = new ZWBlockManager();
            }
            else
            {
                throw new KeyNotFoundException();
            }

            AppVer ver;
            if (appver.Equals("2018", StringComparison.CurrentCultureIgnoreCase))
            {
                ver = new Ver2018();
            }
            else if (appver.Equals("2019", StringComparison.CurrentCultureIgnoreCase))
            {
                ver = new Ver2019();
            }
            else if (appver.Equals("2020", StringComparison.CurrentCultureIgnoreCase))
            {
                ver = new Ver2020();
            }
            else if (appver.Equals("2021", StringComparison.CurrentCultureIgnoreCase))
            {
                ver = new Ver2021();
            }
            else
            {
                throw new KeyNotFoundException();
            }

            // The name and version objects are combined into the Apka that the uninstall check and
            // the licence reader both use.
            return new Apka(name, ver);
        }
    }
}
