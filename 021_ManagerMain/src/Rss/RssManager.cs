/*
 * Downloads marketing links and a news feed in the background, reads the first RSS feed named in
 * the links, and reports each result through its own event. Start does nothing unless the video or
 * news panel is allowed. Otherwise it starts two lowest-priority background threads, one per XML
 * download. Each loader sets the shared manual-reset event after a successful parse. ReadFeed
 * blocks on that event, so it can go on once either loader finishes, possibly before the links
 * exist. A failed download raises the matching event with null and does not set the shared event.
 */
using System;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Manager.AppUtility;
using Manager.Main.News;
using Manager.Util;

namespace Manager.Main.Rss
{
    public class RssManager
    {
        private MarketingLinks _links;
        private NewsFeed _newsFeed;
        public event EventHandler<RssFeedArgument> RssParseCompleted;
        public event EventHandler<MarketingLinksArgument> MarketingLinksParseCompleted;
        public event EventHandler<NewsFeedArgument> NewsFeedParseCompleted;

        /// <summary>
        /// Captured once when the manager is created; Start and both loaders read from it.
        /// </summary>
        private DealerSpecificPropertiesBase DealerSpecificProperties = DealerSpecificPropertiesBase.Current;

        // Event signaling waits
        private readonly AutoResetEvent mWaitForThread = new AutoResetEvent(false);

        // Use an event to notify if a read has finished
        // This permits us to place this call on an alternate thread, and still get a return value
        private System.Threading.ManualResetEvent syncEvent = new System.Threading.ManualResetEvent(false);

        public void Start()
        {
            if (!DealerSpecificProperties.VideoPanelAllowed && !DealerSpecificProperties.NewsPanelAllowed) return;
            Thread t = new Thread(ReadMarketingSettings)
            {
                Priority = ThreadPriority.Lowest,
                IsBackground = true
            };

            t.Start();

            Thread t1 = new Thread(ReadNewsFeed)
            {
                Priority = ThreadPriority.Lowest,
                IsBackground = true
            };

            t1.Start();
        }

        private void OnRssFeedCompleted(RssFeedArgument _rssItems)
        {
            // Handlers run on the thread that raised the event, which is a background thread for
            // the two loaders.
            if (RssParseCompleted != null)
                RssParseCompleted(this, _rssItems);
        }

        private void OnMarketingLinksParseCompleted(MarketingLinksArgument _links)
        {
            if (MarketingLinksParseCompleted != null)
                MarketingLinksParseCompleted(this, _links);
        }

        private void OnNewsFeedParseCompleted(NewsFeedArgument _links)
        {
            if (NewsFeedParseCompleted != null)
                NewsFeedParseCompleted(this, _links);
        }

        public void ReadFeed()
        {
            //Usage: sync.WaitOne() -- waits for notification from the other thread.
            syncEvent.WaitOne();

            // Released by the news loader while no marketing links are loaded: nothing to read.
            if (_links == null) return;
            // An empty feed list ends the read without raising RssParseCompleted.
            if (!_links.RssFeeds.Any()) return;
            RssChannel channel = new RssChannel();
            ListRssFeedItem listRssItem = new ListRssFeedItem();

            try
            {
                var request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(_links.RssFeeds.First().Link);

                using (System.Data.DataSet ds = new System.Data.DataSet())
                {
                    channel.Title = ds.DataSetName;
                    channel.Link = _links.RssFeeds.First().Link;
                    try
                    {
                        // A failed request or an unparsable response returns quietly, and no
                        // RssParseCompleted event is raised.
                        ds.ReadXml(request.GetResponse().GetResponseStream());
                    }
                    catch
                    {
                        return;
                    }

                    // If the feed has no item table, this line throws. The outer catch logs it,
                    // and a channel with no items is still raised.
                    foreach (System.Data.DataRow row in ds.Tables["item"].Rows)
                    {
                        try
                        {
                            RssItem item = new RssItem
                            {
                                ChannelId = Convert.ToInt32(row["channel_Id"]),
                                Description = Convert.ToString(row["description"]),
                                ItemId = Convert.ToInt32(row["item_Id"]),
                                Link = Convert.ToString(row["link"]),
                                Title = Util.MString.StripHTML(Convert.ToString(row["title"]))
                            };
                            listRssItem.Add(item);
                        }
                        catch (Exception)
                        {
                            // A row with a missing column or a non-numeric id is skipped and
                            // logged by its first value; the other rows are kept.
                            Util.MLogger.WriteTrace("Can not read RSS feed --  " + row.ItemArray[0]);
                        }
                    }
                }
            }
            catch (Exception)
            {
                Util.MLogger.WriteTrace("Cann not connect to RSS feed");
            }
            // Also reached after a connection failure, so subscribers may receive a channel with
            // no items.
            channel.RssItems.AddRange(listRssItem);
            OnRssFeedCompleted(new RssFeedArgument(channel));

        }

        public void ReadMarketingSettings()
        {
            try
            {
                // The URL joins the dealer's marketing folder, the application's MesmKopaKoda
                // value and the file name.
                XDocument doc = HttpRequestHelper.GetXDocument(DealerSpecificProperties.MarketingSettingFolder + ApplicationInfoBase.Current.MesmKopaKoda + "/MarketingLinks.xml");
                if (doc == null)
                {
                    OnMarketingLinksParseCompleted(null);
                    return;
                }
                else
                {
                    // _links is assigned before the event is set, so a ReadFeed woken by this
                    // loader sees the links.
                    _links = new MarketingLinks(doc);
                }
                // The manual reset keeps the event signalled, so every later ReadFeed call passes
                // straight through.
                syncEvent.Set();
                OnMarketingLinksParseCompleted(new MarketingLinksArgument(_links));
            }
            catch (Exception ex)
            {
                // An exception thrown by a subscriber of the success event also lands here and
                // raises the event again with null.
                MLogger.WriteError("Can not RSS Feed", ex, true);
                OnMarketingLinksParseCompleted(null);
            }

        }

        public void ReadNewsFeed()
        {
            try
            {
                // Same folder as the marketing links, with the news XML under a NewsFeed
                // subfolder.
                XDocument doc = HttpRequestHelper.GetXDocument(DealerSpecificProperties.MarketingSettingFolder + ApplicationInfoBase.Current.MesmKopaKoda + "/NewsFeed/News.xml");
                if (doc == null)
                {
                    OnNewsFeedParseCompleted(null);
                    return;
                }
                else
                {
                    _newsFeed = new NewsFeed(doc);
                }
                // Setting the shared event here releases ReadFeed even when no marketing links
                // were loaded; the null check there handles that case.
                syncEvent.Set();
                OnNewsFeedParseCompleted(new NewsFeedArgument(_newsFeed));
            }
            catch (Exception ex)
            {
                MLogger.WriteError("Can not RSS Feed", ex, true);
                OnNewsFeedParseCompleted(null);
            }

        }
    }
}
