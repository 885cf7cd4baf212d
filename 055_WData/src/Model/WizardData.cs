using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Manager.Database.GUIDataHelper;
using Manager.Database.Interfaces;
using WData.Interfaces;

namespace WData
{
    /// <summary>
    /// What a report plug-in made of the project for one certificate: its objects in page order, with the project
    /// tree they came from.
    /// </summary>
    public class WizardData
    {
        public WizardDataHeader Header { get; set; } = new WizardDataHeader();

        public Predicate<ITreeViewData> ReportFilter { get; set; }

        public RecursiveTreeViewdataCollection RecursiveTVDColl { get; set; }

        /// <summary>
        /// The objects of the report; the host asks the plug-in for the pages of each, in this order.
        /// </summary>
        public List<IWizardObject> WizardStructureObjectList { get; } = new List<IWizardObject>();

        /// <summary>
        /// Settings the user chose for the whole report (e.g. hiding the own logo).
        /// </summary>
        public List<GuiSettingData> WizardGuiSettings { get; } = new List<GuiSettingData>();

        /// <summary>
        /// Values the user entered on one page only (by page index), used where the object has no value.
        /// </summary>
        public List<SavedByPageParameter> SavedByPageParameters { get; } = new List<SavedByPageParameter>();

        /// <summary>
        /// The elements of the tree nodes the report was made from.
        /// </summary>
        public List<XElement> StructureXML { get; } = new List<XElement>();

        /// <summary>
        /// Starts a new header for the certificate of that name.
        /// </summary>
        public void CreateHeader(string certificateName)
        {
            Header = new WizardDataHeader { CertificateName = certificateName };
        }
    }

    public class WizardDataHeader
    {
        public string CertificateName { get; set; }

        /// <summary>
        /// Ids of the tree nodes the report was made from.
        /// </summary>
        public List<string> CertificateCreatorId { get; } = new List<string>();
    }

    public class GuiSettingData
    {
        public GuiSettingData(string settingsParameterName, object value)
        {
            SettingsParameterName = settingsParameterName;
            Value = value;
        }

        public string SettingsParameterName { get; set; }

        public object Value { get; set; }
    }

    public class SavedByPageParameter
    {
        public SavedByPageParameter(int pageIndex, StoredData storedData)
        {
            PageIndex = pageIndex;
            StoredData = storedData;
        }

        public int PageIndex { get; set; }

        public StoredData StoredData { get; set; }
    }
}
