/*
 * Notification list built from the RSS_Forum feed, which is fetched during construction.
 */
using License;

namespace Notifications
{
    public class Forum_Notis : RSS_Notis
    {
        internal Forum_Notis()
        {
            _rss = new RSS_Forum();
            _rss.Read();

            initialize();
        }
    }
}
