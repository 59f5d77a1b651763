/*
 * Base for downloading an RSS feed over HTTP and parsing it into a SyndicationFeed. Subclasses set
 * rsslink and implement Read, which calls readContent. Every request is a POST sharing one cookie
 * container, so a session set up by a login request carries over to later requests. GetFeed
 * returns null until a read succeeds.
 */
using System;
using System.IO;
using System.Net;
using System.ServiceModel.Syndication;
using System.Text;
using System.Xml;
using Library;
using UserPC;

namespace Notifications
{
    public abstract class RSS
    {
        protected string rsslink;
        protected SyndicationFeed _feed;
        protected CookieContainer _cookies;

        public RSS()
        {
            // Sets TLS 1.2 process-wide through ServicePointManager, which affects every later web
            // request in the process.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        }

        public SyndicationFeed GetFeed()
        {
            return _feed;
        }

        protected void update(ref HttpWebRequest request)
        {
            // Every request gets a browser user agent, the POST method, the shared cookies and a
            // keep-alive connection.
            request.UserAgent = "Mozilla/5.0 (Windows NT 10.0; WOW64; rv:52.0) Gecko/20100101 Firefox/85.0";
            request.Method = "POST";
            
            request.CookieContainer = _cookies;
            request.ContentType = "text";
            request.KeepAlive = true;
        }

        /// <summary>
        /// The whole body is read into a string before parsing, with DTDs ignored and no external
        /// resources resolved. On any exception the message goes to the console and _feed keeps its
        /// earlier value.
        /// </summary>
        protected void readContent()
        {
            try
            {
                using (var response = askForResponse(rsslink))
                using (Stream dataStream = response.GetResponseStream())
                using (StreamReader reader = new StreamReader(dataStream, Encoding.UTF8))
                using (StringReader txtreader = new StringReader(reader.ReadToEnd()))
                {
                    var xmlConfig = new XmlReaderSettings();
                    xmlConfig.DtdProcessing = DtdProcessing.Ignore;
                    xmlConfig.XmlResolver = null;

                    using(XmlReader xmlReader = XmlReader.Create(txtreader, xmlConfig))
                    {
                        _feed = SyndicationFeed.Load(xmlReader);
                    }
                }
            }
            catch (Exception e)
            {
                Console.Write(e.Message);
            }
        }

        private static void ValidationCallBack(object sender, System.Xml.Schema.ValidationEventArgs e)
        {
            Console.WriteLine("Validation Error: {0}", e.Message);
        }

        /// <summary>
        /// The caller owns the returned response and must dispose it. A form is sent as the body.
        /// </summary>
        protected WebResponse askForResponse(string rsslink, string form = null)
        {
            var request = (HttpWebRequest)WebRequest.Create(rsslink);
            update(ref request);
            if (form != null)
            {
                // A form body replaces the plain text content type with the form encoding.
                request.ContentType = "application/x-www-form-urlencoded";
                var data = Encoding.UTF8.GetBytes(form);
                using (var stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
            }

            return request.GetResponse();
        }

        public abstract void Read();
    }
}
