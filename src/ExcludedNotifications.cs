/*
 * Keeps the IDs of notifications the user has excluded in a text file under the application data
 * folder, one ID per line. Add appends an ID. Get turns each line back into a
 * RegistredNotification. Because notifications compare equal by ID, callers can subtract that list
 * from other lists.
 */
using System;
using System.IO;
using UserPC;

namespace Notifications
{
    public class ExcludedNotifications
    {
        private static string _path = Appdata.Get() + "\\Brametix\\Notifications\\excludes.mem";

        public static string Path { get { return _path; } }

        public static Notis Get()
        {
            try
            {
                var notis = new Notis();
                string[] mem = System.IO.File.ReadAllLines(_path);
                foreach(var id in mem)
                {
                    notis.Add(new RegistredNotification(id));
                }

                return notis;
            }
            catch(Exception)
            {
            }

            // Any read failure, such as a missing file, gives an empty list, so nothing is
            // excluded.
            return new Notis();
        }

        public static void Add(Notification n)
        {
            // Write failures are swallowed, so an exclusion can go unsaved without any error.
            try
            {
                if (!UserPC.File.EnsureExist(_path)) return;
                if (!System.IO.File.Exists(_path))
                {
                    System.IO.File.Create(_path).Close();
                }

                StreamWriter sw = System.IO.File.AppendText(_path);
                sw.WriteLine(n.ID()); 
                sw.Close();
            }
            catch (Exception)
            {
            }
        }
    }
}
