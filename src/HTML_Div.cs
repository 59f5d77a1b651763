/*
 * Container node for div tags; otherwise it behaves as a plain HTML node.
 */
namespace Notifications
{
    public class HTML_Div:HTML
    {
        public static string LABEL = "div";

        public HTML_Div() : base(LABEL)
        {
        }
    }
}
