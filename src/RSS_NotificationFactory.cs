/*
 * Feed items tagged cfg, in any case, become ConfigNotification; all others stay plain
 * RSS_Notification.
 */
using System.ServiceModel.Syndication;

namespace Notifications
{
    public class RSS_NotificationFactory
    {
        public static RSS_Notification Create(SyndicationItem s)
        {
            var notify = new RSS_Notification(s);

            if(notify.IsMarkedBy("cfg"))
            {
                return new ConfigNotification(s);
            }

            return notify;
        }
    }
}
