/*
 * Looks up localized strings in the LP.Properties.Resources resources of LP.dll, which sits beside
 * the executing assembly. The ResourceManager is static and loaded on first use. Loading and
 * lookup errors are shown in a message box.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace Notifications
{
    public class Txt
    {
        private static ResourceManager resourceManager = null;

        public static string Get(string ID)
        {
            return new Txt().get(ID);
        }

        private string get(string ID)
        {
            // Loading is tried again on every call until it succeeds.
            if(resourceManager == null)
            {
                initResources();
            }

            try
            {
                return resourceManager.GetString(ID);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }

            // This is reached after an error has been shown, so IDS_BuyNow gives "failed to load
            // resourceIDS_BuyNow". An unknown ID instead makes GetString return null.
            return "failed to load resource" + ID;
        }

        private void initResources()
        {
            try
            {
                var asm = Assembly.UnsafeLoadFrom(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\LP.dll");
                resourceManager = new ResourceManager("LP.Properties.Resources",asm);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }
    }
}
