/*
 * Marks an app whose installation state reads as uninstalled; InstalledLicences drops these.
 */
using License;

namespace Notifications
{
    public class UninstalledApp_Noti:TimeLic_Noti
    {
        public UninstalledApp_Noti(Apka app) : base(app)
        {
        }
    }
}
