using Microsoft.Win32;
using System;
using System.IO;
using UserPC;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// What an installer leaves: apps in the registry store that MONO_REGISTRY_PATH names, and
    /// links.cfg in the app-data folder that XDG_CONFIG_HOME names.
    /// </summary>
    public static class Machine
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "installed-app");

        static Machine()
        {
            Directory.CreateDirectory(Folder);
            App("ZWTraffic", "2020", "2020-01-02", 5, Folder);
            App("ZWGeo", "2021", "2020-01-03", -5, Folder);
            App("ZWMetric", "2021", "2020-01-04", 60, Folder);
            App("ZWDrill", "2019", "2020-01-05", null, Folder);
            App("ZWNesting", "2020", "2020-01-06", 5, Folder + "-removed");
            App("ZWBlocks", "2018", "2020-01-07", 5, null);
            App("Unknown", "2020", "2020-01-08", 5, Folder);
            App("ZWDraft", "2017", "2020-01-09", 5, Folder);

            var links = Appdata.Get() + "/Brametix/Notifications/links.cfg";
            Directory.CreateDirectory(Path.GetDirectoryName(links));
            System.IO.File.WriteAllText(links, "ZWTraffic = https://shop.example/traffic\nZWTraffic=https://shop.example/second\n");
        }

        public static void Install()
        {
        }

        private static void App(string name, string ver, string installed, int? daysLeft, string dir)
        {
            using (var key = Registry.LocalMachine.CreateSubKey($"SOFTWARE\\BRAMETIX\\{name}\\{ver}"))
            {
                key.SetValue("InstallDate", installed);
                if (daysLeft.HasValue) key.SetValue("ExpirationDate", DateTime.Today.AddDays(daysLeft.Value).ToString("yyyy-MM-dd"));
                if (dir != null) key.SetValue("InstallDir", dir);
            }
        }
    }
}
