using System.Linq;
using System.Xml.Linq;
using Manager.Database.Interfaces;
using Manager.Database.ParameterSets;
using Manager.Database.StructureHelper;
using Manager.Util;

namespace Manager.Database.GUIDataHelper
{
    /// <summary>
    /// The XML elements of new tree nodes, as they are stored in DataSource.padf; made on a node, it drops the
    /// repeats of a parameter (same id) from the node's element, keeping the first.
    /// </summary>
    public class TreeViewDataMask
    {
        private readonly ITreeViewData data;

        public TreeViewDataMask(ITreeViewData data)
        {
            this.data = data;
            var parameters = data?.Element?.Element(MStructure.Parameters.StringValue);
            if (parameters == null)
            {
                return;
            }
            foreach (var repeat in parameters.Elements().GroupBy(x => (string)x.Attribute(MStructure.Id.StringValue)).SelectMany(x => x.Skip(1)).ToList())
            {
                repeat.Remove();
            }
        }

        /// <summary>
        /// The parameters the node stores, with the definitions of its structure object.
        /// </summary>
        public PropertyParameterCollection GetParameterCollection()
        {
            return ParameterHelper.getParameterCollection(new SelectedObject { TvData = data, ShownObjectDefinition = InterLayer.InterLayer.IntLayer.StructureObjects.GetById(data.ObjectID) }, false);
        }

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
