/*
 * Holds the program's saved settings: connection defaults, recent-file lists, remembered report
 * and export choices, certificate text, cloud login fields, print options, and a list that maps
 * each region to an instrument name and profile. InstrumentProfileDictionary finds entries by
 * matching both a region's Id and its ChildMaskValue, and its add-or-update and remove methods
 * both go through that same lookup. ApplicationSettingsPOCO is a bag of properties. Many of its
 * collection properties have no setter and create their collection the first time they are read,
 * so callers change the returned instance in place and cannot replace it.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Manager.Util;
using System.Drawing.Printing;
using System;
using InterLayer.BaseClasses.Regions;

namespace Manager.AppUtility
{
    /// <summary>
    /// A list, not a keyed dictionary, whose logical key is the pair (Region, ChildRegion); the
    /// methods below keep one entry per key, but a direct Add can still put in a duplicate that
    /// lookups never reach because only the first match is returned.
    /// </summary>
    [Serializable]
    public class InstrumentProfileDictionary : List<RegionInstrumentPair>
    {
        /// <summary>
        /// Walks the list in order and returns the first entry whose Region equals region.Id and
        /// whose ChildRegion equals region.ChildMaskValue, or null if none does; both parts must
        /// match, so the same Id with a different child mask is a different entry.
        /// </summary>
        public RegionInstrumentPair GetInstrumentForRegion(SimpleRegion region)
        {
            return this.FirstOrDefault(r => r.Region == region.Id && r.ChildRegion == region.ChildMaskValue);
        }

        /// <summary>
        /// Add-or-update: a new region gets a new entry at the end of the list, while a known
        /// region keeps its position and only has its name and profile overwritten. For example,
        /// calling it twice for the same region with profiles "A" then "B" leaves one entry holding
        /// "B".
        /// </summary>
        public void AddInstrumentForRegionIfNotPresent(string instrumentName, string profileName, SimpleRegion region)
        {
            var entry = GetInstrumentForRegion(region);
            if (entry == null)
            {
                // The constructor takes the child mask as an int, so ChildMaskValue is cast here,
                // and the new entry carries the same Id and mask that the lookup compares.
                entry = new RegionInstrumentPair(region.Id, (int)region.ChildMaskValue, instrumentName, profileName);
                Add(entry);
            }
            else
            {
                // The entry is changed in place, so any other code already holding this
                // RegionInstrumentPair sees the new name and profile too.
                entry.InstrumentName = instrumentName;
                entry.InstrumentProfile = profileName;
            }
        }

        /// <summary>
        /// Does nothing when no entry matches; when one does, only that first match is removed.
        /// </summary>
        public void ClearInstrumentForRegionIfPresent(SimpleRegion region)
        {
            var entry = GetInstrumentForRegion(region);
            if (entry != null)
            {
                Remove(entry);
            }
        }
    }

    /// <summary>
    /// Field-based serializable settings object: lazily created fields stay null until their
    /// property is first read, so an instance that was never read saves them as null and rebuilds
    /// them on the next get.
    /// </summary>
    [Serializable]
    public class ApplicationSettingsPOCO
    {
        // FOR STRENGTH
        private ScopeWorkDictionary scopeWorkDictionary;
        /// <summary>
        /// Created on first read; with no setter, callers can only change the collection that is
        /// returned.
        /// </summary>
        public ScopeWorkDictionary ScopeWorkDictionary
        {
            get
            {
                if (scopeWorkDictionary == null)
                {
                    scopeWorkDictionary = new ScopeWorkDictionary();
                }
                return scopeWorkDictionary;
            }
        }

        private InstrumentProfileDictionary instrumentProfileDictionary;
        /// <summary>
        /// Same lazy, get-only pattern as ScopeWorkDictionary; region-to-instrument lookups and
        /// updates go through the returned list's own methods.
        /// </summary>
        public InstrumentProfileDictionary InstrumentProfileDictionary
        {
            get
            {
                if (instrumentProfileDictionary == null)
                {
                    instrumentProfileDictionary = new InstrumentProfileDictionary();
                }
                return instrumentProfileDictionary;
            }
        }

        private string defaultInstrumentProfile;
        public string DefaultInstrumentProfile { get { return defaultInstrumentProfile; } set { defaultInstrumentProfile = value; } }
        private string defaultInstrumentName;
        public string DefaultInstrumentName { get { return defaultInstrumentName; } set { defaultInstrumentName = value; } }
        // FOR MATERIAL
        private int? defaultScope;
        public int? DefaultScope { get { return defaultScope; } set { defaultScope = value; } }



        /// <summary>
        /// These field initializers are the values a freshly constructed instance starts with,
        /// before any saved values are applied.
        /// </summary>
        private string lastUsedConnection = "Serial"; //Default
        public string LastUsedConnection { get { return lastUsedConnection; } set { lastUsedConnection = value; } }
        private string lastUsedComPort = "COM1"; //Default 
        public string LastUsedComPort { get { return lastUsedComPort; } set { lastUsedComPort = value; } }

        private bool isBluetooth = false;
        public bool IsBluetooth { get { return isBluetooth; } set { isBluetooth = value; } }

        /// <summary>
        /// Nullable, so "no lag stored yet" stays distinct from a stored value of zero.
        /// </summary>
        private int? lastUsedBlueToothLagInMs;
        public int? LastUsedBlueToothLagInMs { get => lastUsedBlueToothLagInMs; set => lastUsedBlueToothLagInMs = value; }

        //Default 
        private int? lastUsedEthernetPort = 5335;
        public int? LastUsedEthernetPort { get { return lastUsedEthernetPort; } set { lastUsedEthernetPort = value; } }
        private string lastUsedEthernetAddress = "127.0.0.1"; //Default 
        public string LastUsedEthernetAddress { get { return lastUsedEthernetAddress; } set { lastUsedEthernetAddress = value; } }

        /// <summary>
        /// Unlike the lazy properties, these lists are created at once and have public setters, so
        /// a caller can replace one; a null set here is returned as null, not rebuilt.
        /// </summary>
        private ObservableCollection<string> openFilters = new ObservableCollection<string>();
        public ObservableCollection<String> OpenFilters { get { return openFilters; } set { openFilters = value; } }
        private ObservableCollection<string> recentlyUsedFiles = new ObservableCollection<string>();
        public ObservableCollection<String> RecentlyUsedFiles { get { return recentlyUsedFiles; } set { recentlyUsedFiles = value; } }

        private ObservableCollection<string> recentlyUsedAutotestFiles = new ObservableCollection<string>();
        public ObservableCollection<String> RecentlyUsedAutotestFiles { get { return recentlyUsedAutotestFiles; } set { recentlyUsedAutotestFiles = value; } }

        private string lastUsedBaudRate = "Auto"; //Default
        public string LastUsedBaudRate { get { return lastUsedBaudRate; } set { lastUsedBaudRate = value; } }

        private LastUsedCollection lastUsedObjectParameters;
        /// <summary>
        /// Get-only with lazy creation: each read after the first returns the same instance, which
        /// callers fill in place.
        /// </summary>
        public LastUsedCollection LastUsedObjectParameters { get { if (lastUsedObjectParameters == null) { lastUsedObjectParameters = new LastUsedCollection(); } return lastUsedObjectParameters; } }

        private LastUsedCollection lastUsedMeasurementParameters;
        public LastUsedCollection LastUsedMeasurementParameters { get { if (lastUsedMeasurementParameters == null) { lastUsedMeasurementParameters = new LastUsedCollection(); } return lastUsedMeasurementParameters; } }

        private GlobalParameterCollection globalParameterCollection;
        public GlobalParameterCollection GlobalParameterColl { get { if (globalParameterCollection == null) { globalParameterCollection = new GlobalParameterCollection(); } return globalParameterCollection; } }

        private Dictionary<int, string> lastUsedAutotestcoll;
        /// <summary>
        /// Integer-keyed string map created on first read; assigning to an existing key through the
        /// indexer replaces its value.
        /// </summary>
        public Dictionary<int, string> LastUsedAutotestCollection { get { if (lastUsedAutotestcoll == null) { lastUsedAutotestcoll = new Dictionary<int, string>(); } return lastUsedAutotestcoll; } }


        private List<NameValuePair> _BasicReportFields = null;
        /// <summary>
        /// Contains for each single structure the fields that can be edited in the basic report pannel
        /// </summary>
        public List<NameValuePair> BasicReportFields { get { if (_BasicReportFields == null) { _BasicReportFields = new List<NameValuePair>(); } return _BasicReportFields; } }


        /// <summary>
        ///  Remembers last used report and his configuration for the RES file. Contains one report for each structure type.
        /// </summary>
        private Dictionary<int, LastUsedReport> _LastUsedReports = null;
        /// <summary>
        /// One report per integer key, since a Dictionary holds at most one value for each key; the
        /// Add method throws on a repeated key, while the indexer replaces the value.
        /// </summary>
        public Dictionary<int, LastUsedReport> LastUsedReports { get { if (_LastUsedReports == null) { _LastUsedReports = new Dictionary<int, LastUsedReport>(); } return _LastUsedReports; } }

        /// <summary>
        ///  Remembers last used export configuration for the RES file. Contains one configuration for each structure type.
        /// </summary>
        private LastUsedExportCollection _LastUsedExport = null;
        public LastUsedExportCollection LastUsedExports { get { if (_LastUsedExport == null) { _LastUsedExport = new LastUsedExportCollection(); } return _LastUsedExport; } }

        private Dictionary<int, string> autotestGroupPicker;
        /// <summary>
        /// Another lazily created int-to-string map, separate from LastUsedAutotestCollection even
        /// though the two have the same shape.
        /// </summary>
        public Dictionary<int, string> AutotestGroupPicker { get { if (autotestGroupPicker == null) { autotestGroupPicker = new Dictionary<int, string>(); } return autotestGroupPicker; } }

        /// <summary>
        /// Starts as an empty string rather than null, so readers of Operator and Location get ""
        /// until a value is set.
        /// </summary>
        private string op = "";
        /// <summary>
        /// the operator for the certificates
        /// </summary>
        public string Operator { get { return op; } set { op = value; } }
        private string location = "";
        /// <summary>
        /// the location for the certificates
        /// </summary>
        public string Location { get { return location; } set { location = value; } }

        private string lastUsedCustomInspectionFile = "";
        /// <summary>
        /// the last selected, custom inspection file
        /// </summary>
        public string LastUsedCustomInspectionFile { get { return lastUsedCustomInspectionFile; } set { lastUsedCustomInspectionFile = value; } }

        /// <summary>
        /// Auto-properties initialized to empty strings, so an unset value reads as "" rather than
        /// null.
        /// </summary>
        public string CloudPwd { get; set; } = "";
        public string CloudUserName { get; set; } = "";

        public string CloudLastOpenLocation { get; set; } = String.Empty;
        public string CloudLastOpenProject { get; set; } = String.Empty;

        private string databasePathFolder = "";
        public string DatabasePathFolder { get { return databasePathFolder; } set { databasePathFolder = value; } }

        private bool useDatabasePathFolder = true;
        /// <summary>
        /// Defaults to true, so the folder path above is marked as in use before any setting has
        /// been saved.
        /// </summary>
        public bool UseDatabasePathFolder { get { return useDatabasePathFolder; } set { useDatabasePathFolder = value; } }

        private string pvModulesJsonListsPathFolder;
        /// <summary>
        /// OBSOLETE: This path is now stored in a configuration file (SettingsFile.json).
        /// Store the path is to not brake the compatibility with the older version (it is only a property)
        /// </summary>
        public string PvModulesJsonListsPathFolder { get { return pvModulesJsonListsPathFolder; } set { pvModulesJsonListsPathFolder = value; } }

        private bool createReportsNubersOfPages = true;
        public bool CreateReportsNubersOfPages { get { return createReportsNubersOfPages; } set { createReportsNubersOfPages = value; } }

        //-1 -> no cutting (default mode), 0 -> cutting (no points), 1,2(...) -> cut Measuremnt until "point" number 1,2(...) 
        private int basicReportCuttedMeasurement = -1;
        public int BasicReportCuttedMeasurement { get { return basicReportCuttedMeasurement; } set { basicReportCuttedMeasurement = value; } }

        private bool basicReportExpanded = false;
        public bool BasicReportExpanded { get { return basicReportExpanded; } set { basicReportExpanded = value; } }

        //Cloud as default save location in measurement view
        public bool CloudAsDefaultSaveLocation { get; set; } = false;

        /// <summary>
        /// Nullable, so "no paper kind chosen" is kept apart from every PaperKind member.
        /// </summary>
        private PaperKind? printResultsPaperKind = null;
        public PaperKind? PrintResultsPaperKind { get { return printResultsPaperKind; } set { printResultsPaperKind = value; } }
        /// <summary>
        /// Starts at -1; what that starting value means is left to the code that reads the
        /// property.
        /// </summary>
        private float printResultsScaleFactor = -1;
        public float PrintResultsScaleFactor { get { return printResultsScaleFactor; } set { printResultsScaleFactor = value; } }

        /// <summary>
        /// Pro report settings: if standard measurement processes, all the measurement is considered to calcilate the result.
        /// If true, all the measorements are printed (and calculated)
        /// </summary>
        private bool _ProReportShowAllMeasurementInReports = false;
        public bool ProReportShowAllMeasurementInReports { get => _ProReportShowAllMeasurementInReports; set => _ProReportShowAllMeasurementInReports = value; }

        /// <summary>
        /// Pro report settings: what kind of data should be printed in the report (string if affiliation, RES if structure)
        /// </summary>
        private ProReportAffiliationDataSelection _ProReportAffiliationDataSelection = ProReportAffiliationDataSelection.Standard;
        public ProReportAffiliationDataSelection ProReportAffiliationDataSelection { get => _ProReportAffiliationDataSelection; set => _ProReportAffiliationDataSelection = value; }

        /// <summary>
        /// Starts as a carriage return followed by a line feed, and any other string can replace
        /// it.
        /// </summary>
        private string _Delimiter = "\r\n";
        public string Delimiter { get => _Delimiter; set => _Delimiter = value; }

        /// <summary>
        /// Created at once and replaceable through the setter, like OpenFilters; a null set is
        /// returned as is.
        /// </summary>
        private List<AffFromFileAttElement> _AffiliationFromFileAttributes = new List<AffFromFileAttElement>();
        public List<AffFromFileAttElement> AffiliationFromFileAttributes { get => _AffiliationFromFileAttributes; set => _AffiliationFromFileAttributes = value; }


        /// <summary>
        /// Flag for logo adding in eCheck report settings
        /// </summary>
        private bool _ECheckLogoAdded = false;
        /// <summary>
        /// Defaults to false, so a new settings object starts without the logo flag set.
        /// </summary>
        public bool ECheckLogoAdded { get => _ECheckLogoAdded; set => _ECheckLogoAdded = value; }
    }
}
