/*
 * Holds the application's persisted settings and the small record types they contain.
 * ApplicationSettingsPoco carries scalar values whose defaults come from field initialisers, plus
 * collections created up front. The LastUsed collections add an AddOrModify method that updates a
 * matching entry in place, matched by id or by export extension, instead of appending a duplicate.
 * AffFromFileAttElement resolves its caption from the InterLayer structure parameters when it is
 * constructed.
 */
using InterLayer.InterLayer;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing.Printing;
using System.Linq;

namespace Manager.AppUtility
{
    #region Application Settings poco
    /// <summary>
    /// Contains all application setting referencing them using string (not a best aproach)
    /// </summary>
    [Serializable]
    public class ApplicationSettingsPoco
    {
        public string DefaultInstrumentProfile { get; set; }
        public string DefaultInstrumentName { get; set; }
        /// <summary>
        /// Connection defaults apply until a saved value replaces them; LastUsedEthernetPort starts
        /// non-null while DefaultScope starts null.
        /// </summary>
        private string lastUsedConnection = "Serial";
        private string lastUsedComPort = "COM1";
        private int? lastUsedEthernetPort = 5335;
        private string lastUsedEthernetAddress = "127.0.0.1";
        private int? defaultScope = null;

        public int? DefaultScope
        {
            get { return defaultScope; }
            set { defaultScope = value; }
        }
        public string LastUsedConnection { get => lastUsedConnection; set => lastUsedConnection = value; }
        public string LastUsedComPort { get => lastUsedComPort; set => lastUsedComPort = value; }
        /// <summary>
        /// OpenFilters, RecentlyUsedFiles and RecentlyUsedAutotestFiles have setters, so the
        /// ObservableCollection instance can be swapped, and handlers attached to the old instance
        /// then stop receiving changes.
        /// </summary>
        private ObservableCollection<string> openFilters = new ObservableCollection<string>();
        
        public bool IsBluetooth { get; set; } = false;
        public int? LastUsedBlueToothLagInMs { get; set; } = null;
        public int? LastUsedEthernetPort { get => lastUsedEthernetPort; set => lastUsedEthernetPort = value; }
        public string LastUsedEthernetAddress { get => lastUsedEthernetAddress; set => lastUsedEthernetAddress = value; }

        public ObservableCollection<string> OpenFilters
        {
            get { return openFilters; }
            set { openFilters = value; }
        }

        private ObservableCollection<string> recentlyUsedFiles = new ObservableCollection<string>();

        public ObservableCollection<string> RecentlyUsedFiles
        {
            get { return recentlyUsedFiles; }
            set { recentlyUsedFiles = value; }
        }
        private ObservableCollection<string> recentlyUsedAutotestFiles = new ObservableCollection<string>();

        public ObservableCollection<string> RecentlyUsedAutotestFiles
        {
            get { return recentlyUsedAutotestFiles; }
            set { recentlyUsedAutotestFiles = value; }
        }
        
        /// <summary>
        /// This and the similar get-only members below are created once and have no setter, so they
        /// can be cleared or filled but never replaced; any holder of a reference keeps seeing the
        /// same instance.
        /// </summary>
        public Dictionary<Int32, String> LastUsedAutotestCollection { get; } = new Dictionary<int, string>();
        
        public LastUsedCollection LastUsedObjectParameters { get; } = new LastUsedCollection();

        public LastUsedCollection LastUsedMeasurementParameters { get; } = new LastUsedCollection();
        
        public GlobalParameterCollection GlobalParameterColl { get; } = new GlobalParameterCollection();
        
        public List<Manager.Util.NameValuePair> BasicReportFields { get; } = new List<Manager.Util.NameValuePair>();
        
        private String op = "";
        private String location = "";
        private String lastUsedCustomInspectionFile = "";
        private String databasePathFolder = "";
        /// <summary>
        /// UseDatabasePathFolder and CreateReportsNubersOfPages start true,
        /// BasicReportCuttedMeasurement and PrintResultsScaleFactor start at -1, and
        /// PrintResultsPaperKind starts null.
        /// </summary>
        private Boolean useDatabasePathFolder = true;
        private Boolean createReportsNubersOfPages = true;
        private int basicReportCuttedMeasurement = -1;
        private bool basicReportExpanded = false;
        private Nullable<PaperKind> printResultsPaperKind = null;
        public Dictionary<int, LastUsedReport> LastUsedReports { get; } = new Dictionary<int, LastUsedReport>();
        public LastUsedExportCollection LastUsedExports { get; } = new LastUsedExportCollection();
        public String CloudPwd { get; set; } = "";
        public String CloudUserName { get; set; } = "";
        public String LastUsedBaudRate { get => lastUsedBaudRate; set => lastUsedBaudRate = value; }
        private String lastUsedBaudRate = "Auto";

