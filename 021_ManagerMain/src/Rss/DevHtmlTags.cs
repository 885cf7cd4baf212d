/*
 * Defines a fixed set of markup tags, one for each HtmlTagNames value used here. Each tag has
 * start and end text, in which {0} marks an attribute slot. The list can be looked up by tag name,
 * and each DevHtmlTag wraps a value in its tags through ToHtml.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Manager.Main.Rss
{
    public class DevHtmlTags : List<DevHtmlTag> , IDisposable
    {

        public DevHtmlTags()
        {
            this.Add(new DevHtmlTag(HtmlTagNames.LineBreak, "<br>", "", false));
            this.Add(new DevHtmlTag(HtmlTagNames.Color, "<color={0}>", "</color>", true));
            // The end tag also contains {0}, so ToHtml puts the attribute into both tags:
            // attribute "red" gives "<backcolor=red>text</backcolor=red>".
            this.Add(new DevHtmlTag(HtmlTagNames.BackColor, "<backcolor={0}>", "</backcolor={0}>", true));
            this.Add(new DevHtmlTag(HtmlTagNames.Size, "<size={0}>", "</size>", true));
            this.Add(new DevHtmlTag(HtmlTagNames.Bold, "<b>", "</b>", false));
            this.Add(new DevHtmlTag(HtmlTagNames.Italic, "<i>", "</i>", false));
            this.Add(new DevHtmlTag(HtmlTagNames.Strikethrought, "<s>", "</s>", false));
            this.Add(new DevHtmlTag(HtmlTagNames.Underline, "<u>", "</u>", false));
            this.Add(new DevHtmlTag(HtmlTagNames.Image, "<image={0}>", "", true));
            this.Add(new DevHtmlTag(HtmlTagNames.Link, "<a href={0}>", "</a>", true));
            this.Add(new DevHtmlTag(HtmlTagNames.NonBreakingSpaceCharacter, "<nbsp>", "", false));
        }

        /// <summary>
        /// Returns the first tag with that name, or null when none matches.
        /// </summary>
        public DevHtmlTag this[HtmlTagNames name]
        {
            get
            {
                return this.FirstOrDefault(x => x.Name == name);
            }
        }

        public void Dispose()
        {
            this.Clear();           
        }
    }

    public class DevHtmlTag
    {
        public HtmlTagNames Name { get; set; }

        public string StartTag { get; set; }
        public string EndTag { get; set; }


        public bool HasAttribute { get; set; }
        public string AttributeValue { get; set; }
        public string Value { get; set; }

        public DevHtmlTag(HtmlTagNames name, string _startTag, string _EndTag, bool _hasAttribute)
        {
            this.Name = name;
            this.StartTag = _startTag;
            this.EndTag = _EndTag;
            this.HasAttribute = _hasAttribute;
        }

        public string ToHtml()
        {
            // StartTag, Value and EndTag are joined before formatting, so every {0} in all three
            // gets AttributeValue, and a brace inside Value is read as format syntax.
            if(HasAttribute) return string.Format(StartTag + Value + EndTag, AttributeValue);

            else return StartTag + Value + EndTag;
        }

        public string ToHtml(string value, string attributeValue)
        {
            if (HasAttribute) return string.Format(StartTag, attributeValue) + value + string.Format(EndTag, attributeValue);
            else return StartTag + value + EndTag;
        }
        /// <summary>
        /// Ignores HasAttribute, so an attribute tag such as Color keeps its literal {0} in the
        /// output.
        /// </summary>
        public string ToHtml(string value)
        {
            return StartTag + value + EndTag;
        }
    }
}
