/*
 * Pairs an app name with a version; LicenseReader builds the registry key path of each app from
 * both.
 */
namespace License
{
    public class Apka
    {
        private AppName _name;
        private AppVer _ver;

        public Apka(AppName name, AppVer ver)
        {
            _name = name;
            _ver = ver;
        }

        public AppName GetApp()
        {
            return _name;
        }

        public AppVer GetVersion()
        {
            return _ver;
        }
    }
}
