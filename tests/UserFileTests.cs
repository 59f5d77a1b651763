/*
 * Checks the stored exclusions, the lookup of notices by ID, and the links.cfg reader with its
 * fallback to a shop search address.
 */
using Notifications;
using Xunit;

namespace Tests
{
    [Collection("Machine")]
    public class UserFileTests
    {
        [Fact]
        public void ExclusionsAreStoredAndNoticesFoundByID()
        {
            var installed = new InstalledLicences();
            var geo = installed["ZWGeo 2021"];

            // An ID with no notice still yields a value that Add accepts, and the stored entry
            // equals a RegistredNotification with that ID.
            ExcludedNotifications.Add(installed.GetByID("excluded-by-id"));

            Assert.Same(geo, installed.GetByID(geo.ID()));
            Assert.Contains(new RegistredNotification("excluded-by-id"), ExcludedNotifications.Get());
        }

        [Fact]
        public void LinksTakeTheFirstMatchElseTheShopSearch()
        {
            Assert.Equal("https://shop.example/traffic", new Links().Get("ZWTraffic"));
            // ZWGeo has no line in links.cfg, so the search address is built from its name.
            Assert.Equal("https://shop.example/pl/searchquery/ZWGeo", new Links().Get("ZWGeo"));
        }
    }
}