        public Dictionary<Int32, String> AutotestGroupPicker { get; } = new Dictionary<Int32, String>();
        public String Operator { get => op; set => op = value; }
        public String Location { get => location; set => location = value; }
        public String CloudLastOpenLocation { get; set; } = string.Empty;
        public String CloudLastOpenProject { get; set; } = string.Empty;
        public String LastUsedCustomInspectionFile { get => lastUsedCustomInspectionFile; set => lastUsedCustomInspectionFile = value; }
        public String DatabasePathFolder { get => databasePathFolder; set => databasePathFolder = value; }
        public Boolean UseDatabasePathFolder { get => useDatabasePathFolder; set => useDatabasePathFolder = value; }
        public String PvModulesJsonListsPathFolder { get; set; }
        public Boolean CreateReportsNubersOfPages { get => createReportsNubersOfPages; set => createReportsNubersOfPages = value; }
        public int BasicReportCuttedMeasurement { get => basicReportCuttedMeasurement; set => basicReportCuttedMeasurement = value; }
        public bool BasicReportExpanded { get => basicReportExpanded; set => basicReportExpanded = value; }
        public bool CloudAsDefaultSaveLocation { get; set; }
        public Nullable<PaperKind> PrintResultsPaperKind { get => printResultsPaperKind; set => printResultsPaperKind = value; }
        private float printResultsScaleFactor = -1;
        public float PrintResultsScaleFactor { get => printResultsScaleFactor; set => printResultsScaleFactor = value; }

        #region ProReport settings
        public List<RegionInstrumentPair> RegionInstrumentProfiles { get; } = new List<RegionInstrumentPair>();

        public ScopeWorkDictionary ScopeWorkDictionary { get; } = new ScopeWorkDictionary();
        private bool _ProReportShowAllMeasurementInReports = false;

        public bool ProReportShowAllMeasurementInReports
        {
            get { return _ProReportShowAllMeasurementInReports; }
            set { this._ProReportShowAllMeasurementInReports = value; }
        }

        private ProReportAffiliationDataSelection _ProReportAffiliationDataSelection;

        public ProReportAffiliationDataSelection ProReportAffiliationDataSelection
        {
            get { return _ProReportAffiliationDataSelection; }
            set { this._ProReportAffiliationDataSelection = value; }
        }

        #endregion
        private string _Delimiter = "\r\n";
        public string Delimiter { get => _Delimiter; set => _Delimiter = value; }
        private List<AffFromFileAttElement> _AffiliationFromFileAttributes = new List<AffFromFileAttElement>();
        public List<AffFromFileAttElement> AffiliationFromFileAttributes { get => _AffiliationFromFileAttributes; set => _AffiliationFromFileAttributes = value; }
        private bool _ECheckLogoAdded = false;
        public bool ECheckLogoAdded { get => _ECheckLogoAdded; set => _ECheckLogoAdded = value; }
    }
    #endregion

    #region AffiliationFromFile
    public class AffFromFileAttElement
    {
        /// <summary>
        /// The caption is looked up immediately, so IntLayer must be loaded and both ids must exist
        /// in its StructureParameters. Caption is not refreshed if TableId or ParameterId are set
        /// later.
        /// </summary>
        public AffFromFileAttElement(int tableId, int parameterId )
        {
            TableId = tableId;
            ParameterId = parameterId;
            Caption = InterLayer.InterLayer.IntLayer.StructureParameters.GetById(TableId).Values.GetById(ParameterId).Caption;
        }

        /// <summary>
        /// The string overloads use int.Parse, which uses the current culture and throws on null,
        /// empty or non-numeric text before any lookup happens.
        /// </summary>
        public AffFromFileAttElement(String tableId, String parameterId) : this(int.Parse(tableId), int.Parse(parameterId)) { }

        public AffFromFileAttElement(String tableId, int parameterId) : this(int.Parse(tableId), parameterId) { }

        public int TableId { get; set; }
        public int ParameterId { get; set; }
        public String Caption { get; set; }
    }
    #endregion

    #region LastUsedReport
    public class LastUsedReport
    {
        /// <summary>
        /// Stores the culture reference as given; nothing here checks the id or a null culture.
        /// </summary>
        public LastUsedReport(int id, System.Globalization.CultureInfo cultureInfo)
        {
            Id = id;
            CultureInfo = cultureInfo;
        }

        public int Id { get; set; }
        public System.Globalization.CultureInfo CultureInfo { get; set; }
    }
    #endregion

    #region LastMeasurement
    [Serializable]
    public class LastUsedCollection : List<LastUsedParameter>
    {
        /// <summary>
        /// Matches on Id and overwrites only Value of the first stored match, so the passed object
        /// is kept only when nothing matches. Example: with (5, "a") stored, adding (5, "b") leaves
        /// one entry for 5 whose Value is "b".
        /// </summary>
        public void AddOrModify(LastUsedParameter parameter)
        {
            var stored = this.FirstOrDefault(x => x.Id == parameter.Id);
            if (stored != null)
                stored.Value = parameter.Value;
            else
                Add(parameter);
        }
    }

    [Serializable]
    public class LastUsedParameter
    {
        public LastUsedParameter() { }

        public LastUsedParameter(int id, String pValue)
        {
            Id = id;
            Value = pValue;
        }

        public int Id { get; set; }
        public String Value { get; set; }
    }
    #endregion

    #region LastUsedExport
    public class LastUsedExportCollection : List<LastUsedExport>
    {
        public void AddOrModify(LastUsedExport exportPlugin)
        {
            // Matches ExportExtension with ordinal, case-sensitive equality, so ".pdf" and ".PDF"
            // become separate entries; on a match only Name is updated.
            var stored = this.FirstOrDefault(x => x.ExportExtension == exportPlugin.ExportExtension);
            if (stored != null)
                stored.Name = exportPlugin.Name;
            else
                Add(exportPlugin);
        }
    }

    public class LastUsedExport
    {
        public LastUsedExport() { }

        public LastUsedExport(String name, String extension)
        {
            Name = name;
            ExportExtension = extension;
        }

        public String Name { get; set; }
        public String ExportExtension { get; set; }
    }


    #endregion
}
