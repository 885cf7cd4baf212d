/*
 * Wraps one structure object of the tree view around its XML element, keeping that element in step
 * with property changes and merging updates received from elsewhere. Property setters route
 * through OnPropertyChanged, which writes the changed value into Element unless IsLoading is set.
 * Constructors and the update path set IsLoading, so bulk copies don't write back field by field.
 * Update and UpdatePAT both replace Element with a copy of the received one and re-add local
 * attachments; UpdatePAT also keeps the lower retest period and the later test date found in
 * either copy. Parameter values live as Parameter children of a Parameters element, read and
 * written by id through GetXElementValue and UpdateXElementValue.
 */
using Ion.Tools.Results;
using InterLayer.DBParameters.DataSets.StructureObjects;
using InterLayer.DBParameters.DataSets.StructureParameters;
using InterLayer.InterLayer;
using Manager.Database.GUIDataHelper;
using Manager.Database.Interfaces;
using Manager.Util;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Manager.AppUtility;
using Manager.Database.GUIDataHelper.Collections;
using PhyInterface.StructureTranslator.Helpers;

namespace Manager.Database
{
    public class TVDStructureObject : TreeViewData
    {
        /// <summary>
        /// Parameter ids used to look up entries in the Parameters section; the helpers call
        /// ToString on them because ids are stored as string attributes.
        /// </summary>
        private const int RetestPeriodParameterId = 215;
        private const int TestedParameterId = 261;
        private const int RetestDateParameterIdValue = 257;

        public string RetestDateParameterId
        {
            get;
            set;
        }

        private DateTime? retestDate;
        /// <summary>
        /// The setter notifies through the override, which stays silent during loading and has no
        /// XML case for this name, so the value is never written to Element.
        /// </summary>
        public DateTime? RetestDate
        {
            get
            {
                return retestDate;
            }
            set
            {
                retestDate = value;

                OnPropertyChanged("RetestDate");
            }
        }

        public override int ObjectOrder
        {
            get { return 1; }
        }

        public override string ObjectPresenter
        {
            get
            {
                // Display key built from the definition id, e.g. ObjectID 12 gives "S12".
                return "S" + ObjectID;
            }
        }

