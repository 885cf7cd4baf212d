/*
 * Writes a news feed file and a marketing-links file into a temporary folder, starts a local
 * server on it through CloudTests.StartServer, and points the dealer's cloud options at that
 * server. On the UI thread the main window is handed an RssManager, shown, and the manager
 * started. The test then pumps messages until both the news list and the link panel have content
 * or twenty seconds pass, and compares what they show. The finally block resets the switch and
 * stops the server whatever the outcome.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Manager.AppUtility;
using Manager.Main.Rss;
using Microsoft.Extensions.Options;
using Xunit;

namespace Manager.Tests
{
    /// <summary>
    /// The news and marketing links the start reads from the feeds' folder of the stand-in server, on the main window's
    /// home page.
    /// </summary>
    public class NewsTests
    {
        static NewsTests()
        {
            TestApplication.Setup();
        }

        [Fact]
        public void Home_page_shows_the_news_and_marketing_links_read_from_the_feeds_folder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "news-manager-tests-" + Guid.NewGuid().ToString("N"));
            // This nesting has to line up with the feeds URL given in the dealer options below, or
            // the manager finds nothing to read.
            string feeds = Path.Combine(folder, "data", "feeds", "MESM");
            Directory.CreateDirectory(Path.Combine(feeds, "NewsFeed"));
            File.WriteAllText(Path.Combine(feeds, "MarketingLinks.xml"), "<Settings><RssFeeds /><Videos><Link Name=\"Tour\">http://example.test/tour</Link></Videos>"
                + "<FollowUsLinks><FollowLink Name=\"Blog\">http://example.test/blog</FollowLink></FollowUsLinks></Settings>");
            File.WriteAllText(Path.Combine(feeds, "NewsFeed", "News.xml"), "<News><Items><item><title>Release</title><description>New version</description>"
                + "<link>http://example.test/release</link></item></Items></News>");
            string baseUrl = CloudTests.StartServer(folder, out Process server);
            try
            {
                // The dealer's endpoints from the settings count under the /nadstandard switch.
                Constants.Nadstandard = true;
                // Built after the server starts, because the base URL is only known once
                // StartServer returns.
                DealerSpecificPropertiesBase.Current = new DealerSpecificProperties(Options.Create(new DealerSpecificCloudOptions { Url = baseUrl + "/", MarketingSettingFolder = baseUrl + "/feeds/" }));
                string[] news = null, links = null;
                UiThread.Run(() =>
                {
                    using (MainForm form = new MainForm())
                    {
                        RssManager rssManager = new RssManager();
                        // The window is attached to the manager before Start, so items loaded by
                        // Start can reach it.
                        form.ShowNews(rssManager);
                        form.Show();
                        rssManager.Start();
                        ListView list = (ListView)form.Controls.Find("listNews", true).Single();
                        Control linkPanel = form.Controls.Find("flowMarketingLinks", true).Single();
                        Stopwatch waited = Stopwatch.StartNew();
                        // Content arrives asynchronously, so messages are pumped in 20 ms steps.
                        // The 20-second cap keeps a failed load from hanging the test, which then
                        // fails on the empty arrays.
                        while ((list.Items.Count == 0 || linkPanel.Controls.Count == 0) && waited.Elapsed < TimeSpan.FromSeconds(20))
                        {
                            Application.DoEvents();
                            Thread.Sleep(20);
                        }

                        // Sub-items are flattened in column order, giving title, description and
                        // link for the single news item.
                        news = list.Items.Cast<ListViewItem>().SelectMany(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(text => text.Text)).ToArray();
                        links = linkPanel.Controls.Cast<Control>().Select(link => link.Text).ToArray();
                        form.Close();
                    }

                    return 0;
                });

                Assert.Equal(new[] { "Release", "New version", "http://example.test/release" }, news);
                Assert.Equal(new[] { "Tour", "Blog" }, links);
            }
            finally
            {
                Constants.Nadstandard = false;
                server.Kill();
                // WaitForExit after Kill ensures the process has ended before the test returns.
                server.WaitForExit();
            }
        }
    }
}
