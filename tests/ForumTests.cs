/*
 * Exercises the forum side against the stub forum that Machine starts: the shared Forum_Notis_mem
 * list, its [cfg] item written to a file, the sandbox feed read again at each login, and a login
 * that fails.
 */
using Notifications;
using System.IO;
using System.Linq;
using UserPC;
using Xunit;

namespace Tests
{
    [Collection("Machine")]
    public class ForumTests
    {
        [Fact]
        public void ForumNewsAreReadAfterLoginAndConfigItemsSaved()
        {
            // Holds the feed 92 posts from Machine's posts.json in their order; the feed 93 post
            // is not among them.
            var forum = Forum_Notis_mem.Get();
            var cfg = forum.SelectByTag("cfg").Single();

            Assert.Equal(new[] { "Traffic news", "Nesting news", "forum.ini" }, forum.Select(n => n.Header()));
            Assert.IsType<ConfigNotification>(cfg);
            new ConfigNotificationWriter((ConfigNotification)cfg).Save();
            // The writer saves the body text to a file named by the header, in the Brametix folder
            // under app data.
            Assert.Equal("server=1\n", System.IO.File.ReadAllText(Path.Combine(Appdata.Get(), "Brametix", "forum.ini")));
        }

        [Fact]
        public void PiaskownicaReadsItsOwnFeedAtEachLogin()
        {
            // Three logins: an answer left open would hold one of the two connections to the forum.
            for (var i = 0; i < 3; i++)
            {
                var rss = new RSS_Piaskownica();
                rss.Read();

                // RSS_Piaskownica reads feed 93, whose only post is the sandbox one.
                Assert.Equal(new[] { "[ZWGeo]Sandbox" }, rss.GetFeed().Items.Select(item => item.Title.Text));
            }
        }

        [Fact]
        public void WrongAccountLeavesTheFeedUnsetAndTheListEmpty()
        {
            var notis = new WrongAccountNotis();

            Assert.Null(notis.Feed());
            Assert.Empty(notis);
        }

        /// <summary>
        /// The forum account with only its password changed, so the login is refused.
        /// </summary>
        private class WrongAccount : RSS_Forum
        {
            public WrongAccount()
            {
                password = "wrong";
            }
        }

        /// <summary>
        /// Sets _rss, reads it, then calls initialize, in that order, so the list is built from the
        /// failed read.
        /// </summary>
        private class WrongAccountNotis : RSS_Notis
        {
            public WrongAccountNotis()
            {
                _rss = new WrongAccount();
                _rss.Read();
                initialize();
            }

            public object Feed()
            {
                return _rss.GetFeed();
            }
        }
    }
}
