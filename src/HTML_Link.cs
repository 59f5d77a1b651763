/*
 * Anchor node whose URL is its href attribute.
 */
using System;

namespace Notifications
{
    public class HTML_Link : HTML
    {
        public static string LABEL = "a";

        public string URL {
            get {
                if (!_attributes.TryGetValue("href", out string url))
                {
                    return "";
                }

                // Attribute values keep their quotes, so a stored "abc" with quotes is returned as
                // abc. A missing href gives an empty string.
                url = url.Trim("\"".ToCharArray());
                return url;
            } 
        }

        public HTML_Link() : base(LABEL)
        {
        }
    }
}
