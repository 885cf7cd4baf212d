/*
 * Turns a news XML document into a list of items, each holding the title, description and link of
 * one item element under News/Items.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Manager.Main.News
{
    public class NewsFeed
    {
        XDocument xdoc;

        const string RootElementName = "News";

        public NewsFeed(XDocument xdoc)
        {
            this.xdoc = xdoc;

            this.NewsFeedItems = new List<NewsFeedItem>();
            parse(xdoc);
        }

        private void parse(XDocument xdoc)
        {
            // Reads the stored field, not the argument. A missing News or Items element makes
            // Element return null, and the next call throws.
            var element = this.xdoc.Element(RootElementName);
            this.NewsFeedItems.AddRange(from x in element.Element("Items").Elements("item")
                                        select new NewsFeedItem(x));
        }

        public List<NewsFeedItem> NewsFeedItems { get; set; }
    }

    public class NewsFeedItem
    {
        XElement x;

        public NewsFeedItem(XElement x)
        {
            this.x = x;

            // A missing child element leaves the matching property null instead of throwing.
            Title = x.Element("title")?.Value;
            Description = x.Element("description")?.Value;
            Link = x.Element("link")?.Value;
        }

        public string Title { get; set; }
        public string Description { get; set; }
        public string Link { get; set; }
    }
}
