using System.Xml.Linq;
using InterLayer;
using InterLayer.InterLayer;
using InterLayer.BaseClasses.Regions;
using Manager.Util;

namespace Manager.Database.GUIDataHelper
{
    /// <summary>
    /// The Header element of a project file: the region the data belongs to, who made the file and with which versions.
    /// </summary>
    public class Header
    {
        public Header()
        {
        }

        public Header(XElement element)
        {
            Element = element;
        }

        /// <summary>
        /// A new file's header (made by this program, with its versions) for data of the given region.
        /// </summary>
        public Header(SimpleRegion region) : this(DatasourceHelper.createNewHeader())
        {
            DatabaseRegion = region;
        }

        public XElement Element { get; }

        public int RegionId => int.TryParse(Value(MStructure.RegionId), out int id) ? id : 0;

        public int ChildRegionId => int.TryParse(Value(MStructure.ChildRegionId), out int id) ? id : 0;

        public string DatabaseVersion => Value(MStructure.DatabaseVersion);

        public string LastUsedDataDisplayVersion => Value(MStructure.LastUsedDataDisplayVersion);

        /// <summary>
        /// The file's child region as a region of its master region. Setting it writes the master region and the
        /// child region (the first the region's mask holds) into the header.
        /// </summary>
        public SimpleRegion DatabaseRegion
        {
            get => IntLayer.DbRegions.GetById(RegionId)?.ChildRegions.GetById(ChildRegionId)?.GetSimpleRegion() ?? new SimpleRegion(RegionId, 0);
            set
            {
                Element.SetElementValue(MStructure.RegionId.StringValue, value.Id.ToString());
                Element.SetElementValue(MStructure.ChildRegionId.StringValue, (value.GetFirstChildDbRegion()?.Id ?? 0).ToString());
            }
        }

        private string Value(MStructure name) => (string)Element?.Element(name.StringValue);
    }
}
