/*
 * Checks the licence notices built from the registry keys that Machine writes: InstalledLicences
 * keeps apps that are installed, known and time-boxed, typed by expiration state and keyed by
 * header. Also covers the notice texts, link and ID, a localised string, the fixed mock list, and
 * NotificationsToDisplay with an exclusion applied.
 */
using Notifications;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xunit;

namespace Tests
{
    [Collection("Machine")]
    public class LicenceTests
    {
        [Fact]
        public void InstalledLicencesKeepInstalledTimeBoxedAppsByState()
        {
            var installed = new InstalledLicences();

            // ZWDrill has no expiration date, ZWNesting's folder does not exist and ZWBlocks has
            // no InstallDir, while Unknown and version 2017 match none of the name and version
            // classes, so three are left.
            Assert.Equal(new[] { "ZWGeo 2021", "ZWMetric 2021", "ZWTraffic 2020" }, installed.Select(n => n.Header()).OrderBy(h => h));
            // Machine gave these 5, -5 and 60 days left, which GetState maps to expiring, expired
            // and active.
            Assert.IsType<ExpiringLic_Noti>(installed["ZWTraffic 2020"]);
            Assert.IsType<ExpiredLic_Noti>(installed["ZWGeo 2021"]);
            Assert.IsType<ActiveLic_Noti>(installed["ZWMetric 2021"]);
            Assert.Throws<KeyNotFoundException>(() => installed["ZWDrill 2019"]);
        }

        [Fact]
        public void LicenceNoticeTexts()
        {
            var installed = new InstalledLicences();
            var expiring = installed["ZWTraffic 2020"];
            // Expiration is midnight five days ahead and is counted from now, so days is 4 unless
            // the test runs exactly at midnight.
            var days = (DateTime.Today.AddDays(5) - DateTime.Now).Days;

            Assert.Equal($"Your trial licence expires in {days} days.", expiring.Content());
            Assert.Equal("Your trial licence has expired.", installed["ZWGeo 2021"].Content());
            Assert.Equal("https://shop.example/traffic", expiring.Link());
            Assert.Equal("Buy now", expiring.LinkLabel());
            Assert.True(expiring.IsLanguage(CultureInfo.CurrentCulture.TwoLetterISOLanguageName));
            // The ID comes from the ticks of the install date written for this key, not from its
            // expiration.
            Assert.Equal(Notification.ID(new DateTime(2020, 1, 2).Ticks), expiring.ID());
        }

        [Fact]
        public void TxtReadsLocalisedTextsFromLP()
        {
            Assert.Equal("Read more", Txt.Get("IDS_ReadMOre"));
        }

        [Fact]
        public void MockInstalledLicencesListsSampleApps()
        {
            var headers = new MockInstalledLicences().Select(n => n.Header());

            // All are at version 2020, unlike the registry keys Machine writes, and they come in
            // this order.
            Assert.Equal(new[] { "ZWTraffic 2020", "ZWMetric 2020", "ZWNesting 2020", "ZWTextile 2020", "ZWGeo 2020" }, headers);
        }

        [Fact]
        public void NotificationsToDisplayHaveInstalledAppsAndTheirNewsLessExcluded()
        {
            Assert.Contains("ZWMetric 2021", new NotificationsToDisplay().Select(n => n.Header()));

            // ZWMetric 2021 is looked up afresh and excluded, so the next list drops it.
            ExcludedNotifications.Add(new InstalledLicences()["ZWMetric 2021"]);
            var headers = new NotificationsToDisplay().Select(n => n.Header());

            // Traffic news is tagged for the installed ZWTraffic and ZWGeo; Nesting news names
            // only ZWNesting, whose folder is gone.
            Assert.Equal(new[] { "Traffic news", "ZWGeo 2021", "ZWTraffic 2020" }, headers.OrderBy(h => h));
        }
    }
}
