/*
 * Looks up a purchase link for an app in links.cfg under the application data folder. When no link
 * is found it falls back to a shop search address built from the app name.
 */
using System;
using System.IO;
using UserPC;

namespace Notifications
{
    public class Links
    {
        private string FilePath;
        private const string SEPARATOR = "=";

        public Links()
        {
            FilePath = Appdata.Get() + "\\Brametix\\Notifications\\links.cfg";
        }

        /// <summary>
        /// Lines are app=link pairs. Blank lines and lines without "=" are skipped, the first
        /// exact, case-sensitive name match wins, and a link containing "=" is cut at it. A missing
        /// file or any other SystemException gives the same fallback as no match.
        /// </summary>
        public string Get(string appname)
        {
            try
            {                
                foreach (var line in System.IO.File.ReadLines(FilePath))
                {
                    if(string.IsNullOrWhiteSpace(line))
                    {
                        continue;
                    }

                    var entry = line.Split(SEPARATOR.ToCharArray());
                    if (entry == null || entry.Length < 2)
                    {
                        continue;
                    }

                    var app = entry[0].Trim();
                    var link = entry[1].Trim();

                    if (app.Equals(appname))
                    {
                        return link;
                    }
                }

                return $"https://shop.example/pl/searchquery/{appname}";
            }
            catch (SystemException)
            {
                return $"https://shop.example/pl/searchquery/{appname}";
            }
        }
    }
}
