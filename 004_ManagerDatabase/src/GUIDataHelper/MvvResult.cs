/*
 * Wraps a measurement result definition for the view layer, pairing it with a region, a limit
 * collection, and a temporary value and status. One constructor links it to its view data. The
 * other copies another MvvResult, recursing into its child and taking the source value as both the
 * value and the temp value. Most properties pass straight through to ObjectDefinition, so they
 * throw while it is unset. SetTempStatus derives the temporary status by checking the temp value
 * against each visible limit; for a Limits entry, it instead makes every result that uses it
 * recompute.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using Manager.Database.Interfaces;
using Manager.Database.StructureDefinition;
using Manager.Database.Rules;

using InterLayer.Core;
using InterLayer.Common.CommonSimpleNodes;
using InterLayer.BaseClasses.Regions;
using InterLayer.Common.UnitsAndPrefixes;
using InterLayer.BaseClasses.Formulas;
using InterLayer.Common.Statuses;
using InterLayer.Measurements.DataSets.Result;
using PhyInterface.SelectionList.Default;
using InterLayer.LanguageSupport;
using System.Reflection.Emit;
using InterLayer.Measurements.DataSets.Data;
using Manager.Util;
using Manager.AppUtility;
using InterLayer.Common;
using InterLayer.BaseClasses;

namespace Manager.Database.GUIDataHelper
{
    [Serializable]
    public class MvvResult : MvvObject<MvvResult>, IDefinitionBlock<MeasurementResult>
    {
        private MvvLimitCollection limits;
        /// <summary>
        /// Built on the first read of Attributes and kept from then on, so later changes to Region
        /// or ObjectDefinition do not rebuild it.
        /// </summary>
        private List<CaptionNamePair> attributes;
        public MvvResult(ObjectFunctionViewData ofvd, SimpleRegion region)
        {
            ObjFunctionViewData = ofvd;
            Region = region;
            limits = new MvvLimitCollection(region);
        }

        /// <summary>
        /// Copy constructor: mvv must be a non-null MvvResult, and any other input throws
        /// ArgumentNullException. Limits are not taken from the source; a new collection is created
        /// for the given region.
        /// </summary>
        public MvvResult(IMeasurementViewValue mvv, SimpleRegion region, Language language = null)
        {
            if (mvv == null)
                throw new ArgumentNullException();

            Region = region;

            limits = new MvvLimitCollection(region);

            MvvResult result = null;

            if (mvv is MvvResult)
                result = mvv as MvvResult;
            else
                throw new ArgumentNullException();

            ObjFunctionViewData = result.ObjFunctionViewData;
            Category = result.Category;
            CategoryIndex = (DataHelper.CategoryIndex)result.CategoryIndex;
            Editable = mvv.Editable;
            // The child is copied recursively with the same region and language, so a chain of
            // children is copied down to its end.
            if (result.ChildViewValue != null) ChildViewValue = new MvvResult(result.ChildViewValue, region, language);
            Name = result.Name;
            ObjectDefinition = result.ObjectDefinition;
            if (result.ObjFunctionViewData.SelFromFileObj != null)
            {
                // The selection-from-file object is rebuilt for the new region. The assignment
                // goes through ObjFunctionViewData, which was just taken from the source.
                ObjFunctionViewData.SelFromFileObj = new SelectionFromFileAttributesObject(result.ObjFunctionViewData.SelFromFileObj, region);
            }
            Status = result.Status;
            TempStatus = result.TempStatus;
            // TempValue starts from the source's Value rather than its TempValue, while TempStatus
            // is copied as it is.
            TempValue = result.Value;
            Value = result.Value;
            Visible = result.Visible;
            Available = result.Available;
        }

        public MvvLimitCollection Limits
        {
            get { return limits; }
            set { limits = value; }
        }

        public MeasurementResult ObjectDefinition
        {
            get;
            set;
        }

        public override BaseCoreEntity GetObjectDefinition()
        {
            return ObjectDefinition;
        }

        /// <summary>
        /// Presents the result as R followed by its id, so id 12 gives R12. ObjectDefinition must
        /// be set.
        /// </summary>
        public override string ObjectPresenter
        {
            get
            {
                return "R" + ObjectDefinition.Id.ToString();
            }
        }

        public override SimpleNodes Values
        {
            get
            {
                return ObjectDefinition != null ?
                                                ObjectDefinition.Values :
                                                null;
            }
        }
        public override List<CaptionNamePair> Attributes
        {
            get
            {
                if (ObjectDefinition != null)
                {
                    if (attributes == null)
                    {
                        attributes = new List<CaptionNamePair>();
                        // Only nodes for the region that are not obsolete are listed. Each pair
                        // takes the node caption, formatted in the current culture through
                        // StoredValue, and the node's key name.
                        foreach (SimpleNode node in ObjectDefinition.Values.GetByRegion(Region, !Constants.Nadstandard).Where(x => !x.IsObsolete))
                            attributes.Add(new CaptionNamePair(new StoredValue(node.GetCaption(ObjFunctionViewData?.Language, false)).ToString(CultureInfo.CurrentCulture, true), node.KeyStringName));
                    }
                    return attributes;
                }
                else
                    return null;
            }
        }

        public override bool VisibleByDefintion
        {
            get
            {
                return ObjectDefinition.PcVisibleLocal;
            }
        }

        public override bool AllowCutomValues
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Recomputes TempStatus from TempValue and the visible limits. A result in the Limits
        /// category does not change its own status. Instead, every MvvResult in the same view data
        /// whose limits include this object's definition id recomputes its status. With no
        /// TempValue, the status is good indication.
        /// </summary>
        public void SetTempStatus()
        {
            GeneralStatusWraper tempStatus = new GeneralStatusWraper(GeneralStatus.GoodIndication);
            GeneralStatusWraper generalStatusWraper = new GeneralStatusWraper(GeneralStatus.GoodIndication);

            MvvLimitCollection mvvLimits = Limits;

            if (CategoryIndex == DataHelper.CategoryIndex.Limits)
            {
                foreach (MvvResult mr in ObjFunctionViewData.Values.Where(x => x is MvvResult && (x as MvvResult).Limits.Any(y => y.ObjectDefinitionId == ObjectDefinitionId)))
                {
                    mr.SetTempStatus();
                }
            }
            else
            {
                if (TempValue != null)
                {
                    // Statuses are folded with CommonData.CompareWith, starting from good
                    // indication, so hidden limits and limits without a temp value do not count.
                    foreach (MvvLimit l in mvvLimits.Where(x => x.Visible))
                    {
                        if (l.TempValue != null)
                        {
                            string comparer = l.ObjectDefinition.Comparer;

                            // The comparer's general rule gives the first status. For > and < it
                            // is replaced by the dedicated above-limit and below-limit rules,
                            // while none logs an error and keeps the general result.
                            generalStatusWraper = StatusRules.ParseComparer(comparer).GetStatus(new StoredValue(l.TempValue.ToString()), TempValue);

                            switch (comparer)
                            {
                                case ">":
                                    generalStatusWraper = new AboveLimitStatusRule().GetStatus(l.TempValue, TempValue);
                                    break;
                                case "<":
                                    generalStatusWraper = new BelowLimitStatusRule().GetStatus(l.TempValue, TempValue);
                                    break;
                                case "none":
                                    MLogger.WriteError("Not implementet \\none\\ comparer", true);
                                    break;
                                default:
                                    break;
                            }

                            tempStatus = CommonData.CompareWith(tempStatus, generalStatusWraper);
                        }
                    }

                    TempStatus = tempStatus;
                }
                else
                {
                    TempStatus = new GeneralStatusWraper(GeneralStatus.GoodIndication);
                }
            }
        }
        public override int ObjectDefinitionId
        {
            get {  return ObjectDefinition.Id; }
        }

        public override bool HasValues
        {
            get { return ObjectDefinition.Values.Count > 0; }
        }

        public override SimpleNodes DefaultValues
        {
            get
            {
                return ObjectDefinition.DefaultValues;
            }
        }

        public override string Caption
        {
            get
            {
                return ObjectDefinition.Caption;
            }
        }

        public override string GetCaption(Language language)
        {
            return ObjectDefinition.GetCaption(language, false);
        }

        public override BaseObjectFormulas Formulas
        {
            get { return ObjectDefinition.Formulas; }
        }

        public override UnitAndPrefix UnitAndPrefix
        {
            get { return ObjectDefinition.UnitAndPrefix; }
        }

        /// <summary>
        /// Returns the first default value for the region, or null when none matches.
        /// </summary>
        public override SimpleNode GetDefaultValue()
        {
            return DefaultValues.GetByRegion(Region, !Constants.Nadstandard).FirstOrDefault();
        }

        public override bool HasStatus
        {
            get
            {
                return true;
            }
        }

        public override GlobalParameterDataType ValueType
        {
            get
            {
                return ObjectDefinition.ValueDataType;
            }
        }
    }
}
