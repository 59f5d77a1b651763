/*
 * Checks how single forum feed items become notices: RSS_NotificationFactory turns a
 * SyndicationItem into an RSS_Notification whose header, tags, language, content, link and ID come
 * from the title, HTML body and publish date. Content is flattened HTML text, a blockquote is
 * taken from its fourth child when there is one, and a [cfg] item becomes a ConfigNotification
 * whose writer refuses a header that points outside its folder.
 */
using Notifications;
using System;
using System.ServiceModel.Syndication;
using System.Threading.Tasks;
using Xunit;

namespace Tests
{
    [Collection("Machine")]
    public class ForumItemTests
    {
        /// <summary>
        /// The expected ID is derived from these ticks, so the items and the assertion share this
        /// one value.
        /// </summary>
        private static readonly DateTimeOffset Published = new DateTimeOffset(2026, 12, 1, 10, 0, 0, TimeSpan.Zero);

        private static RSS_Notification Item(string title, string html)
        {
            // No alternate link is given, so every link checked below is taken from the HTML body.
            var item = new SyndicationItem(title, html, null);
            item.PublishDate = Published;
            return RSS_NotificationFactory.Create(item);
        }

        [Fact]
        public void ForumItemTexts()
        {
            // The bracketed tags leave the header: one marks the app and the other the language,
            // both matched regardless of case.
            var n = Item("[ZWTraffic][pl]Version 2.0", "<p>Version <a href=\"https://forum.example/news\">2.0</a> is out.</p>");

            Assert.Equal("Version 2.0", n.Header());
            Assert.True(n.IsMarkedBy("zwtraffic"));
            Assert.True(n.IsLanguage("PL"));
            Assert.False(n.IsLanguage("en"));
            Assert.Equal("Version 2.0 is out.\n", n.Content());
            Assert.Equal("https://forum.example/news", n.Link());
            Assert.Equal("Read more", n.LinkLabel());
            Assert.Equal(Notification.ID(Published.Ticks), n.ID());

            // "Update" holds the letter p before the nested p; the second p is never closed.
            var nested = Task.Run(() => Item("d", "<div>Update<p>x</p><p>Unclosed</div>").Content());
            // The malformed HTML runs on a task with a ten-second wait, so a hang fails the test
            // instead of blocking the run.
            Assert.True(nested.Wait(10000));
            Assert.Equal("Updatex\n<p>Unclosed", nested.Result);
        }

        [Fact]
        public void BlockquoteGivesItsFourthChildElseItsWholeText()
        {
            // The children are newline, div, newline, div, newline, so the fourth is the second
            // div.
            var quote = "<blockquote>\n<div>Author wrote:</div>\n<div>The news</div>\n</blockquote><p>after</p>";
            // With only two children there is no fourth, so the whole quote's text is used, each p
            // ending in a newline.
            var shortQuote = "<blockquote><p>one</p><p>two</p></blockquote>";

            Assert.Equal("The news", Item("a", quote).Content());
            Assert.Equal("one\ntwo\n", Item("b", shortQuote).Content());
        }

        [Fact]
        public void LinkIsTheFirstNestedAnchorElseBareHttpsText()
        {
            var nested = Item("a", "<div><p>See <a href=\"https://forum.example/first\">this</a></p></div><a href=\"https://forum.example/second\">x</a>");
            var bare = Item("b", "<p>Go to https://shop.example/zw now</p>");

            Assert.Equal("https://forum.example/first", nested.Link());
            Assert.Equal("https://shop.example/zw", bare.Link());
            Assert.Equal("", Item("c", "<p>no link</p>").Link());
        }

        [Fact]
        public void ConfigHeaderLeadingOutsideTheConfigurationFolderIsRefused()
        {
            // The header is used as a file name in the configuration folder, and ..\ would climb
            // out of it.
            var outside = (ConfigNotification)Item("[cfg]..\\outside.ini", "<p>mode=3</p>");

            Assert.Throws<UnauthorizedAccessException>(() => new ConfigNotificationWriter(outside).Save());
        }
    }
}
