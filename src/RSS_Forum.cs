/*
 * Reads a forum's RSS feed after logging in with a form, so the feed is requested inside the
 * logged-in session. The forum address comes from the NotificationForum environment variable when
 * it is set. Read logs in and then downloads; any SystemException leaves the feed unread.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace Notifications
{
    public class RSS_Forum : RSS
    {
        protected string user = "forum_bot";
        protected string password = "YOUR_FORUM_PASSWORD";
        protected static string _forum = Environment.GetEnvironmentVariable("NotificationForum") ?? "https://forum.example/";
        protected string _csrfKey = "";

        public RSS_Forum()
        {
            rsslink = _forum + "forum/92-aktualno%C5%9Bci-o-nak%C5%82adkach-uiszansa.xml/#";
        }

        public override void Read()
        {
            try
            {
                login();
                readContent();
            }
            catch (SystemException)
            {
            }
        }

        /// <summary>
        /// A fresh cookie container discards any earlier session. The credentials and csrf key
        /// travel in the form body.
        /// </summary>
        public void login()
        {
            _cookies = new CookieContainer();

            // csrfKey is called after the new cookie container exists, so the login page fetch and
            // the login itself share one session.
            var body = $"method=POST&auth={user}&password={password}&_processLogin=usernamepassword&csrfKey={csrfKey()}";

            askForResponse(_forum + "login/", body).Close();
        }

        /// <summary>
        /// Once found, the key is cached. From a line containing "csrfKey:", the text between its
        /// first two double quotes is taken, so csrfKey: "k1" gives k1. The last such line wins,
        /// and any failure returns an empty key.
        /// </summary>
        private string  csrfKey()
        {
            if(!string.IsNullOrEmpty(_csrfKey))
            {
                return _csrfKey;
            }

            try
            {
                var response = askForResponse(_forum + "login/");
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    while(!reader.EndOfStream)
                    {
                        var line = reader.ReadLine();
                        if (line.Contains("csrfKey:"))
                        {
                            var v = line.Split(new string[] { "\"" }, StringSplitOptions.None);
                            if(v.Length>1)
                            {
                                _csrfKey = v[1];
                            }
                        }
                    }
                }

                response.Close();
                return _csrfKey;
            }
            catch(Exception)
            {
                return "";
            }
        }
    }
}
