using System.Collections.Generic;
using System.Xml.Linq;
using InterLayer.Common.Statuses;

namespace Manager.Database.Interfaces
{
    /// <summary>
    /// One node of a project's tree: a structure object, measurement, inspection or autotest, kept with its XML element.
    /// </summary>
    public interface ITreeViewData
    {
        string Id { get; set; }

        string OriginalId { get; set; }

        int ObjectID { get; set; }

        string ParentID { get; set; }

        string Name { get; set; }

        string Comment { get; set; }

        GeneralStatus? Status { get; set; }

        XElement Element { get; set; }

        ITreeViewData ObjectOwner { get; set; }

        /// <summary>
        /// The node's children as a report walks them (set by the report from the tree).
        /// </summary>
        List<ITreeViewData> Children { get; set; }

        List<string> Attachments { get; }

        bool HavingInstrumentData { get; }

        /// <summary>
        /// The node is a measurement.
        /// </summary>
        bool IsMeasurementType { get; }

        Instruments GetInstrumentInfo();

        UserData GetUserData();

        XElement ToXML();

        void Update(ITreeViewData data);
    }
}
