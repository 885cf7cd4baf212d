/*
 * Downloads a URL with a fixed user agent and parses the body as XML, returning null on any
 * failure.
 */
using System;
using System.Net;
using System.Xml.Linq;

namespace Manager.Main.Rss
{
    public class HttpRequestHelper
    {
        private const string USER_AGENT = "Updater - Elsalix d.d.";
        
        public static XDocument GetXDocument(string url)
        {
            try
            {
                var httpRequest = (HttpWebRequest)WebRequest.Create(url);
                httpRequest.UserAgent = USER_AGENT;

                XDocument xdoc;

                // GetResponse itself throws for error status codes, so the check below only
                // catches other non-200 responses such as 204. Its throw lands in the catch, and
                // the method returns null.
                using(var response = (HttpWebResponse)httpRequest.GetResponse())
                {
                    if (response.StatusCode != HttpStatusCode.OK)
                        throw new Exception("Server respoding with an error code! -->" + response.StatusCode);


                    using (var stream = response.GetResponseStream())
                    {
                        xdoc = XDocument.Load(stream);
                    }
                }

                return xdoc;
            }
            catch
            {
                return null;
            }
        }
    }
}
