/*
 * Document parser that repeatedly takes the leading element off a string and adds the factory's
 * node for it as a child.
 */
using System;
using Library;

namespace Notifications
{
    public class HTML_Doc : HTML
    {
        public HTML_Doc() : base("doc")
        {
        }

        /// <summary>
        /// Each pass reads the first tag name and hands the text between the first "&gt;" and the
        /// closing marker to HTML_Factory. It then deletes everything from the first "&lt;" through
        /// that marker. Text with no "&lt;" and "&gt;" left becomes one text node and ends the
        /// loop. An empty tag name also ends the loop.
        /// </summary>
        private void Encode(string txt)
        {
            while(!string.IsNullOrWhiteSpace(txt))
            {
                if (!HasNextNode(txt))
                {
                    Add(new HTML_Text(txt));
                    return;
                }

                string name = getName(txt);
                if(string.IsNullOrEmpty(name))
                {
                    return;
                }

                var end = endOfNode(name);

                string content = txt.getBetween(">", end);

                var node = new HTML_Factory().Create(name,content);
                Add(node);

                var v = "<"+ txt.getBetween("<",end) + end; 
                txt = txt.Replace(v, "");
            }
        }

        private string getName(string txt)
        {
            var node = txt.getBetween("<", ">").Split(" ".ToCharArray());
            if (node.Length == 0) return "";

            return node[0].Trim();
        }

        /// <summary>
        /// The closing marker this parser looks for is a space followed by &lt;/name&gt;.
        /// </summary>
        private string endOfNode(string name)
        {
            return " </" + name + ">";
        }

        private bool HasNextNode(string txt)
        {
            return txt.Contains("<") && txt.Contains(">");
        }
    }
}
