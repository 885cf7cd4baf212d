using System.Xml.Linq;
using Manager.Database.StructureHelper;
using Manager.Util;

namespace Manager.Database.GUIDataHelper
{
    /// <summary>
    /// The XML elements of new tree nodes, as they are stored in DataSource.padf.
    /// </summary>
    public static class TreeViewDataMask
    {
        public static XElement CreateXMLStructureObject(TVDStructureObject data)
        {
            var element = Create(MStructure.StructureObject, data);
            element.SetElementValue(MStructure.ParentID.StringValue, data.ParentID);
            element.SetElementValue(MStructure.Parameters.StringValue, "");
            return element;
        }

        public static XElement CreateXMLMeasurement(TVDMeasurement data)
        {
            return Create(MStructure.Measurement, data);
        }

        public static XElement CreateXMLInspection(TVDInspection data)
        {
            var element = Create(data is TVDCustomInspection ? MStructure.CustomInspectionTest : MStructure.InspectionTest, data);
            element.SetElementValue(MStructure.IT_BaseTests.StringValue, "");
            return element;
        }

        public static XElement CreateXMLAutotest(TVDAutotest data)
        {
            return Create(MStructure.Autotest, data);
        }

        private static XElement Create(MStructure name, TreeViewData data)
        {
            return new XElement(name.StringValue,
                new XAttribute(MStructure.Id.StringValue, data.Id ?? DatabaseUtils.GetUniqueKey()),
                new XElement(MStructure.ObjectID.StringValue, data.ObjectID),
                new XElement(MStructure.Name.StringValue, data.Name));
        }
    }
}
