/*
 * Container node for blockquote tags; otherwise it behaves as a plain HTML node.
 */
namespace Notifications
{
    public class HTML_Blockquote:HTML
    {
        public static string LABEL = "blockquote";

        public HTML_Blockquote() : base(LABEL)
        {
        }
    }
}
