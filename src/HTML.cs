/*
 * Composite node of the parsed HTML tree. It holds child items in order, and its plain text is
 * their texts joined with no separator. The factory adds the children; callers read them by index,
 * by enumeration or by searching for a link.
 */
using System.Collections.Generic;

namespace Notifications
{
    public class HTML : HTMLItem
    {
        private string name;
        private List<HTMLItem> _items = new List<HTMLItem>();

        public HTML(string name)
        {
            this.name = name;
        }

        public void Add(HTMLItem item)
        {
            _items.Add(item);
        }

        public override string GetPlainText()
        {
            string r = "";
            foreach (var i in _items)
            {
                r += i.GetPlainText();
            }

            return r;
        }

        public IEnumerator<HTMLItem> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when i is outside 0 to Length - 1.
        /// </summary>
        public HTMLItem Get(int i)
        {
            return _items[i];
        }  

        internal void SetText(string content)
        {
            Add(new HTML_Text(content));
        }

        public int Length
        {
            get { return _items.Count; }
        }

        /// <summary>
        /// Searches depth-first in child order and returns the first HTML_Link, either at this
        /// level or inside any nested HTML node. When there is none it returns an HTML_NULL rather
        /// than null, so callers test the result with is.
        /// </summary>
        public HTMLItem Find(System.Type type)
        {
            foreach (var item in _items)
            {
                if(item is HTML_Link)
                {
                    return item;
                }

                if(item is HTML)
                {
                    var v = ((HTML)item).Find(type);
                    if (v is HTML_Link)
                    {
                        return v;
                    }
                }
            }

            return new HTML_NULL();
        }
    }
}
