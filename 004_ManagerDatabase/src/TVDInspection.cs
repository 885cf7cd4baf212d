/*
 * An inspection tree node sorts at order 4 and shows as "I" plus its ObjectID. It answers
 * instrument queries with its own Instruments and returns no user data.
 */
using System.Xml.Linq;
using Manager.Database.GUIDataHelper;
using Manager.Database.Interfaces;
using Manager.Util;

namespace Manager.Database
{
    /// <summary>
    /// An inspection node: its element is an InspectionTest element.
    /// </summary>
    public class TVDInspection : TreeViewData
    {
        public int BaseId { get; set; }

        /// <summary>
        /// This is initialised so that GetInstrumentInfo returns an empty set, not null.
        /// </summary>
        public Instruments Instruments { get; set; } = new Instruments();

        public override int ObjectOrder => 4;

        public override string ObjectPresenter => "I" + ObjectID;

        public override void CreateEmptyXMLElement()
        {
            Element = new XElement(MStructure.InspectionTest.StringValue);
            // The empty element carries an empty IT_BaseTests child, as the element from
            // CreateXMLInspection does.
            Element.SetElementValue(MStructure.IT_BaseTests.StringValue, "");
        }

        public override void CreateXMLElement()
        {
            Element = TreeViewDataMask.CreateXMLInspection(this);
        }

        public override UserData GetUserData()
        {
            return null;
        }

        public override Instruments GetInstrumentInfo()
        {
            return Instruments;
        }
    }
}
