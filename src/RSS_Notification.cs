/*
 * Wraps one feed item as a notification. Bracketed tags in the title become attributes that mark
 * the target app, the language or cfg, and the rest of the title becomes the header. Content and
 * Link parse the item's HTML with HTML_Factory on every call. The ID comes from the publish date.
 */
using Library;
using System;
using System.Collections.Generic;
using System.ServiceModel.Syndication;

namespace Notifications
{
    public class RSS_Notification : Notification
    {
        private SyndicationItem _rss;  
        private List<string> _attributes;
        private string _header;

        public RSS_Notification(SyndicationItem rss)
        {
            _rss = rss;            
            _attributes = new List<string>();
            encodeHeader();
        }

        /// <summary>
        /// Each pass records the first [tag] and deletes it from the title. So "[ZWGeo][pl] News"
        /// yields the tags ZWGeo and pl, and the header keeps the remaining text with its spaces.
        /// </summary>
        private void encodeHeader()
        {
            var hdr = _rss.Title.Text;
            var att = hdr.getBetween("[", "]");
            while(!string.IsNullOrWhiteSpace(att))
            {
                _attributes.Add(att);

                hdr = hdr.Remove("[" + att+ "]");
                att = hdr.getBetween("[", "]");
            }

            _header = hdr;
        }

        public override string Header()
        {
            return _header;
        }

        public string FullText()
        {
            // The summary is preferred. The content is used only when its type is "text", and when
            // neither applies the result is an empty string.
            if (_rss.Summary != null)
            {
                return _rss.Summary.Text;
            }

            if (_rss.Content != null && _rss.Content.Type.Equals("text"))
            {
                TextSyndicationContent tsc = (TextSyndicationContent)_rss.Content;
                return tsc.Text;
            }

            return "";
        }

        public override string Content()
        {
            var fullinfo = FullText();
            var doc = new HTML_Factory().Create(fullinfo);

            // Only top-level children are checked. In the first blockquote, the fourth child's
            // text is returned when there are at least four children, otherwise the whole
            // blockquote's text. With no blockquote, the whole document's text is used.
            foreach (var v in doc)
            {
                if(v is HTML_Blockquote)
                {
                    var block = (HTML_Blockquote)v;
                    if(block.Length >= 4)
                    {
                        return block.Get(3).GetPlainText();
                    }
                
                    return v.GetPlainText();
                }
            }

            return doc.GetPlainText();
        }     

        /// <summary>
        /// Prefers the first anchor's href, then text starting at "https" up to the next space. Any
        /// failure gives no link.
        /// </summary>
        public override string Link()
        {
            // The catch also covers the NotImplementedException the factory throws for an unknown
            // tag.
            try
            {
                var fullinfo = FullText();
                var doc = new HTML_Factory().Create(fullinfo);
                var link = doc.Find(typeof(HTML_Link));

                if (link is HTML_Link)
                {
                    return ((HTML_Link)link).URL;
                }

                var dlink = extractDirectLink(fullinfo);
                if(!string.IsNullOrEmpty(dlink))
                {
                    return dlink;
                }

                return "";
            }
            catch(Exception)
            {
                return "";
            }
        }

        public override string LinkLabel()
        {
            return Txt.Get("IDS_ReadMOre");
        }

        private string extractDirectLink(string txt)
        {
            // The characters after the first "https" up to the next space are joined back behind
            // that prefix.
            var v = txt.getBetween("https", " ");
            if (string.IsNullOrEmpty(v))
            {
                return "";
            }

            return "https"+ v;
        }

        public override bool IsLanguage(string lng)
        {
            return IsMarkedBy(lng);
        }

        public bool IsMarkedBy(string marker)
        {
            if (_attributes == null) return false;
            if (_attributes.Count == 0) return false;

            foreach (var att in _attributes)
            {
                // Tags compare case-insensitively.
                if (att.Equals(marker, StringComparison.InvariantCultureIgnoreCase)) return true;
            }

            return false;
        }

        /// <summary>
        /// Items published at the same tick share an ID and so count as equal.
        /// </summary>
        public override string ID()
        {
            return ID(_rss.PublishDate.Ticks);
        }
    }
}
