using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using InterLayer.BaseClasses.Formulas;
using InterLayer.BaseClasses.Regions;
using InterLayer.Common;
using InterLayer.Common.CommonSimpleNodes;
using InterLayer.Common.Statuses;
using InterLayer.Common.UnitsAndPrefixes;
using InterLayer.Core;
using InterLayer.LanguageSupport;
using InterLayer.Parameters;
using Manager.AppUtility;
using Manager.Database.Interfaces;
using Manager.Util;

namespace Manager.Database.GUIDataHelper
{
    /// <summary>
    /// What the view values of a measurement share: the stored Value and the edited TempValue, their statuses,
    /// the category and whether it is shown; the definition part comes from the derived value.
    /// </summary>
    /// <summary>
    /// A view value of any kind, as the measurement's view reads and writes it.
    /// </summary>
    internal interface IDefinitionView
    {
        string Name { get; }

        object Value { get; set; }

        object TempValue { get; set; }

        GeneralStatusWraper Status { get; set; }

        GeneralStatusWraper TempStatus { get; set; }

        int ObjectDefinitionId { get; }

        BaseObjectFormulas Formulas { get; }

        UnitAndPrefix UnitAndPrefix { get; }

        GlobalParameterDataType ValueType { get; }
    }

    [Serializable]
    public abstract class MvvObject<T> : IMeasurementViewValue, IDefinitionView where T : MvvObject<T>
    {
        private List<CaptionNamePair> attributes;

        public ObjectFunctionViewData ObjFunctionViewData { get; set; }

        public SimpleRegion Region { get; set; }

        public string Category { get; set; }

        public DataHelper.CategoryIndex CategoryIndex { get; set; }

        public string Name { get; set; }

        public object Value { get; set; }

        public object TempValue { get; set; }

        public GeneralStatusWraper Status { get; set; } = new GeneralStatusWraper(GeneralStatus.Nothing);

        public GeneralStatusWraper TempStatus { get; set; } = new GeneralStatusWraper(GeneralStatus.Nothing);

        public bool Visible { get; set; }

        public bool Editable { get; set; }

        /// <summary>
        /// Valid in the region of the view.
        /// </summary>
        public bool Available { get; set; }

        /// <summary>
        /// The value a chosen option of this one opens.
        /// </summary>
        public IMeasurementViewValue ChildViewValue { get; set; }

        public abstract BaseCoreEntity GetObjectDefinition();

        public abstract string ObjectPresenter { get; }

        public abstract int ObjectDefinitionId { get; }

        public abstract SimpleNodes Values { get; }

        public abstract SimpleNodes DefaultValues { get; }

        public abstract bool HasValues { get; }

        public abstract bool VisibleByDefintion { get; }

        public abstract bool AllowCutomValues { get; }

        public abstract bool HasStatus { get; }

        public abstract string Caption { get; }

        public abstract string GetCaption(Language language);

        public abstract BaseObjectFormulas Formulas { get; }

        public abstract UnitAndPrefix UnitAndPrefix { get; }

        public abstract GlobalParameterDataType ValueType { get; }

        /// <summary>
        /// The options valid in the region, shown by caption (a number in the current culture) and kept by key.
        /// </summary>
        public virtual List<CaptionNamePair> Attributes
        {
            get
            {
                if (Values == null)
                {
                    return null;
                }
                if (attributes == null)
                {
                    attributes = Values.GetByRegion(Region, !Constants.Nadstandard).Where(x => !x.IsObsolete)
                        .Select(node => new CaptionNamePair(new StoredValue(node.GetCaption(ObjFunctionViewData?.Language, false)).ToString(CultureInfo.CurrentCulture, true), node.KeyStringName))
                        .ToList();
                }
                return attributes;
            }
        }

        public virtual SimpleNode GetDefaultValue()
        {
            return DefaultValues.GetByRegion(Region, !Constants.Nadstandard).FirstOrDefault();
        }
    }

    /// <summary>
    /// A view value without status whose definition is a parameter or limit definition.
    /// </summary>
    [Serializable]
    public abstract class MvvDefinedObject<T, TDefinition> : MvvObject<T>
        where T : MvvObject<T>
        where TDefinition : ParameterBase<TDefinition>
    {
        protected abstract TDefinition Definition { get; }

        public override BaseCoreEntity GetObjectDefinition() => Definition;

        public override int ObjectDefinitionId => Definition.Id;

        public override SimpleNodes Values => Definition?.Values;

        public override SimpleNodes DefaultValues => Definition.DefaultValues;

        public override bool HasValues => Definition.Values.Count > 0;

        public override bool VisibleByDefintion => Definition.PcVisibleLocal;

        public override bool AllowCutomValues => Definition.AllowCustomValues;

        public override bool HasStatus => false;

        public override string Caption => Definition.Caption;

        public override string GetCaption(Language language) => Definition.GetCaption(language, false);

        public override BaseObjectFormulas Formulas => Definition.Formulas;

        public override UnitAndPrefix UnitAndPrefix => Definition.UnitAndPrefix;

        public override GlobalParameterDataType ValueType => Definition.ValueDataType;
    }
}
