/*
 * Forum item tagged cfg; its header is trimmed because ConfigNotificationWriter uses it as a file
 * name.
 */
using System.ServiceModel.Syndication;

namespace Notifications
{
    public class ConfigNotification : RSS_Notification
    {
        public ConfigNotification(SyndicationItem rss) : base(rss)
        {
        }

        public override string Header()
        {
            return base.Header().Trim();
        }
    }
}
