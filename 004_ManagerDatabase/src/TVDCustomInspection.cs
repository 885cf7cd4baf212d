/*
 * TVDCustomInspection is the custom-inspection kind of TVDInspection, with its own XML element
 * shape. Update and the copy constructor copy the same fields between IsLoading set to true and
 * then false. Both deep-copy the source XML element so the two objects do not share nodes.
 * Creating the filled element is handed to GUIDataHelper.
 */
using Manager.AppUtility;
using Manager.Util;
using System;
using System.Xml.Linq;
namespace Manager.Database
{
    public class TVDCustomInspection: TVDInspection
    {
        public String ObjectPresenter 
        {
            get { return "C"; }
        }
        public override void CreateEmptyXMLElement()
        {
            // The empty form is a CustomInspectionTest element with an empty IT_BaseTests child.
            Element = new XElement(MStructure.CustomInspectionTest.StringValue);
            Element.SetElementValue(MStructure.IT_BaseTests.StringValue, "");
        }
        public override void CreateXMLElement()
        {
            Element = GUIDataHelper.TreeViewDataMask.CreateXMLInspection(this);
        }
        public override void Update(Interfaces.ITreeViewData data)
        {
            // Only another custom inspection is accepted, since BaseId is read through a cast
            // below.
            if (!(data is TVDCustomInspection))
                throw new ArgumentException("Not supported datatype");
            IsLoading = true;
            Element = new XElement(data.Element);
            Name = data.Name;
            Id = data.Id;
            OriginalId = data.OriginalId;
            ObjectID = data.ObjectID;
            ParentID = data.ParentID;
            BaseId = (data as TVDCustomInspection).BaseId;
            Comment = data.Comment;
            Status = data.Status;
            IsLoading = false;
        }
        public TVDCustomInspection() : base()
        {
        }
        public TVDCustomInspection(TVDCustomInspection data)
        {
            IsLoading = true;
            Element = new XElement(data.Element);
            Name = data.Name;
            Id = data.Id;
            OriginalId = data.OriginalId;
            BaseId = data.BaseId;
            ObjectID = data.ObjectID;
            ParentID = data.ParentID;
            Comment = data.Comment;
            Status = data.Status;
            IsLoading = false;
        }
    }
}
