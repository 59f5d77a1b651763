/*
 * Turns forum post HTML into a tree of HTML nodes using plain string searches, not an HTML parser.
 * Create(txt) walks the top level and adds text runs plus one element per tag. Create(name,
 * content) builds a single element, reads its attributes from the opening tag and recurses into
 * nested tags. Only p, br, div, blockquote and a are known; any other tag name throws
 * NotImplementedException.
 */
using System;
using Library;

namespace Notifications
{
    public class HTML_Factory
    {
        /// <summary>
        /// Null or empty input gives an HTML_NULL. For "Hi &lt;p&gt;x&lt;/p&gt; tail", "Hi "
        /// becomes a text child and the p element is built from the whole remaining string.
        /// Everything through "&lt;/p&gt;" is then cut, so " tail" is handled on the next pass.
        /// </summary>
        public HTML Create(string txt)
        {
            if (string.IsNullOrEmpty(txt))
            {
                return new HTML_NULL();
            }

            var res = new HTML("");
            while(!string.IsNullOrWhiteSpace(txt))
            {
                string node = getName(txt);
                if (string.IsNullOrEmpty(node))
                {
                    res.SetText(txt);
                    return res;
                }

                var endOfNode = this.endOfNode(node);

                var content = txt.getBetween(">", endOfNode);

                // Text before the tag, unless only whitespace, is kept as its own child.
                var before = txt.Substring(0, txt.IndexOf("<"));
                if (!string.IsNullOrWhiteSpace(before))
                {
                    res.SetText(before);
                }

                // The element receives the whole remaining text; Create(name, content) narrows it
                // to its own opening tag and body.
                var item = Create(node, txt);
                res.Add(item);

                txt = txt.Remove(0, txt.IndexOf(endOfNode)+ endOfNode.Length);
            }

            return res;
        }

        /// <summary>
        /// Tag names match case-insensitively.
        /// </summary>
        public HTMLItem Create(string name, string content)
        {
            HTML r;

            if(name.Equals(HTML_P.LABEL, StringComparison.InvariantCultureIgnoreCase))
            {
                r = new HTML_P();
            }
            else if (name.Equals(HTML_BR.LABEL, StringComparison.InvariantCultureIgnoreCase))
            {
                r = new HTML_BR();
            }
            else if (name.Equals(HTML_Div.LABEL, StringComparison.InvariantCultureIgnoreCase))
            {
                r = new HTML_Div();
            }
            else if (name.Equals(HTML_Blockquote.LABEL, StringComparison.InvariantCultureIgnoreCase))
            {
                r = new HTML_Blockquote();
            }
            else if (name.Equals(HTML_Link.LABEL, StringComparison.InvariantCultureIgnoreCase))
            {
                r = new HTML_Link();
            }
            else
            {
                throw new NotImplementedException();
            }

            // Attributes come from the first <...> in content, so content must start at this
            // element's opening tag.
            attributes(content, ref r);

            content = content.getBetween(">", endOfNode(name));

            if (hasNode(content))
            {
                // Each pass either moves the text before the next tag into a text child and loops
                // again, or builds the nested element at the front and removes its first
                // occurrence.
                while (hasNode(content))
                {
                    var node = getNode(content);
                    var i = content.IndexOf(node);
                    // A nested tag without its closing tag is not in content: the rest stays text.
                    if (i < 0) break;
                    if(i> 0)
                    {
                        var txt = content.Substring(0, i);
                        HTMLItem item = new HTML_Text(txt);
                        r.Add(item);

                        content = content.RemoveFirst(txt);
                        continue;
                    }

                    var name2 = getName(content);
                    var item2 = Create(name2, node);
                    r.Add(item2);

                    content = content.RemoveFirst(node); 
                }

                // Text after the last nested node is kept too.
                if (!string.IsNullOrWhiteSpace(content))
                {
                    r.SetText(content);
                }
            }
            else
            {
                r.SetText(content);
            }

            return r;
        }

        private void attributes(string content, ref HTML node)
        {
            // The first space-separated piece is the tag name; it has no "=", so AddAttribute
            // drops it.
            var v = content.getBetween("<", ">").Split(" ".ToCharArray());
            foreach (var att in v)
            {
                node.AddAttribute(att);
            }
        }

        private string getNode(string content)
        {
            var c = content.getBetween("<", ">");
            var name = getName(content);

            // A br has no closing tag, so its opening tag alone is the whole node.
            if (name.Equals(HTML_BR.LABEL, StringComparison.InvariantCultureIgnoreCase))
            {
                return "<" + c + ">";
            }

            var endOfNode = this.endOfNode(name);
            // Other nodes run from the opening tag to the first matching closing tag after it.
            return "<"+ c + content.getBetween("<" + c, endOfNode) + endOfNode;
        }

        private bool hasNode(string txt)
        {
            string name = getName(txt);
            if (string.IsNullOrWhiteSpace(name))
            {
                return false;
            }

            return true;
        }

        private string getName(string txt)
        {
            var node = txt.getBetween("<", ">").Split(" ".ToCharArray());
            if (node.Length == 0) return "";

            return node[0].Trim();
        }

        private string endOfNode(string name)
        {
            return "</" + name + ">";
        }
    }
}
