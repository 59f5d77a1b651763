/*
 * List of notifications with bulk add and remove and lookup by ID.
 */
using System.Collections.Generic;

namespace Notifications
{
    public class Notis : List<Notification>
    {
        public Notis()
        {
            // Runs the subclass override before the subclass's own constructor body, so lists that
            // need fields set first call initialize again themselves.
            initialize();
        }

        protected virtual void initialize()
        {

        }

        public void Add(Notis notis)
        {
            foreach (var n in notis)
            {
                this.Add(n);
            }
        }
        public void Remove(Notis notis)
        {
            foreach (var n in notis)
            {
                // Removes one matching entry per item, using Equals, which compares IDs.
                this.Remove(n);
            }
        }

        public Notification GetByID(string id)
        {
            foreach (var n in this)
            {
                if (n.ID().Equals(id)) return n;
            }

            return new RegistredNotification(id);
        }
    }
}
