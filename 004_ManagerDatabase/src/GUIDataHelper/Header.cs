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

        public XElement Element { get; }

        public int RegionId => int.TryParse(Value(MStructure.RegionId), out int id) ? id : 0;

        public int ChildRegionId => int.TryParse(Value(MStructure.ChildRegionId), out int id) ? id : 0;

        public string DatabaseVersion => Value(MStructure.DatabaseVersion);

        public string LastUsedDataDisplayVersion => Value(MStructure.LastUsedDataDisplayVersion);

        /// <summary>
        /// The file's child region as a region of its master region.
        /// </summary>
        public SimpleRegion DatabaseRegion =>
            IntLayer.DbRegions.GetById(RegionId)?.ChildRegions.GetById(ChildRegionId)?.GetSimpleRegion() ?? new SimpleRegion(RegionId, 0);

        private string Value(MStructure name) => (string)Element?.Element(name.StringValue);
    }
}
