/*
 * Notification list filled from the RSS_Piaskownica feed, which is downloaded during construction.
 */
namespace Notifications
{
    public class ForumPiaskownica : RSS_Notis
    {
        internal ForumPiaskownica()
        {
            _rss = new RSS_Piaskownica();
            _rss.Read();

            initialize();
        }
    }
}
