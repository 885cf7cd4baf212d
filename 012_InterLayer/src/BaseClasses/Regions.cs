using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using InterLayer.Core;

namespace InterLayer.BaseClasses.Regions
{
    /// <summary>
    /// A master region and the mask of its child regions.
    /// </summary>
    [Serializable]
    public class SimpleRegion
    {
        public SimpleRegion(int id, long childMaskValue)
        {
            Id = id;
            ChildMaskValue = childMaskValue;
        }

        public int Id { get; set; }

        public long ChildMaskValue { get; set; }

        /// <summary>
        /// The first child region of the master region that the mask holds.
        /// </summary>
        public DataBaseRegion GetFirstChildDbRegion()
        {
            return IntLayer.DbRegions.GetById(Id)?.ChildRegions.FirstOrDefault(a => (a.MaskValue & ChildMaskValue) != 0);
        }
    }

    /// <summary>
    /// Regions an item is valid in; empty means all.
    /// </summary>
    [Serializable]
    public class SimpleRegions : List<SimpleRegion>
    {
        /// <summary>
        /// &lt;InRegions&gt;&lt;Region Id="7000" ChildMask="1"/&gt;…
        /// </summary>
        public static SimpleRegions FromXml(XElement element)
        {
            var regions = new SimpleRegions();
            if (element != null)
            {
                foreach (var region in element.Elements("Region"))
                {
                    regions.Add(new SimpleRegion(XmlValues.Int(region, "Id"), long.Parse((string)region.Attribute("ChildMask") ?? "0", CultureInfo.InvariantCulture)));
                }
            }
            return regions;
        }

        /// <summary>
        /// "7000:1;1000:3" as the databases keep it.
        /// </summary>
        public static SimpleRegions Parse(string text)
        {
            var regions = new SimpleRegions();
            if (!string.IsNullOrEmpty(text))
            {
                foreach (var part in text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var pair = part.Split(':');
                    regions.Add(new SimpleRegion(int.Parse(pair[0], CultureInfo.InvariantCulture), long.Parse(pair[1], CultureInfo.InvariantCulture)));
                }
            }
            return regions;
        }

        /// <summary>
        /// True when one of the regions is the region's master region and shares a child region
        /// (mask bit) with it.
        /// </summary>
        public bool ContainsRegion(SimpleRegion region)
        {
            return region != null && this.Any(a => a.Id == region.Id && (a.ChildMaskValue & region.ChildMaskValue) != 0);
        }

        public XElement ToXml()
        {
            return new XElement("InRegions", this.Select(a => new XElement("Region", new XAttribute("Id", a.Id), new XAttribute("ChildMask", a.ChildMaskValue))));
        }
    }

    /// <summary>
    /// A region of the definitions: a master region, or a child region (Parrent set) whose
    /// MaskValue is its bit in SimpleRegion masks.
    /// </summary>
    [Serializable]
    public class DataBaseRegion : CoreEntity<DataBaseRegion>
    {
        public DataBaseRegion(XElement element, DataBaseRegion parrent) : base(element)
        {
            Parrent = parrent;
            MaskValue = long.Parse((string)element.Attribute("MaskValue") ?? "0", CultureInfo.InvariantCulture);
            var children = element.Element("ChildRegions");
            if (children != null)
            {
                foreach (var child in children.Elements("Region"))
                {
                    ChildRegions.Add(new DataBaseRegion(child, this));
                }
            }
        }

        public long MaskValue { get; set; }

        public bool IsMasterRegion => Parrent == null;

        /// <summary>
        /// Whether the region is offered for choosing (an obsolete one is not).
        /// </summary>
        public bool IsVisible => !IsObsolete;

        public DataBaseRegions ChildRegions { get; } = new DataBaseRegions();

        /// <summary>
        /// This child region as a SimpleRegion of its master.
        /// </summary>
        public SimpleRegion GetSimpleRegion()
        {
            return IsMasterRegion ? new SimpleRegion(Id, 0) : new SimpleRegion(Parrent.Id, MaskValue);
        }

        public override XElement TranslateWithAttributes(LanguageSupport.Language language, string elementName)
        {
            var element = new XElement(elementName, new XAttribute("Id", Id));
            AddTranslatedTexts(element, language);
            var children = new XElement("ChildRegions", ChildRegions.Select(a => a.TranslateWithAttributes(language, "Region")).Where(a => a != null));
            if (children.HasElements)
            {
                element.Add(children);
            }
            return element.HasElements ? element : null;
        }

        public override void LoadTranslatedElement(LanguageSupport.Language language, XElement node)
        {
            base.LoadTranslatedElement(language, node);
            var children = node.Element("ChildRegions");
            if (children != null)
            {
                foreach (var child in children.Elements())
                {
                    ChildRegions.GetById(XmlValues.Int(child, "Id"))?.LoadTranslatedElement(language, child);
                }
            }
        }
    }

    [Serializable]
    public class DataBaseRegions : CoreEntities<DataBaseRegion, DataBaseRegions>
    {
        protected override string TranslationFileTag => "Regions";

        /// <summary>
        /// &lt;Regions&gt;&lt;Region Id Name MaskValue&gt;&lt;ChildRegions&gt;&lt;Region …/&gt;
        /// </summary>
        public override void LoadFromXml(XElement element)
        {
            Clear();
            LoadHeaderAndGroupDataFromXml(element);
            foreach (var region in element.Element("Regions").Elements("Region"))
            {
                Add(new DataBaseRegion(region, null));
            }
        }
    }
}
