/*
 * Childless node with empty text, returned where no node was parsed or found.
 */
namespace Notifications
{
    public class HTML_NULL : HTML
    {
        public HTML_NULL():base("")
        {

        }

        public override string GetPlainText()
        {
            return "";
        }
    }
}
