/*
 * Leaf node holding a run of raw text, which it returns unchanged as its plain text.
 */
namespace Notifications
{
    internal class HTML_Text : HTMLItem
    {
        private string txt;

        public HTML_Text(string txt)
        {
            this.txt = txt;
        }

        public override string GetPlainText()
        {
            return txt;
        }
    }
}
