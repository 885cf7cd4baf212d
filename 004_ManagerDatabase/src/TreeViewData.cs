/*
 * The base of every tree node keeps the node's values in fields and raises PropertyChanged from
 * each setter. LoadFromElement fills the values from an XML element. Update copies them from
 * another node. ToXML hands out the element itself. Subclasses supply the sort order, the
 * presenter text, how the element is created, and the user and instrument data.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;
using InterLayer.Common.Statuses;
using Manager.Database.Interfaces;
using Manager.Util;

namespace Manager.Database
{
    /// <summary>
    /// Common part of the tree nodes: the values every node keeps in its element (Id attribute, ObjectID, Name,
    /// ParentID, Comment, Status, Attachments).
    /// </summary>
    public abstract class TreeViewData : ITreeViewData, INotifyPropertyChanged
    {
        private string id;
        private string parentId;
        private string name;
        private string comment;
        private GeneralStatus? status;

        protected TreeViewData()
        {
        }

        protected TreeViewData(string id, string parentId)
        {
            this.id = id;
            this.parentId = parentId;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This is true while LoadFromElement or Update runs. The setters still raise
        /// PropertyChanged during that time, so listeners can read it to tell a load from an edit.
        /// </summary>
        public bool IsLoading { get; set; }

        public XElement Element { get; set; }

        public ITreeViewData ObjectOwner { get; set; }

        public List<ITreeViewData> Children { get; set; } = new List<ITreeViewData>();

        /// <summary>
        /// The check is by type, so subclasses such as TVDMeasurementWithUserData also count.
        /// </summary>
        public bool IsMeasurementType => this is TVDMeasurement || this is TVDInspection || this is TVDAutotest;

        public string OriginalId { get; set; }

        public int ObjectID { get; set; }

        public string Id
        {
            get => id;
            // Each of these setters raises PropertyChanged even when the value doesn't change.
            set { id = value; OnPropertyChanged("Id"); }
        }

        public string ParentID
        {
            get => parentId;
            set { parentId = value; OnPropertyChanged("ParentID"); }
        }

        public string Name
        {
            get => name;
            set { name = value; OnPropertyChanged("Name"); }
        }

        public string Comment
        {
            get => comment;
            set { comment = value; OnPropertyChanged("Comment"); }
        }

        public GeneralStatus? Status
        {
            get => status;
            set { status = value; OnPropertyChanged("Status"); }
        }

        /// <summary>
        /// Only LoadFromElement fills this list, and it appends to it.
        /// </summary>
        public List<string> Attachments { get; } = new List<string>();

        public bool HasAttachments { get; set; }

        public StructureObjectParameterView ParameterCollection { get; set; }

        public virtual bool HavingInstrumentData => false;

        public abstract int ObjectOrder { get; }

        public abstract string ObjectPresenter { get; }

        public abstract void CreateEmptyXMLElement();

        public abstract void CreateXMLElement();

        /// <summary>
        /// Takes over another node's values under IsLoading, with a deep copy of its element (the two share no XML).
        /// </summary>
        public virtual void Update(ITreeViewData data)
        {
            IsLoading = true;
            // Copying the other element means data.Element must not be null, because XElement's
            // copy constructor throws on null. Attachments, Children and ObjectOwner aren't taken
            // over.
            Element = new XElement(data.Element);
            Name = data.Name;
            Id = data.Id;
            OriginalId = data.OriginalId;
            ObjectID = data.ObjectID;
            ParentID = data.ParentID;
            Comment = data.Comment;
            Status = data.Status;
            IsLoading = false;
        }

        public abstract UserData GetUserData();

        public abstract Instruments GetInstrumentInfo();

        public virtual string GetDetailsForHoveredNode()
        {
            return Name;
        }

        public XElement ToXML()
        {
            // This returns the live element, so changes made to it change this node's XML.
            return Element;
        }

        /// <summary>
        /// Takes the node's values from its element (as it stands in DataSource.padf) without raising changes.
        /// </summary>
        public void LoadFromElement(XElement element, string parentId)
        {
            IsLoading = true;
            Element = element;
            Id = (string)element.Attribute(MStructure.Id.StringValue);
            // OriginalId keeps the id as it was read, and later Id changes don't affect it.
            OriginalId = Id;
            // A missing or non-numeric ObjectID loads as 0.
            ObjectID = int.TryParse((string)element.Element(MStructure.ObjectID.StringValue), out int objectId) ? objectId : 0;
            // A parentId the caller passes wins over the ParentID child of the element.
            ParentID = parentId ?? (string)element.Element(MStructure.ParentID.StringValue);
            Name = (string)element.Element(MStructure.Name.StringValue);
            Comment = (string)element.Element(MStructure.Comment.StringValue);
            // The stored integer is cast to GeneralStatus without a range check. A missing or
            // non-numeric Status loads as null.
            Status = int.TryParse((string)element.Element(MStructure.Status.StringValue), out int statusValue) ? (GeneralStatus?)statusValue : null;
            // Every Attachment child of every Attachments element is taken.
            Attachments.AddRange(element.Elements(MStructure.Attachments.StringValue).Elements(MStructure.Attachment.StringValue).Select(a => a.Value));
            // HasAttachments is set only here, from the count after loading.
            HasAttachments = Attachments.Count > 0;
            IsLoading = false;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// The parameters of a node as they are edited on screen.
    /// </summary>
    public class StructureObjectParameterView
    {
        public PropertyParameterCollection PropertyParameterCollection { get; set; }
    }
}
