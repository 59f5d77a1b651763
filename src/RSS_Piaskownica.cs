/*
 * Forum feed reader for a second forum section, using the same login.
 */
namespace Notifications
{
    public class RSS_Piaskownica : RSS_Forum
    {
        public RSS_Piaskownica()
        {
            rsslink = _forum + "forum/93-piaskownica-aktualno%C5%9Bci-o-nak%C5%82adkach-uiszansa.xml/";
        }
    }
}
