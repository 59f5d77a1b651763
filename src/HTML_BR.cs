/*
 * Line-break node whose plain text is always a single newline, whatever it contains.
 */
namespace Notifications
{
    internal class HTML_BR : HTML
    {
        public static string LABEL = "br";

        public HTML_BR() : base(LABEL)
        {
        }

        public override string GetPlainText()
        {
            return "\n";
        }
    }
}
