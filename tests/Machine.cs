/*
 * Builds the test machine once, before the collection's tests run. It writes eight registry keys
 * that cover each filtering case, a links.cfg with two lines for the same app, and a Python forum
 * stub on a free loopback port whose address goes into NotificationForum. The constructor waits
 * until the stub accepts connections, and Dispose kills the process.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UserPC;
using Xunit;

namespace Tests
{
    /// <summary>
    /// What an installer leaves: apps in the registry store that MONO_REGISTRY_PATH names, and
    /// links.cfg in the app-data folder that XDG_CONFIG_HOME names. Also the forum replacement
    /// from stubs/, with posts of its own, which NotificationForum points RSS_Forum at. Made once
    /// for all the tests, which form one collection and so run one after another.
    /// </summary>
    [CollectionDefinition("Machine")]
    public class Machine : ICollectionFixture<Machine>, IDisposable
    {
        /// <summary>
        /// A fresh temp folder acts as an existing install directory and holds posts.json; Folder
        /// plus "-removed" is never created, so it stands for a deleted install.
        /// </summary>
        private readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private Process _forum;

        public Machine()
        {
            Directory.CreateDirectory(Folder);
            // Days left are counted from today: 5 gives expiring, -5 expired, 60 active, and null
            // no time box.
            App("ZWTraffic", "2020", "2020-01-02", 5, Folder);
            App("ZWGeo", "2021", "2020-01-03", -5, Folder);
            App("ZWMetric", "2021", "2020-01-04", 60, Folder);
            App("ZWDrill", "2019", "2020-01-05", null, Folder);
            // Each of the remaining keys breaks one condition: a folder that does not exist, no
            // InstallDir, an unknown name, or an unknown version.
            App("ZWNesting", "2020", "2020-01-06", 5, Folder + "-removed");
            App("ZWBlocks", "2018", "2020-01-07", 5, null);
            App("Unknown", "2020", "2020-01-08", 5, Folder);
            App("ZWDraft", "2017", "2020-01-09", 5, Folder);

            var links = Appdata.Get() + "/Brametix/Notifications/links.cfg";
            Directory.CreateDirectory(Path.GetDirectoryName(links));
            // Two lines name ZWTraffic, the first with spaces round the equals sign; Links must
            // return the first one.
            System.IO.File.WriteAllText(links, "ZWTraffic = https://shop.example/traffic\nZWTraffic=https://shop.example/second\n");

            StartForum();
        }

        public void Dispose()
        {
            _forum.Kill();
        }

        private void StartForum()
        {
            var posts = Path.Combine(Folder, "posts.json");
            System.IO.File.WriteAllText(posts, @"[
 {""feed"": ""92"", ""title"": ""[ZWTraffic][ZWGeo]Traffic news"", ""body"": ""<p>New release</p>"", ""date"": ""2026-12-01T10:00:00+00:00""},
 {""feed"": ""92"", ""title"": ""[ZWNesting]Nesting news"", ""body"": ""<p>Nesting</p>"", ""date"": ""2026-12-02T10:00:00+00:00""},
 {""feed"": ""92"", ""title"": ""[cfg]forum.ini"", ""body"": ""<p>server=1</p>"", ""date"": ""2026-12-03T10:00:00+00:00""},
 {""feed"": ""93"", ""title"": ""[ZWGeo]Sandbox"", ""body"": ""<p>Sandbox</p>"", ""date"": ""2026-12-04T10:00:00+00:00""}
]");
            // Port 0 lets the system choose a free port, and the listener is stopped at once so
            // the stub can bind that port.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            var port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();

            var stub = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/forum.py"));
            // The stub takes the port, the posts file, and the account name and password that the
            // client logs in with.
            _forum = Process.Start(new ProcessStartInfo("python3", $"\"{stub}\" {port} \"{posts}\" forum_bot YOUR_FORUM_PASSWORD") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            // This is set before any test builds an RSS_Forum, which reads the forum address from
            // this variable.
            Environment.SetEnvironmentVariable("NotificationForum", $"http://127.0.0.1:{port}/");

            // Polls up to 100 times, 100 ms apart, about ten seconds in all, and returns at the
            // first accepted connection; if none comes, it also returns, without error.
            for (var tries = 0; tries < 100; tries++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        private static void App(string name, string ver, string installed, int? daysLeft, string dir)
        {
            // CreateSubKey makes the whole path, or opens the key when it is already there.
            using (var key = Registry.LocalMachine.CreateSubKey($"SOFTWARE\\BRAMETIX\\{name}\\{ver}"))
            {
                key.SetValue("InstallDate", installed);
                // Written in the yyyy-MM-dd form that LicenseReader parses; without this value the
                // app has no time box.
                if (daysLeft.HasValue) key.SetValue("ExpirationDate", DateTime.Today.AddDays(daysLeft.Value).ToString("yyyy-MM-dd"));
                if (dir != null) key.SetValue("InstallDir", dir);
            }
        }
    }
}
