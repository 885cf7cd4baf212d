/*
 * Data holder for one RSS channel: title, link and description, serialized as XML attributes, plus
 * its list of items.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Manager.Main.Rss
{
    public class RssChannel
    {
        /// <summary>
        /// One shared instance. RssItems can be changed, so items added to Empty would be seen by
        /// every user of it.
        /// </summary>
        private static readonly RssChannel _empty = new RssChannel();
        private string _title;
        private string _link;
        private string _description;
        private ListRssFeedItem   _rssItems = new ListRssFeedItem();

        public RssChannel() {}

        public RssChannel( string title, string description, string link,IEnumerable<RssItem> items)
        {
            _title = title;
            _description = description;
            _link = link;
            _rssItems.AddRange(items);
        }

        public static RssChannel Empty
        {
            get { return _empty; }
        }

        /// <summary>
        /// True when there are no items, whatever title, link or description are set.
        /// </summary>
        public bool IsEmpty
        {
            get { return _rssItems.Count == 0; }
        }

        [XmlAttribute]
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        [XmlAttribute]
        public string Link
        {
            get { return _link; }
            set { _link = value; }
        }

        [XmlAttribute]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public ListRssFeedItem RssItems
        {
            get { return _rssItems; }
        }

        /// <summary>
        /// Copies the item list into a new list, but the original and the clone share the same
        /// RssItem objects.
        /// </summary>
        public RssChannel Clone()
        {
            return new RssChannel(Title,Description ,Link , new List<RssItem>(RssItems));
        }
    }
}