        protected override void OnPropertyChanged(string propertyName)
        {
            // While IsLoading is true, subscribers are not notified and Element is not updated;
            // bulk copies rely on this to set many properties without touching the XML.
            if (IsLoading) return;

            base.OnPropertyChanged(propertyName);

            switch (propertyName)
            {
                case "Status":
                    if (Element != null)
                    {
                        try
                        {
                            // Status is written as its integer value; a failure here is logged
                            // with its stack trace instead of interrupting the property change.
                            Element.SetElementValue(MStructure.Status.StringValue, (int)Status.Value);
                        }
                        catch (Exception e)
                        {
                            MLogger.WriteError(e.StackTrace, true);
                        }
                    }
                    break;
                case "Comment":
                    if (Element != null)
                    {
                        Element.SetElementValue(MStructure.Comment.StringValue, Comment);
                    }
                    break;
                case "ParentID":
                    if (Element != null)
                    {
                        Element.SetElementValue(MStructure.ParentID.StringValue, ParentID);
                    }
                    break;
                case "Id":
                    if (Element != null)
                    {
                        // Id is the only property stored as an attribute of the element rather
                        // than as a child element.
                        Element.SetAttributeValue(MStructure.Id.StringValue, Id);
                    }
                    break;
                // DataOwner changes are notified but not mirrored into the XML.
                case "DataOwner":
                    break;
                case "Name":
                    if (Element != null)
                    {
                        Element.SetElementValue(MStructure.Name.StringValue, Name);
                        // Besides the XML, the naming parameter of the definition for ObjectID is
                        // kept equal to Name, so editing Name also updates that parameter's value
                        // in the parameter collection.
                        if (ParameterCollection != null)
                        {
                            StructureParameter nameParameter = IntLayer.StructureObjects.GetById(ObjectID).ObjectNamingParameter;
                            if (nameParameter != null)
                            {
                                var nameProperty = ParameterCollection.PropertyParameterCollection.FirstOrDefault(x => x.ParameterDefinition?.Id == nameParameter.Id);
                                if (nameProperty != null)
                                {
                                    nameProperty.Value = Name;
                                }
                            }
                        }
                    }
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Sets the Value child of the Parameter whose Id attribute equals parameterId, and appends
        /// a new Parameter when none matches; when Element has no Parameters section the call
        /// writes nothing at all.
        /// </summary>
        public void UpdateXElementValue(string parameterId, object value)
        {
            XElement newElement = null;
            //Parameters are not mandatory in the Structure file (e.g. the standard parameters section is not required to be present)
            //So test for the presence of the parameters element
            if (Element.Element(MStructure.Parameters.StringValue) != null)
            {
                newElement = Element.Element(MStructure.Parameters.ToString()).Elements(MStructure.Parameter.ToString()).FirstOrDefault(el => ((string)el.Attribute(MStructure.Id.ToString())).Equals(parameterId));
                if (newElement != null)
                {
                    newElement.SetElementValue(MStructure.Value.StringValue, (object)value);
                }
                else
                {
                    newElement = new XElement(MStructure.Parameter.ToString());
                    newElement.SetAttributeValue(MStructure.Id.ToString(), parameterId);
                    newElement.SetElementValue(MStructure.Value.StringValue, (object)value);
                    Element.Element(MStructure.Parameters.ToString()).Add(newElement);
                }
            }
        }

        /// <summary>
        /// Returns the text of the Parameter with the given id, or an empty string when either the
        /// Parameters section or that parameter is absent, so callers never get null.
        /// </summary>
        public string GetXElementValue(string parameterId)
        {
            if (Element.Element(MStructure.Parameters.StringValue) == null)
            {
                return string.Empty;
            }
            XElement e = Element.Element(MStructure.Parameters.ToString()).Elements(MStructure.Parameter.ToString()).FirstOrDefault(el => ((string)el.Attribute(MStructure.Id.ToString())).Equals(parameterId));

            return e?.Value ?? string.Empty;
        }

        /// <summary>
        /// Sets ObjectOwner to the instance itself; the overload taking objectId also records the
        /// structure object definition id.
        /// </summary>
        public TVDStructureObject(string id, string parentId)
            : base(id, parentId)
        {
            ObjectOwner = this;
        }

        public TVDStructureObject(int objectId, string id, string parentId)
            : this(id, parentId)
        {
            ObjectID = objectId;
        }

        public TVDStructureObject()
        {
            ObjectOwner = this;
        }

        /// <summary>
        /// Element is deep-copied with the XElement copy constructor, so edits to the copy don't
        /// reach the source element. IsLoading keeps the setters from writing into that element,
        /// and when the source has no name the cached default caption for ObjectID is used.
        /// </summary>
        public TVDStructureObject(TVDStructureObject data)
        {
            IsLoading = true;
            Element = new XElement(data.Element);

            Name = data.Name;

            Id = data.Id;
            OriginalId = data.OriginalId;

            ObjectID = data.ObjectID;
            ParentID = data.ParentID;

            Comment = data.Comment;
            Status = data.Status;
            if (string.IsNullOrEmpty(Name))
            {
                Name = GetDefaultCaption(ObjectID);
            }
            IsLoading = false;

        }

        public override void CreateEmptyXMLElement()
        {
            // Creates the root with an empty Parameters child, so UpdateXElementValue has a
            // section to append parameters to.
            Element = new XElement(MStructure.StructureObject.StringValue);
            Element.SetElementValue(MStructure.Parameters.StringValue, "");
        }

        public override void CreateXMLElement()
        {
            Element = GUIDataHelper.TreeViewDataMask.CreateXMLStructureObject(this);
        }

        /// <summary>
        /// Tooltip text made of the definition caption, the name and the comment on separate lines;
        /// any exception is logged and an empty string returned.
        /// </summary>
        public override string GetDetailsForHoveredNode()
        {
            try
            {
                return IntLayer.StructureObjects.FirstOrDefault(o => o.Id == ObjectID).Caption + Environment.NewLine + Name + Environment.NewLine + Comment;
            }
            catch (Exception e)
            {
                MLogger.WriteError("error on writeing hovered node info", e, true);
            }

            return "";
        }

        /// <summary>
        /// Called by Update and UpdatePAT. IsLoading is held for the whole merge, so the property
        /// assignments at the end only copy values and do not rewrite the new element.
        /// </summary>
        private void UpdateWithReceivedData(ITreeViewData data, bool isPatWorkspace)
        {
            IsLoading = true;

            // Synchronize incoming attachments with the local ones
            var incomingAttachmentsNormalized = Element.Descendants(MStructure.Attachment.StringValue)
                .Concat(data.Element.Descendants(MStructure.Attachment.StringValue)) // TFSID:3400 Attachments deleted from manager are restored after leaving and reentering project
                .Select(x => MPath.NormalizePath(x.Value))
                .Where(v => !string.IsNullOrWhiteSpace(v))
                .Distinct(StringComparer.CurrentCultureIgnoreCase)
                .Select(v => new XElement(MStructure.Attachment.StringValue, v))
                .ToList();

            if (isPatWorkspace) //preserve original values for some parameters
            {
                //... if any of these parameters has a lower value then take that value
                Result<int> retestValue = GetRetestPeriod(this, data as TVDStructureObject);
                Result<DateTime> latestTestDate = GetLatestTestDate(this, data as TVDStructureObject);

                Element = new XElement(data.Element);

                // Written into the new element; nothing is stored when that element has no
                // Parameters section.
                if (retestValue.IsSuccess)
                    SetRetestPeriod(this, retestValue.Value);

                if (latestTestDate.IsSuccess)
                    // then take only date part - it is applicable criteria for the [RetestDate] parameter in the Registration Object structure tab
                    SetTestDate(this, latestTestDate.Value, retestValue.IsSuccess ? retestValue.Value : (int?)null);
            }
            else
            {
                Element = new XElement(data.Element);
            }

            // TFSID: 4131 Files with uppercase extensions are not uploaded to the TIS
            foreach (var item in Element.Descendants(MStructure.Attachment.StringValue))
            {
                item.Value = MPath.NormalizePath(item.Value);
            }

            // Ensures an Attachments container exists before merged entries are appended to it.
            if (Element.Element(MStructure.Attachments.StringValue) == null)
            {
                Element.SetElementValue(MStructure.Attachments.StringValue, "");
            }

            // The set uses a case-insensitive comparer, so a gathered path that differs from an
            // existing one only in letter case counts as present and is not added again.
            var existingNormalized = new HashSet<string>(
                Element.Descendants(MStructure.Attachment.StringValue)
                       .Select(a => MPath.NormalizePath(a.Value)),
                StringComparer.CurrentCultureIgnoreCase);

            var toAddNormalized = incomingAttachmentsNormalized
                .Select(a => MPath.NormalizePath(a.Value))
                .Where(v => !string.IsNullOrWhiteSpace(v) && !existingNormalized.Contains(v))
                .Distinct(StringComparer.CurrentCultureIgnoreCase)
                .Select(v => new XElement(MStructure.Attachment.StringValue, v))
                .ToList();

            Element.Element(MStructure.Attachments.StringValue)?.Add(toAddNormalized);

            Name = data.Name;

            Id = data.Id;
            OriginalId = data.OriginalId;

            ObjectID = data.ObjectID;
            ParentID = data.ParentID;

            Comment = data.Comment;
            Status = data.Status;

            // The in-memory Attachments list is merged separately from the XML: received entries
            // not already in the list (compared with !=) are appended, and then HasAttachments is
            // recomputed.
            MList.AddRange(Attachments, data.Attachments.Where(x => Attachments.All(x2 => x2 != x)).ToList());
            HasAttachments = Attachments.Count > 0;

            IsLoading = false;
        }

        /// <summary>
        /// Plain update: the received element replaces the local one, apart from the merged
        /// attachments.
        /// </summary>
        public override void Update(ITreeViewData data)
        {
            UpdateWithReceivedData(data, false);
        }

        /// <summary>
        /// Update variant that also keeps the lower retest period and the later test date of the
        /// two copies.
        /// </summary>
        public void UpdatePAT(ITreeViewData data)
        {
            UpdateWithReceivedData(data, true);
        }

        public override UserData GetUserData()
        {
            // Structure objects return no user data; callers receive null.
            return (null);
        }

        public override Instruments GetInstrumentInfo()
        {
            // Structure objects return no instrument info; callers receive null.
            return (null);
        }

        /// <summary>
        /// Per-process cache of captions keyed only by definition id and filled on first lookup in
        /// the current language; empty captions for unknown ids are cached as well.
        /// </summary>
        private static readonly ConcurrentDictionary<int, string> captions = new ConcurrentDictionary<int, string>();

        public static string GetDefaultCaption(int structureObjectId)
        {
            string caption;
            //try to find it in a dictionary
            if (!captions.TryGetValue(structureObjectId, out caption))
            {
                var structObject = IntLayer.StructureObjects.FirstOrDefault(item => item.Id.Equals(structureObjectId));
                string strCaption = structObject?.GetCaption(Constants.CurrentLanguage, false) ?? ""; // leave empty if not found
                captions[structureObjectId] = strCaption;
                return strCaption;
            }

            return caption;
        }

        /// <summary>
        /// Succeeds whenever the retest period parameter has non-empty text, which is then parsed
        /// as an int.
        /// </summary>
        private static Result<int> FindRetestPeriodIfPresent(TVDStructureObject so)
        {
            var retestPeriod = so.GetXElementValue(RetestPeriodParameterId.ToString()) ?? string.Empty;
            if (!string.IsNullOrEmpty(retestPeriod))
            {
                int.TryParse(retestPeriod, out int value);
                return Result.Ok(value);
            }

            return Result.Fail<int>("Retest value not found");
        }
        /// <summary>
        /// Combines the two lookups: when both are present the minimum wins (12 and 6 give 6), when
        /// one is present that value is used, and when neither is present the result is a failure.
        /// </summary>
        private static Result<int> GetRetestPeriod(TVDStructureObject original, TVDStructureObject received)
        {
            Result<int> originalResult = FindRetestPeriodIfPresent(original);
            Result<int> receivedResult = FindRetestPeriodIfPresent(received);

            if (originalResult.IsSuccess && receivedResult.IsSuccess)
            {
                var minValue = originalResult.Value > receivedResult.Value ? receivedResult.Value : originalResult.Value;
                return Result.Ok(minValue);
            }
            else if (originalResult.IsSuccess && !receivedResult.IsSuccess)
                return Result.Ok(originalResult.Value);
            else if (!originalResult.IsSuccess && receivedResult.IsSuccess)
                return Result.Ok(receivedResult.Value);
            return Result.Fail<int>("Retest value not found");
        }

        public static void SetRetestPeriod(TVDStructureObject so, int value)
        {
            // Goes through UpdateXElementValue, so the parameter is added if it is missing.
            so.UpdateXElementValue(RetestPeriodParameterId.ToString(), value);
        }

        private static Result<DateTime> GetLatestMeasurementTestDate(TVDStructureObject so)
        {
            
            // Only definitions that list the tested parameter support a test date; all others fail
            // with a distinct message.
            if (IntLayer.StructureObjects.FirstOrDefault(x => x.Id == so.ObjectID)?.Parameters.Any(x => x.Parameter.Id == TestedParameterId) == true)
            {
                // Candidates are the Value of each measurement parameter whose Id attribute is
                // "1", plus the first IT_DateTime of each inspection test. Text that
                // DateTime.TryParse rejects is dropped, and the latest remaining date wins.
                var dates = so.Element.Descendants(MStructure.Measurement.StringValue)
                   .SelectMany(m => m.Descendants(MStructure.MeasurementParameter.StringValue)
                                     .Where(p => p.Attribute(MStructure.Id.StringValue)?.Value == "1"))
                   .Select(p => p.Descendants(MStructure.Value.StringValue).FirstOrDefault()?.Value)
                   .Concat(so.Element.Descendants(MStructure.InspectionTest.StringValue)
                                      .Select(inspection => inspection.Descendants(MStructure.IT_DateTime.StringValue)
                                                                       .FirstOrDefault()?.Value))
                   .Select(dateStr => DateTime.TryParse(dateStr, out var dt) ? (DateTime?)dt : null)
                   .Where(dt => dt.HasValue)
                   .OrderByDescending(dt => dt.Value);

                DateTime? latest = dates.FirstOrDefault();
                
                if (!latest.HasValue)
                {
                    return Result.Fail<DateTime>("TestDate not found");
                }
                return Result.Ok(latest.Value);
            }
            else
            {
                return Result.Fail<DateTime>("TestDate not supported");
            }
        }

        private static void SetTestDate(TVDStructureObject structureObject, DateTime testDateTime, int? retestPeriodInMonths = null)
        {
            // Keeps only the text before the first space of the formatted value, i.e. the date
            // part.
            var testDate = ElsalixDateTimeHelper.ToElsalixDateTime(testDateTime.Date).Split(' ').First();
            structureObject.UpdateXElementValue(TestedParameterId.ToString(), testDate);

            if (retestPeriodInMonths.HasValue)
            {
                // AddMonths clamps to the last day of a shorter target month; the retest date is
                // stored in the full formatted form, unlike the test date.
                var retestDate = testDateTime.Date.AddMonths(retestPeriodInMonths.Value);
                structureObject.UpdateXElementValue(RetestDateParameterIdValue.ToString(), ElsalixDateTimeHelper.ToElsalixDateTime(retestDate.Date));
            }
        }

        /// <summary>
        /// Mirror of GetRetestPeriod that keeps the later date: when both copies have test dates,
        /// the newer one is returned.
        /// </summary>
        private Result<DateTime> GetLatestTestDate(TVDStructureObject original, TVDStructureObject received)
        {
            Result<DateTime> originalResult = GetLatestMeasurementTestDate(original);
            Result<DateTime> receivedResult = GetLatestMeasurementTestDate(received);

            if (originalResult.IsSuccess && receivedResult.IsSuccess)
            {
                var maxValueDate = originalResult.Value < receivedResult.Value ? receivedResult.Value : originalResult.Value;
                return Result.Ok(maxValueDate);
            }
            else if (originalResult.IsSuccess && !receivedResult.IsSuccess)
                return Result.Ok(originalResult.Value);
            else if (!originalResult.IsSuccess && receivedResult.IsSuccess)
                return Result.Ok(receivedResult.Value);

            return Result.Fail<DateTime>("Test date value not found");
        }
    }
}
