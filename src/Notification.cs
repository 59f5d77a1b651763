/*
 * Base of every notification: text parts, a link with its label, a language test, and an ID that
 * alone decides equality and hashing.
 */
namespace Notifications
{
    public abstract class Notification
    {
        public abstract string Header();
        public abstract string Content();
        public abstract string Link();
        public abstract string LinkLabel();
        public abstract bool IsLanguage(string lng);
        public abstract string ID();

        /// <summary>
        /// Converts 100-nanosecond ticks to seconds, so 25,000,000 ticks gives 2.5 as text.
        /// </summary>
        public static string ID(long ticks)
        {
            return (ticks * 1e-7).ToString();
        }

        public override bool Equals(object obj)
        {
            var n2 = obj as Notification;

            if (n2 == null) return false;

            return this.ID().Equals(n2.ID());
        }

        public override int GetHashCode()
        {
            return this.ID().GetHashCode();
        }
    }
}
