/*
 * Notification list built from an RSS feed, with filters by tag. Subclasses set _rss and read it,
 * then call initialize, which turns each feed item into a notification through
 * RSS_NotificationFactory.
 */
using System.Linq;
using System.ServiceModel.Syndication;
using System.Collections.Generic;
using System;

namespace Notifications
{
    public class RSS_Notis : Notis
    {
        protected RSS _rss;

        protected override void initialize()
        {
            // Returns early when the base constructor runs this before _rss is set, and when the
            // feed is missing or empty.
            if (_rss == null) return;
            var feed = _rss.GetFeed();

            if (feed == null) return;
            if (feed.Items == null) return;
            if (feed.Items.Count() == 0) return;

            foreach (var item in feed.Items)
            {
                var notification = RSS_NotificationFactory.Create(item);

                Add(notification);
            }
        }

        /// <summary>
        /// Keeps items tagged with any installed app name, each once however many of its tags match.
        /// </summary>
        public Notis SelectMarkedByApp(Notis installed)
        {
            List<string> appnames = getUniqueAppNames(installed);
            Notis marked = new Notis();

            // Every element must be an RSS_Notification, or the foreach cast throws
            // InvalidCastException.
            foreach (RSS_Notification n in this)
            {
                foreach (string appname in appnames)
                {
                    if (n.IsMarkedBy(appname))
                    {
                        marked.Add(n);
                        break;
                    }
                }
            }

            return marked;
        }

        private List<string> getUniqueAppNames(Notis installed)
        {
            var unique = new List<string>();
            // Every installed entry must be a TimeLic_Noti; names are compared exactly.
            foreach (TimeLic_Noti n in installed)
            {
                if (!unique.Contains(n.AppName))
                {
                    unique.Add(n.AppName);
                }
            }

            return unique;
        }

        /// <summary>
        /// Matches tags case-insensitively, as IsMarkedBy does.
        /// </summary>
        public Notis SelectByTag(string p)
        {
            Notis selected = new Notis();

            foreach (RSS_Notification n in this)
            {
                if(n.IsMarkedBy(p))
                {
                    selected.Add(n);
                }
            }

            return selected;
        }
    }
}
