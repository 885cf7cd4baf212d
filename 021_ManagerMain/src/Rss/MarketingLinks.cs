/*
 * Reads marketing links from an XML settings document: RSS feeds, video links and follow-us links,
 * and an optional cloud location string. Each link is a Name attribute plus the element's text.
 * All parsing happens in the constructor, so the lists are filled once an instance exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Manager.Main.Rss
{
    public class MarketingLinks
    {
        private XDocument xdoc;
        private const string RootElementName = "Settings";

        public MarketingLinks(XDocument xdoc)
        {
            this.xdoc = xdoc;

            RssFeeds = new List<NamedLink>();
            VideoLinks = new List<NamedLink>();
            FollowUsLinks = new List<NamedLink>();

            parse(xdoc);
        }

        private void parse(XDocument xdoc)
        {
            // The root must be Settings and must contain RssFeeds, Videos and FollowUsLinks. If
            // one is missing, the chain throws NullReferenceException out of the constructor; only
            // CloudLocation may be absent.
            var settingsEl = this.xdoc.Element(RootElementName);

             RssFeeds.AddRange(
                 settingsEl
                 .Element("RssFeeds")
                 .Elements("RssFeed")
                 .Select(x => new NamedLink(x)));

             VideoLinks.AddRange(
                   settingsEl
                   .Element("Videos")
                   .Elements("Link")
                   .Select(x => new NamedLink(x)));

            FollowUsLinks.AddRange(
                 settingsEl
                 .Element("FollowUsLinks")
                 .Elements("FollowLink")
                 .Select(x => new NamedLink(x)));
             var temp = settingsEl
                 .Element("CloudLocation");
            if (temp != null) CloudLocation = temp.Value;

        }

        public List<NamedLink> RssFeeds { get; set; }
        public List<NamedLink> VideoLinks { get; set; }
        public List<NamedLink> FollowUsLinks { get; set; }
        public string CloudLocation { get; set; }
    }

    public class NamedLink
    {
        private XElement x;

        public NamedLink(XElement x)
        {
            this.x = x;

            // Each link element needs a Name attribute, or this throws.
            Name = x.Attribute("Name").Value;
            Link = x.Value;
        }

        public string Name { get; set; }
        public string Link { get; set; }
    }
}
