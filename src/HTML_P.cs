/*
 * Paragraph node whose plain text is its children's text followed by the newline an HTML_BR gives.
 */
namespace Notifications
{
    public class HTML_P : HTML
    {
        public static string LABEL = "p";

        public HTML_P(string content) : base(LABEL)
        {
            this.SetText(content);
        }

        public HTML_P() : base(LABEL)
        {
        }

        public override string GetPlainText()
        {
            return base.GetPlainText() + new HTML_BR().GetPlainText();
        }
    }
}
