using System.Linq;
using System.Xml.Linq;
using Manager.Database.GUIDataHelper;
using Manager.Database.Interfaces;
using Manager.Util;

namespace Manager.Database
{
    /// <summary>
    /// A measurement node: its element is a Measurement element (parameters, results, limits, graphs).
    /// </summary>
    public class TVDMeasurement : TreeViewData
    {
        public Instruments Instruments { get; set; } = new Instruments();

        public override int ObjectOrder => 3;

        public override string ObjectPresenter => "M" + ObjectID;

        public override void CreateEmptyXMLElement()
        {
            Element = new XElement(MStructure.Measurement.StringValue);
        }

        public override void CreateXMLElement()
        {
            Element = TreeViewDataMask.CreateXMLMeasurement(this);
        }

        /// <summary>
        /// A measurement without a user's data gives an empty one.
        /// </summary>
        public override UserData GetUserData()
        {
            return new UserData();
        }

        public override Instruments GetInstrumentInfo()
        {
            return Instruments;
        }

        public override bool HavingInstrumentData => Instruments.Any();
    }

    /// <summary>
    /// A measurement that carries the data of the user who made it.
    /// </summary>
    public class TVDMeasurementWithUserData : TVDMeasurement
    {
        public UserData UserData { get; set; }

        public override UserData GetUserData()
        {
            return UserData;
        }
    }
}
