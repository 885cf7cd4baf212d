/*
 * Event-argument types that each carry one result of feed loading: an RSS channel, the marketing
 * links, or a parsed news feed. Each is set through the constructor and exposed as a settable
 * property.
 */
using System;

namespace Manager.Main.Rss
{
    public class RssFeedArgument : EventArgs
    {
        public RssChannel RssChanel { get; set; }
        public RssFeedArgument(RssChannel items)
        {
            RssChanel = items;
        }
    }


    public class MarketingLinksArgument : EventArgs
    {
        public MarketingLinks MarketLinks { get; set; }
        public MarketingLinksArgument(MarketingLinks links)
        {
            MarketLinks = links;
        }
    }

    public class NewsFeedArgument : EventArgs
    {
        public News.NewsFeed NewsFeed { get; set; }
        public NewsFeedArgument(News.NewsFeed items)
        {
            NewsFeed = items;
        }
    }
}
