/*
 * Notification known only by its ID. It is used in excluded-ID lists and as the GetByID result
 * when nothing matches. Its text, link and label are empty, and IsLanguage is always false.
 */
namespace Notifications
{
    public class RegistredNotification : Notification
    {
        private string _id;

        public RegistredNotification(string id)
        {
            _id = id;
        }

        public override string ID()
        {
            return _id;
        }

        public override string Header()
        {
            return "";
        }

        public override string Content()
        {
            return "";
        }

        public override string Link()
        {
            return "";
        }

        public override string LinkLabel()
        {
            return "";
        }

        public override bool IsLanguage(string lng)
        {
            return false;
        }
    }
}
