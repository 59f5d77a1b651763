using Notifications;
using System;
using System.IO;
using UserPC;

namespace Example
{
    /// <summary>
    /// Does a host's part: lists the notices to display and saves the forum's configuration items.
    /// Given "exclude ID", it first adds that notice to the exclusions.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length == 2 && args[0] == "exclude")
            {
                ExcludedNotifications.Add(new NotificationsToDisplay().GetByID(args[1]));
                Console.WriteLine($"Excluded {args[1]}");
                Console.WriteLine();
            }

            foreach (var n in new NotificationsToDisplay())
            {
                Console.WriteLine(n.Header());
                Console.WriteLine(n.Content().TrimEnd());
                Console.WriteLine($"{n.LinkLabel()}: {n.Link()}");
                Console.WriteLine($"ID: {n.ID()}");
                Console.WriteLine();
            }

            foreach (ConfigNotification n in Forum_Notis_mem.Get().SelectByTag("cfg"))
            {
                new ConfigNotificationWriter(n).Save();
                var path = Path.Combine(Appdata.Get(), "Brametix", n.Header());
                Console.WriteLine($"Saved {path}:");
                Console.WriteLine(System.IO.File.ReadAllText(path));
            }
        }
    }
}
