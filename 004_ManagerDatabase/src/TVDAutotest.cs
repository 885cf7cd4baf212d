using System.Xml.Linq;
using Manager.Database.GUIDataHelper;
using Manager.Database.Interfaces;
using Manager.Util;

namespace Manager.Database
{
    /// <summary>
    /// An autotest run on a structure object: its children are the measurements and inspections it made.
    /// </summary>
    public class TVDAutotest : TreeViewData
    {
        public override int ObjectOrder => 2;

        public override string ObjectPresenter => "A" + ObjectID;

        public override void CreateEmptyXMLElement()
        {
            Element = new XElement(MStructure.Autotest.StringValue);
        }

        public override void CreateXMLElement()
        {
            Element = TreeViewDataMask.CreateXMLAutotest(this);
        }

        public override UserData GetUserData()
        {
            return null;
        }

        public override Instruments GetInstrumentInfo()
        {
            return null;
        }
    }
}
