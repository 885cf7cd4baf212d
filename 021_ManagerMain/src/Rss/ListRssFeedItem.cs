/*
 * Renders at most the first five RSS items as an HTML fragment, in list order. Each item gives its
 * publish date in italic long-date form, then a bold, size-10 link on the title, then the
 * description, each followed by line breaks.
 */
using System.Collections.Generic;
using System.Text;
using Manager.Util;

namespace Manager.Main.Rss
{
    public class ListRssFeedItem : List<RssItem>
    {
        public string createHTML()
        {
            RssItem current = null;
            var sbuilder = new StringBuilder();
            using (var dtags = new DevHtmlTags())
            {
                // The loop stops at five or at Count, whichever is smaller; an empty list returns
                // an empty string.
                for (int i = 0; i < 5 && i < Count; i++)
                {
                    current = this[i];
                    current.PublishDate.ToString("D");
                    sbuilder.Append(dtags[HtmlTagNames.Italic].ToHtml(current.PublishDate.ToString("D")));
                    sbuilder.AppendLine(dtags[HtmlTagNames.LineBreak].ToHtml());
                    sbuilder.Append(dtags[HtmlTagNames.Bold].StartTag);
                    // The size start tag is used as a format string, and 10 fills its placeholder.
                    sbuilder.Append(string.Format(dtags[HtmlTagNames.Size].StartTag, 10));
                    sbuilder.Append(dtags[HtmlTagNames.Link].ToHtml(current.Title, current.Link));
                    sbuilder.Append(string.Format(dtags[HtmlTagNames.Size].EndTag));
                    sbuilder.Append(dtags[HtmlTagNames.Bold].EndTag);
                    sbuilder.AppendLine(dtags[HtmlTagNames.LineBreak].ToHtml());
                    // The description is appended as it is, without any HTML escaping.
                    sbuilder.Append(current.Description);
                    sbuilder.AppendLine(dtags[HtmlTagNames.LineBreak].ToHtml());
                    sbuilder.AppendLine(dtags[HtmlTagNames.LineBreak].ToHtml());
                }
            }
            return sbuilder.ToString();
        }
    }
}
