/*
 * Plain record for one feed entry, with its own id and the id of the channel it belongs to.
 */
using System;

namespace Manager.Main.Rss
{
    public class RssItem
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public string Link { get; set; }
        public int ItemId { get; set; }
        public DateTime PublishDate { get; set; }
        public int ChannelId { get; set; }


    }
}
