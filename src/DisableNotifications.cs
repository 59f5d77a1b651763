/*
 * Keeps an on/off switch for notifications in the per-user environment variable
 * NotificationIsDisabled, so the choice lasts across runs for that user.
 */
using System;

namespace Notifications
{
    public class DisableNotifications
    {
        public enum States { Enabled, Disabled };

        public static States State
        {
            get
            {
                var value = Environment.GetEnvironmentVariable("NotificationIsDisabled", EnvironmentVariableTarget.User);
                if(value == null)
                {
                    return States.Enabled;
                }

                // Only the exact, case-sensitive marker "T" means Disabled; any other value,
                // including an empty one, reads as Enabled.
                if(value.Equals(marker))
                {
                    return States.Disabled;
                }

                return States.Enabled;
            }
            set
            {
                if(value == States.Disabled)
                {
                    Environment.SetEnvironmentVariable("NotificationIsDisabled", marker, EnvironmentVariableTarget.User);
                    return;
                }

                // Enabling writes an empty value instead of the marker, and the getter reads that
                // as Enabled.
                Environment.SetEnvironmentVariable("NotificationIsDisabled", "", EnvironmentVariableTarget.User);
            }
        }

        private static string marker = "T";
    }
}
