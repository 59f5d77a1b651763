/*
 * Installed-licence notifications plus forum items tagged with their app names, minus any excluded
 * IDs.
 */
namespace Notifications
{
    public class NotificationsToDisplay : Notis
    {
        protected override void initialize()
        {
            Notis inst = new InstalledLicences();
            Add(inst);

            var forum = Forum_Notis_mem.Get().SelectMarkedByApp(inst);
            Add(forum);

            Remove(ExcludedNotifications.Get());
        }
    }
}
