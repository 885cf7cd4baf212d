/*
 * Keeps the application's user settings in one shared static ApplicationSettingsPoco and moves
 * them to and from an XML file at SerializationFilePath. TryDeserialize clears the settings
 * collections and loads the file, writing it first from the current values if it is missing. It
 * then reads the scalar values and lists, sets the current region through GetDefaultChildRegion,
 * and adds global parameters from IntLayer that have no entry yet. Serialize rebuilds the whole
 * AppSettings element from the object and overwrites the file. Region helpers map a region Id and
 * child mask to a scope child region or to an instrument and profile pair.
 * SetDefaultScope(DataBaseRegion) saves at once, while the instrument setters and
 * SetDefaultScope(int) change only memory until the next Serialize.
 */
using InterLayer.BaseClasses.Regions;
using InterLayer.Common;
using InterLayer.DBParameters.DataSets.ProfileParameters;
using InterLayer.DBParameters.DataSets.StructureParameters;
using InterLayer.InterLayer;
using InterLayer.Measurements.DataSets.Parameter;
using Manager.Util;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Manager.AppUtility
{
    public class ApplicationSettings
    {
        /// <summary>
        /// The single settings object that every static member here reads and writes.
        /// TryDeserialize fills it in place, and Serialize writes it back to disk.
        /// </summary>
        public static ApplicationSettingsPoco ApplicationSettingsPoco { get; set; } = new ApplicationSettingsPoco();
        /// <summary>
        /// SERIALIZATION_FILE_NAME is a const, so it is already fixed when this static field is
        /// initialised, even though it is declared further down.
        /// </summary>
        public static readonly string SerializationFilePath = Path.Combine(Constants.ApplicationDataFolder, SERIALIZATION_FILE_NAME);
        /// <summary>
        /// Element name used for the Location setting, both when writing it in Serialize and when
        /// reading it in TryDeserialize.
        /// </summary>
        private const string Location = "Location";
        /// <summary>
        /// Passphrase given to StringEncryptor when writing the CloudPwd element and again when
        /// reading it. The same value must be used on both sides, or a saved password cannot be
        /// read back.
        /// </summary>
        public const string PASS_PHRASE = "CHANGE_ME_PASS_PHRASE";

        public const string SERIALIZATION_FILE_NAME = "UserAccesories.xml";
        /// <summary>
        /// Captured once when the type is initialised, so GetDefaultChildRegion always consults the
        /// same dealer properties object.
        /// </summary>
        private static readonly DealerSpecificPropertiesBase dealerSpecificProperties = DealerSpecificPropertiesBase.Current;

        /// <summary>
        /// Records which child region is the default for a scope, then writes the whole settings
        /// file.
        /// </summary>
        public static void SetDefaultScope(DataBaseRegion childRegion)
        {
            // A null region changes nothing and writes nothing to disk.
            if (childRegion != null)
            {
                // When the given region has children, its first child is used, so the scope
                // becomes the given region itself. When it has no children, the scope becomes its
                // parent. Example: a region with Id 5 whose first child has Id 12 gives
                // DefaultScope 5 and ChildRegion 12.
                if (childRegion.ChildRegions.Count > 0)
                {
                    childRegion = childRegion.ChildRegions[0];
                }

                ApplicationSettingsPoco.DefaultScope = childRegion.Parrent.Id;

                // Each scope has at most one ScopeWork entry here: an existing entry for the scope
                // is updated in place, and a new one is added only when none exists.
                ScopeWork scopeWork = ApplicationSettingsPoco.ScopeWorkDictionary.FirstOrDefault(s => s.Region == ApplicationSettingsPoco.DefaultScope);

                if (scopeWork != null)
                {
                    scopeWork.ChildRegion = childRegion.Id;
                }
                else
                {
                    ApplicationSettingsPoco.ScopeWorkDictionary.Add(new ScopeWork(ApplicationSettingsPoco.DefaultScope.Value, childRegion.Id));
                }

                // The change is saved immediately. Any exception thrown while writing the file
                // reaches the caller.
                Serialize();
            }
        }

        /// <summary>
        /// True when at least one instrument entry matches both the region Id and its child mask
        /// value. It uses the same match as GetInstrumentForRegion.
        /// </summary>
        public static bool InstrumentExistsForRegion(SimpleRegion region)
        {
            return ApplicationSettingsPoco.RegionInstrumentProfiles.FirstOrDefault(r => r.Region == region.Id && r.ChildRegion == region.ChildMaskValue) != null;
        }

        /// <summary>
        /// Also overwrites the global default instrument name and profile. Nothing is written to
        /// disk until Serialize runs.
        /// </summary>
        public static void SetInstrumentForRegion(string instrumentName, string profile, SimpleRegion region)
        {
            ApplicationSettingsPoco.DefaultInstrumentName = instrumentName;
            ApplicationSettingsPoco.DefaultInstrumentProfile = profile;
            // An existing entry for the same region Id and child mask is updated in place, so
            // repeated calls do not add duplicates.
            RegionInstrumentPair regionEntry = GetInstrumentForRegion(region);

            if (regionEntry == null)
            {
                regionEntry = new RegionInstrumentPair(region.Id, (int)region.ChildMaskValue, instrumentName, profile);
                ApplicationSettingsPoco.RegionInstrumentProfiles.Add(regionEntry);
            }
            else
            {
                regionEntry.InstrumentName = instrumentName;
                regionEntry.InstrumentProfile = profile;
            }
        }

        /// <summary>
        /// Clears the global default instrument and profile whether or not the region had its own
        /// entry.
        /// </summary>
        public static void ClearInstrumentForRegion(SimpleRegion region)
        {
            ApplicationSettingsPoco.DefaultInstrumentName = null;
            ApplicationSettingsPoco.DefaultInstrumentProfile = null;
            RegionInstrumentPair regionEntry = GetInstrumentForRegion(region);
            if (regionEntry != null)
            {
                // Removes every entry with the matching region and child region, not only the
                // first one that GetInstrumentForRegion found.
                ApplicationSettingsPoco.RegionInstrumentProfiles.RemoveAll(item => item.Region == regionEntry.Region && item.ChildRegion == regionEntry.ChildRegion);
            }
        }

        /// <summary>
        /// Returns the first entry whose region Id and child mask match, or null when there is
        /// none.
        /// </summary>
        public static RegionInstrumentPair GetInstrumentForRegion(SimpleRegion region)
        {
            return ApplicationSettingsPoco.RegionInstrumentProfiles.FirstOrDefault(r => r.Region == region.Id && r.ChildRegion == region.ChildMaskValue);
        }

        public static RegionInstrumentPair GetDefaultInstrumentForRegion(SimpleRegion region)
        {
            // Take(2) is enough to tell one match apart from several. With zero matches or two or
            // more, the method returns null, so an ambiguous region has no default instrument.
            List<RegionInstrumentPair> regionInstrumentPairs = ApplicationSettingsPoco.RegionInstrumentProfiles.Where(r => r.Region == region.Id && r.ChildRegion == region.ChildMaskValue).Take(2).ToList();
            if (regionInstrumentPairs.Count != 1)
            {
                return null;
            }

            return regionInstrumentPairs[0];
        }

        /// <summary>
        /// Switches the default scope only when a ScopeWork entry exists for that Id. Otherwise the
        /// call is silently ignored. Nothing is saved to disk.
        /// </summary>
        public static void SetDefaultScope(int scopeId)
        {
            if (ApplicationSettingsPoco.ScopeWorkDictionary.FirstOrDefault(s => s.Region == scopeId) != null)
            {
                ApplicationSettingsPoco.DefaultScope = scopeId;
            }
        }

        /// <summary>
        /// Resolves the child region stored for the current default scope. Returns null when there
        /// is no stored entry or when the lookup fails.
        /// </summary>
        public static SimpleRegion GetDefaultChildRegion()
        {
            // A dealer setup with a single region bypasses the stored scope settings entirely.
            if (dealerSpecificProperties.isOnlyOneRegionSet)
                return dealerSpecificProperties.GetOnlyOneRegion();

            try
            {
                // The first ScopeWork entry whose Region equals DefaultScope is used. A
                // DefaultScope with no value matches no entry, so the method returns null.
                ScopeWork scopeWork = ApplicationSettingsPoco.ScopeWorkDictionary?.FirstOrDefault(x => x.Region == ApplicationSettingsPoco.DefaultScope);
                if (scopeWork == null)
                {
                    return null;
                }

                // Looks up the scope region in the database region list, then its child by the
                // stored Id. Any exception in this chain is turned into a null result by the catch
                // below.
                DataBaseRegion child = IntLayer.DbRegions.GetById(scopeWork.Region).ChildRegions.GetById(scopeWork.ChildRegion);
                return child.GetSimpleRegion();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Reads only DefaultScope and ScopeWorkDictionary straight from the file and resolves the
        /// region the same way GetDefaultChildRegion does, but without the dealer override. Returns
        /// null when the file is missing or anything fails.
        /// </summary>
        public static SimpleRegion ReaddRegionFromSettings()
        {
            if (!File.Exists(SerializationFilePath))
            {
                return null;
            }

            try
            {
                XElement XmlElements = XElement.Load(SerializationFilePath);

                if (XmlElements.Element("DefaultScope") != null)
                {
                    if (int.TryParse(XmlElements.Element("DefaultScope")?.Value, out int val))
                    {
                        ApplicationSettingsPoco.DefaultScope = val;
                    }
                }

                if (XmlElements.Element("ScopeWorkDictionary") != null)
                {
                    // Entries read from the file are appended to the list in memory without
                    // clearing it first. The lookup below takes the first matching entry, so an
                    // entry already in memory for the same scope is the one used.
                    ApplicationSettingsPoco.ScopeWorkDictionary.AddRange(XmlElements.Element("ScopeWorkDictionary").Elements().Select(x => new ScopeWork(int.Parse(x.Attribute("Region").Value), int.Parse(x.Attribute("ChildRegion").Value))));
                }
                ScopeWork scopeWork = ApplicationSettingsPoco.ScopeWorkDictionary?.FirstOrDefault(x => x.Region == ApplicationSettingsPoco.DefaultScope);
                if (scopeWork == null)
                {
                    return null;
                }

                DataBaseRegion child = IntLayer.DbRegions.GetById(scopeWork.Region).ChildRegions.GetById(scopeWork.ChildRegion);
                return child.GetSimpleRegion();
            }
            catch
            {
                return null;
            }
        }

        public static string GetDelimiterCharacter()
        {
            return Common.Delimiters.GetDelimiterCharacter(ApplicationSettingsPoco.Delimiter);
        }


        /// <summary>
        /// Builds the whole AppSettings element from the current settings and overwrites the file.
        /// SetElementValue removes or skips an element whose value is null, so a null setting such
        /// as DefaultInstrumentName is not written, and reading it back gives null.
        /// </summary>
        public static void Serialize()
        {
            XElement settings = new XElement("AppSettings");
            settings.SetElementValue("DefaultScope", ApplicationSettingsPoco.DefaultScope);
            settings.SetElementValue("DefaultInstrumentName", ApplicationSettingsPoco.DefaultInstrumentName);
            settings.SetElementValue("DefaultInstrumentProfile", ApplicationSettingsPoco.DefaultInstrumentProfile);
            settings.SetElementValue("LastUsedEthernetAddress", ApplicationSettingsPoco.LastUsedEthernetAddress);
            settings.SetElementValue("LastUsedEthernetPort", ApplicationSettingsPoco.LastUsedEthernetPort);
            settings.SetElementValue("LastUsedConnection", ApplicationSettingsPoco.LastUsedConnection);
            settings.SetElementValue("IsBluetooth", ApplicationSettingsPoco.IsBluetooth);
            settings.SetElementValue("LastUsedComPort", ApplicationSettingsPoco.LastUsedComPort);
            settings.SetElementValue("LastUsedBaudRate", ApplicationSettingsPoco.LastUsedBaudRate);
            settings.SetElementValue("LastUsedCustomInspectionFile", ApplicationSettingsPoco.LastUsedCustomInspectionFile);
            settings.SetElementValue("UseDatabasePathFolder", ApplicationSettingsPoco.UseDatabasePathFolder);
            settings.SetElementValue("CreateReportsNubersOfPages", ApplicationSettingsPoco.CreateReportsNubersOfPages);
            // The flag is stored as 0 or 1. TryDeserialize turns it back into a bool, where any
            // nonzero integer means true.
            settings.SetElementValue("ShowAllMeasurementInReports", Convert.ToInt32(ApplicationSettingsPoco.ProReportShowAllMeasurementInReports));
            // Written under the NewDatabasePathFolder name, which is the name TryDeserialize reads
            // this path from.
            settings.SetElementValue("NewDatabasePathFolder", ApplicationSettingsPoco.DatabasePathFolder);
            settings.SetElementValue("BasicReportCuttedMeasurement", ApplicationSettingsPoco.BasicReportCuttedMeasurement);
            settings.SetElementValue("BasicReportExpanded", ApplicationSettingsPoco.BasicReportExpanded);

            // Empty container elements are created here so the loops below can add their children
            // through settings.Element(...). Without them, Element would return null and the Add
            // calls would throw.
            settings.SetElementValue("LastUsedObjectParameters", "");
            settings.SetElementValue("LastUsedMeasurementParameters", "");
            settings.SetElementValue("ScopeWorkDictionary", "");
            settings.SetElementValue("InstrumentProfileDictionary", "");
            settings.SetElementValue("RecentlyUsedFiles", "");
            settings.SetElementValue("OpenFilters", "");
            settings.SetElementValue("RecentlyUsedAutotestFiles", "");
            settings.SetElementValue("GlobalParameterCollection", "");
            settings.SetElementValue("AutotestGroupPicker", "");
            settings.SetElementValue("LastUsedAutotestCollection", "");
            settings.SetElementValue("BasicReportFields", "");
            settings.SetElementValue("LastUsedReports", "");
            settings.SetElementValue("LastUsedExports", "");

            settings.SetElementValue("CloudUserName", ApplicationSettingsPoco.CloudUserName);
            // Only the encrypted form of the password is written to the file.
            settings.SetElementValue("CloudPwd", StringEncryptor.Encrypt(ApplicationSettingsPoco.CloudPwd, PASS_PHRASE));
            settings.SetElementValue("CloudAsDefaultSaveLocation", ApplicationSettingsPoco.CloudAsDefaultSaveLocation);
            settings.SetElementValue("CloudLastOpenLocation", ApplicationSettingsPoco.CloudLastOpenLocation);
            settings.SetElementValue("CloudLastOpenProject", ApplicationSettingsPoco.CloudLastOpenProject);
            settings.SetElementValue("AffiliationDataSelectionRadio", ApplicationSettingsPoco.ProReportAffiliationDataSelection);
            // Empty container that the AffiliationFromFileAttributes loop further down fills.
            settings.SetElementValue("AffiliationFromFileAttributes", "");
            settings.SetElementValue("Delimiter", ApplicationSettingsPoco.Delimiter);
            settings.SetElementValue("ECheckLogoAdded", ApplicationSettingsPoco.ECheckLogoAdded);
            settings.SetElementValue("PvModulesJsonListsPathFolder", ApplicationSettingsPoco.PvModulesJsonListsPathFolder);
            settings.SetElementValue("PrintResultsPaperKind", ApplicationSettingsPoco.PrintResultsPaperKind);
            settings.SetElementValue("PrintResultsScaleFactor", ApplicationSettingsPoco.PrintResultsScaleFactor);

            foreach (LastUsedParameter lastUsedParameter in ApplicationSettingsPoco.LastUsedObjectParameters)
            {
                // Each parameter is stored as an Id attribute plus its value as text.
                // TryDeserialize parses the Id back with int.Parse.
                settings.Element("LastUsedObjectParameters").Add(new XElement("Parameter", new XAttribute("Id", lastUsedParameter.Id), lastUsedParameter.Value));
            }

            foreach (LastUsedParameter lastUsedParameter in ApplicationSettingsPoco.LastUsedMeasurementParameters)
            {
                settings.Element("LastUsedMeasurementParameters").Add(new XElement("Parameter", new XAttribute("Id", lastUsedParameter.Id), lastUsedParameter.Value));
            }

            foreach (ScopeWork scopeWork in ApplicationSettingsPoco.ScopeWorkDictionary)
            {
                // Region and ChildRegion become attributes. Both are read back with int.Parse, so
                // they must stay integers.
                settings.Element("ScopeWorkDictionary").Add(new XElement("ScopeWork", new XAttribute("Region", scopeWork.Region), new XAttribute("ChildRegion", scopeWork.ChildRegion)));
            }

            foreach (RegionInstrumentPair regionInstrumentPair in ApplicationSettingsPoco.RegionInstrumentProfiles)
            {
                settings.Element("InstrumentProfileDictionary").Add(new XElement("RegionInstrumentPair", new XAttribute("Region", regionInstrumentPair.Region), new XAttribute("ChildRegion", regionInstrumentPair.ChildRegion), new XAttribute("InstrumentName", regionInstrumentPair.InstrumentName), new XAttribute("InstrumentProfile", regionInstrumentPair.InstrumentProfile)));
            }

            foreach (string lastSavedFile in ApplicationSettingsPoco.OpenFilters)
            {
                settings.Element("OpenFilters").Add(new XElement("Files", lastSavedFile));
            }

            foreach (string lastSavedFile in ApplicationSettingsPoco.RecentlyUsedFiles)
            {
                settings.Element("RecentlyUsedFiles").Add(new XElement("Files", lastSavedFile));
            }

            foreach (string autotestFile in ApplicationSettingsPoco.RecentlyUsedAutotestFiles)
            {
                settings.Element("RecentlyUsedAutotestFiles").Add(new XElement("Files", autotestFile));
            }

            // Entries are distinct by Id and type, and the first entry for each is kept. Entries of
            // different types that share an Id are each written. On reading, the first element per
            // Id and type is the one kept.
            IEnumerable<GlobalParameter> globParColl = ApplicationSettingsPoco.GlobalParameterColl.DistinctBy(x => (x.Id, x.Type));
            foreach (GlobalParameter globPar in globParColl)
            {
                string paramValue = "";
                // For a CaptionNamePair only its Name is stored. Other values are stored as their
                // ToString text, and a null value writes an empty Value element.
                if (globPar.Value is CaptionNamePair)
                {
                    paramValue = ((CaptionNamePair)globPar.Value)?.Name;
                }
                else
                {
                    paramValue = globPar.Value?.ToString();
                }
                settings.Element("GlobalParameterCollection").Add(new XElement("Parameter", new XAttribute(MStructure.Id.StringValue, globPar.Id), new XElement("Type", globPar.Type.ToString()), new XElement("Value", paramValue)));
            }

            foreach (KeyValuePair<int, string> autotestGroupFile in ApplicationSettingsPoco.AutotestGroupPicker)
            {
                // Key and file name are written per entry. On reading, the first element for a
                // given Id wins.
                settings.Element("AutotestGroupPicker").Add(new XElement("AutotestGroupFile", new XAttribute("Id", autotestGroupFile.Key), new XElement("FileName", autotestGroupFile.Value)));
            }

            foreach (KeyValuePair<int, string> autotestGroupFile in ApplicationSettingsPoco.LastUsedAutotestCollection)
            {
                settings.Element("LastUsedAutotestCollection").Add(new XElement("Autotest", new XAttribute("Id", autotestGroupFile.Key), new XElement("FileName", autotestGroupFile.Value)));
            }

            foreach (NameValuePair saveField in ApplicationSettingsPoco.BasicReportFields)
            {
                // Each field is stored with its Name as the Id attribute and its Value as content.
                settings.Element("BasicReportFields").Add(new XElement("BasicReportField", new XAttribute("Id", saveField.Name), saveField.Value));
            }

            foreach (KeyValuePair<int, LastUsedReport> lastReport in ApplicationSettingsPoco.LastUsedReports)
            {
                // The CultureInfo content is written as its text, the culture name such as
                // "en-US". TryDeserialize passes that name back to new CultureInfo.
                settings.Element("LastUsedReports").Add(new XElement("LastUsedReport", new XAttribute("Id", lastReport.Key), lastReport.Value.CultureInfo));
            }

            foreach (LastUsedExport lastExport in ApplicationSettingsPoco.LastUsedExports)
            {
                // The extension becomes an attribute and the name the content. On reading, the
                // first element per extension wins.
                settings.Element("LastUsedExports").Add(new XElement("LastUsedExport", new XAttribute("Extension", lastExport.ExportExtension), lastExport.Name));
            }

            foreach (AffFromFileAttElement affFromFAtt in ApplicationSettingsPoco.AffiliationFromFileAttributes)
            {
                // TableId goes into the Key attribute and ParameterId into the content.
                // TryDeserialize parses the content as an integer structure parameter Id.
                settings.Element("AffiliationFromFileAttributes").Add(new XElement("AffiliationFromFileAttribute", new XAttribute("Key", affFromFAtt.TableId), affFromFAtt.ParameterId));
            }

            // Operator and Location are written after the lists. A null value leaves out the
            // element.
            settings.SetElementValue("Operator", ApplicationSettingsPoco.Operator);
            settings.SetElementValue(Location, ApplicationSettingsPoco.Location);

            // Overwrites the file as a whole. Any IO exception reaches the caller.
            settings.Save(SerializationFilePath);
        }

        /// <summary>
        /// Reloads all settings from the file. Read errors are logged rather than thrown for most
        /// of the work. Scalar settings whose elements are absent keep their current values,
        /// because clearAll only empties collections.
        /// </summary>
        public static void TryDeserialize()
        {
            XElement XmlElements = null;
            try
            {
                FileInfo fileInfo = new FileInfo(SerializationFilePath);

                // A missing file is first created from the current in-memory values, so the Load
                // below has a file to read.
                if (!fileInfo.Exists)
                {
                    Serialize();
                }

                // Collections are emptied only after the possible Serialize, so that write still
                // sees the old lists. If anything above throws, clearAll is skipped and the catch
                // logs the error.
                clearAll();
                XmlElements = XElement.Load(SerializationFilePath);
            }
            catch
            {
                MLogger.WriteError("Can not load settings file", true);
                // If loading fails, an empty root is used. Every lookup below then finds no
                // element and leaves the current values in place.
                XmlElements = new XElement("AppSettings");
            }

            // This block reads the scalar settings and three lists. Any exception here, for
            // example int.Parse on a malformed ScopeWork attribute, skips everything after it in
            // the block, including SetCurrentChildRegion. The lists after the block have their own
            // error handling.
            try
            {
                if (XmlElements.Element("DefaultScope") != null)
                {
                    if (int.TryParse(XmlElements.Element("DefaultScope")?.Value, out int val))
                    {
                        ApplicationSettingsPoco.DefaultScope = val;
                    }
                }

                // These are assigned even when the element is absent, which leaves them null.
                ApplicationSettingsPoco.DefaultInstrumentName = XmlElements.Element("DefaultInstrumentName")?.Value;
                ApplicationSettingsPoco.DefaultInstrumentProfile = XmlElements.Element("DefaultInstrumentProfile")?.Value;

                if (XmlElements.Element("LastUsedEthernetAddress") != null)
                {
                    ApplicationSettingsPoco.LastUsedEthernetAddress = XmlElements.Element("LastUsedEthernetAddress")?.Value;
                }

                if (XmlElements.Element("LastUsedEthernetPort") != null)
                {
                    // An unparsable port is still assigned and becomes 0.
                    int.TryParse(XmlElements.Element("LastUsedEthernetPort")?.Value, out int port);
                    ApplicationSettingsPoco.LastUsedEthernetPort = port;
                }

                ApplicationSettingsPoco.LastUsedConnection = XmlElements.Element("LastUsedConnection")?.Value;
                ApplicationSettingsPoco.LastUsedComPort = XmlElements.Element("LastUsedComPort")?.Value;
                ApplicationSettingsPoco.LastUsedBaudRate = XmlElements.Element("LastUsedBaudRate")?.Value;
                ApplicationSettingsPoco.LastUsedCustomInspectionFile = XmlElements.Element("LastUsedCustomInspectionFile")?.Value;
                ApplicationSettingsPoco.PvModulesJsonListsPathFolder = XmlElements.Element("PvModulesJsonListsPathFolder")?.Value;
                // When the element is present but unparsable, the value falls back to false. When
                // the element is absent, the current value is kept.
                if (XmlElements.Element("IsBluetooth") != null)
                {
                    if (bool.TryParse(XmlElements.Element("IsBluetooth")?.Value, out bool isBluetooth))
                    {
                        ApplicationSettingsPoco.IsBluetooth = isBluetooth;
                    }
                    else
                    {
                        ApplicationSettingsPoco.IsBluetooth = false;
                    }
                }

                if (XmlElements.Element("UseDatabasePathFolder") != null)
                {
                    if (bool.TryParse(XmlElements.Element("UseDatabasePathFolder")?.Value, out bool useDatabasePathFolder))
                    {
                        ApplicationSettingsPoco.UseDatabasePathFolder = useDatabasePathFolder;
                    }
                    else
                    {
                        ApplicationSettingsPoco.UseDatabasePathFolder = false;
                    }
                }

                if (XmlElements.Element("CreateReportsNubersOfPages") != null)
                {
                    if (bool.TryParse(XmlElements.Element("CreateReportsNubersOfPages")?.Value, out bool numbersOfPages))
                    {
                        ApplicationSettingsPoco.CreateReportsNubersOfPages = numbersOfPages;
                    }
                    else
                    {
                        // Unlike the other flags, unparsable text here falls back to true.
                        ApplicationSettingsPoco.CreateReportsNubersOfPages = true;
                    }
                }

                if (XmlElements.Element("ShowAllMeasurementInReports") != null)
                {
                    // Text such as "1" gives true, "0" gives false, and text that is not an
                    // integer gives false.
                    if (int.TryParse(XmlElements.Element("ShowAllMeasurementInReports")?.Value, out int showAllMeasurements))
                    {
                        ApplicationSettingsPoco.ProReportShowAllMeasurementInReports = Convert.ToBoolean(showAllMeasurements);
                    }
                    else
                    {
                        ApplicationSettingsPoco.ProReportShowAllMeasurementInReports = false;
                    }
                }

                // The database folder falls back to the My Documents folder when the element is
                // missing or empty, when the directory no longer exists, or when any error occurs.
                try
                {
                    if (XmlElements.Element("NewDatabasePathFolder") != null)
                    {
                        if (!string.IsNullOrEmpty(XmlElements.Element("NewDatabasePathFolder")?.Value))
                        {
                            ApplicationSettingsPoco.DatabasePathFolder = XmlElements.Element("NewDatabasePathFolder")?.Value;
                            if (!Directory.Exists(ApplicationSettingsPoco.DatabasePathFolder))
                            {
                                ApplicationSettingsPoco.DatabasePathFolder = CommonData.GetMyDocumentsFolder();
                            }
                        }
                        else
                        {
                            ApplicationSettingsPoco.DatabasePathFolder = CommonData.GetMyDocumentsFolder();
                        }
                    }
                    else
                    {
                        ApplicationSettingsPoco.DatabasePathFolder = CommonData.GetMyDocumentsFolder();
                    }
                }
                catch
                {
                    ApplicationSettingsPoco.DatabasePathFolder = CommonData.GetMyDocumentsFolder();
                }

                if (XmlElements.Element("LastUsedObjectParameters") != null)
                {
                    // int.Parse on a missing or non-numeric Id throws. The outer catch then logs
                    // the error and skips the rest of this block.
                    ApplicationSettingsPoco.LastUsedObjectParameters.AddRange(XmlElements.Element("LastUsedObjectParameters").Elements().Select(x => new LastUsedParameter(int.Parse(x.Attribute("Id").Value), x.Value)));
                }
                if (XmlElements.Element("LastUsedMeasurementParameters") != null)
                {
                    ApplicationSettingsPoco.LastUsedMeasurementParameters.AddRange(XmlElements.Element("LastUsedMeasurementParameters").Elements().Select(x => new LastUsedParameter(int.Parse(x.Attribute("Id").Value), x.Value)));
                }

                if (XmlElements.Element("ScopeWorkDictionary") != null)
                {
                    ApplicationSettingsPoco.ScopeWorkDictionary.AddRange(XmlElements.Element("ScopeWorkDictionary").Elements().Select(x => new ScopeWork(int.Parse(x.Attribute("Region").Value), int.Parse(x.Attribute("ChildRegion").Value))));
                }

                if (XmlElements.Element("InstrumentProfileDictionary") != null)
                {
                    // All four attributes must be present. A missing one throws through the outer
                    // catch, and the remaining scalar settings are skipped.
                    ApplicationSettingsPoco.RegionInstrumentProfiles.AddRange(XmlElements.Element("InstrumentProfileDictionary").Elements().Select(x => new RegionInstrumentPair(int.Parse(x.Attribute("Region").Value), int.Parse(x.Attribute("ChildRegion").Value), x.Attribute("InstrumentName").Value, x.Attribute("InstrumentProfile").Value)));
                }

                if (XmlElements.Element("RecentlyUsedFiles") != null)
                {
                    foreach (string lastSavedFile in XmlElements.Element("RecentlyUsedFiles").Elements().Select(x => x.Value))
                    {
                        ApplicationSettingsPoco.RecentlyUsedFiles.Add(lastSavedFile);
                    }
                }

                if (XmlElements.Element("OpenFilters") != null)
                {
                    foreach (string lastSavedFile in XmlElements.Element("OpenFilters").Elements().Select(x => x.Value))
                    {
                        ApplicationSettingsPoco.OpenFilters.Add(lastSavedFile);
                    }
                }

                if (XmlElements.Element("RecentlyUsedAutotestFiles") != null)
                {
                    foreach (string lastSavedFile in XmlElements.Element("RecentlyUsedAutotestFiles").Elements().Select(x => x.Value))
                    {
                        ApplicationSettingsPoco.RecentlyUsedAutotestFiles.Add(lastSavedFile);
                    }
                }

                if (XmlElements.Element("ECheckLogoAdded") != null)
                {
                    if (bool.TryParse(XmlElements.Element("ECheckLogoAdded")?.Value, out bool ecCheckAdded))
                    {
                        ApplicationSettingsPoco.ECheckLogoAdded = ecCheckAdded;
                    }
                    else
                    {
                        ApplicationSettingsPoco.ECheckLogoAdded = false;
                    }
                }

                // cloud
                if (XmlElements.Element("CloudUserName") != null)
                {
                    ApplicationSettingsPoco.CloudUserName = XmlElements.Element("CloudUserName").Value;
                }

                // The stored text is decrypted with the same PASS_PHRASE that Serialize used to
                // encrypt it.
                if (XmlElements.Element("CloudPwd") != null)
                {
                    ApplicationSettingsPoco.CloudPwd = StringEncryptor.Decrypt(XmlElements.Element("CloudPwd").Value, PASS_PHRASE);
                }

                // The ?? gives TryParse an empty string when the element is absent. The parse then
                // fails and the current value is kept.
                if (bool.TryParse(XmlElements.Element("CloudAsDefaultSaveLocation")?.Value ?? string.Empty, out bool cloudDefSaveLocation))
                {
                    ApplicationSettingsPoco.CloudAsDefaultSaveLocation = cloudDefSaveLocation;
                }

                if (XmlElements.Element("CloudLastOpenLocation") != null)
                {
                    ApplicationSettingsPoco.CloudLastOpenLocation = XmlElements.Element("CloudLastOpenLocation").Value;
                }

                if (XmlElements.Element("CloudLastOpenProject") != null)
                {
                    ApplicationSettingsPoco.CloudLastOpenProject = XmlElements.Element("CloudLastOpenProject").Value;
                }

                if (XmlElements.Element("Operator") != null)
                {
                    ApplicationSettingsPoco.Operator = XmlElements.Element("Operator").Value;
                }
                if (XmlElements.Element(Location) != null)
                {
                    ApplicationSettingsPoco.Location = XmlElements.Element(Location).Value;
                }

                if (XmlElements.Element("Delimiter") != null)
                {
                    ApplicationSettingsPoco.Delimiter = XmlElements.Element("Delimiter").Value;
                }

                if (XmlElements.Element("AffiliationDataSelectionRadio") != null)
                {
                    // Text that does not parse leaves the default enum value, which is still
                    // assigned.
                    Enum.TryParse(XmlElements.Element("AffiliationDataSelectionRadio").Value, out ProReportAffiliationDataSelection proReportAffiliationDataSelection);
                    ApplicationSettingsPoco.ProReportAffiliationDataSelection = proReportAffiliationDataSelection;
                }
                // Basicreport
                int cuttedMeasurement = -1;
                // The -1 initial value is overwritten by TryParse either way. The setting changes
                // only when parsing succeeds.
                if (XmlElements.Element("BasicReportCuttedMeasurement") != null && int.TryParse(XmlElements.Element("BasicReportCuttedMeasurement").Value, out cuttedMeasurement))
                {
                    ApplicationSettingsPoco.BasicReportCuttedMeasurement = cuttedMeasurement;
                }

                if (bool.TryParse(XmlElements.Element("BasicReportExpanded")?.Value ?? string.Empty, out bool expandBublicReport))
                {
                    ApplicationSettingsPoco.BasicReportExpanded = expandBublicReport;
                }

                if (XmlElements.Element("PrintResultsPaperKind") != null)
                {
                    // As with AffiliationDataSelectionRadio, text that does not parse assigns the
                    // default PaperKind value.
                    Enum.TryParse(XmlElements.Element("PrintResultsPaperKind").Value, out PaperKind paperKind);
                    ApplicationSettingsPoco.PrintResultsPaperKind = paperKind;
                }

                if (XmlElements.Element("PrintResultsScaleFactor") != null)
                {
                    // Unparsable text gives a scale factor of 0, which is still assigned. This
                    // parse uses the invariant culture, matching how the value is written.
                    float.TryParse(XmlElements.Element("PrintResultsScaleFactor").Value, NumberStyles.Float, CultureInfo.InvariantCulture, out float scaleFactor);
                    ApplicationSettingsPoco.PrintResultsScaleFactor = scaleFactor;
                }
                // Runs after DefaultScope and ScopeWorkDictionary are loaded, because
                // GetDefaultChildRegion reads both.
                SetCurrentChildRegion();
            }
            catch
            {
                MLogger.WriteError("General deserialization settings file error", true);
            }


            // Each list from here on has its own try per element, so one bad element is logged and
            // skipped without stopping the rest of the load.
            if (XmlElements.Element("GlobalParameterCollection") != null)
            {
                foreach (XElement xe in XmlElements.Element("GlobalParameterCollection").Elements())
                {
                    try
                    {
                        // Only entries whose Id and type are not already in the collection are
                        // added, so the first element with a given Id and type wins. An element
                        // with a missing or non-numeric Id attribute throws here, is logged, and
                        // only that element is skipped.
                        GlobalParameter globalParameter = new GlobalParameter(xe);
                        if (!ApplicationSettingsPoco.GlobalParameterColl.Any(x => x.Id == globalParameter.Id && x.Type == globalParameter.Type))
                        {
                            ApplicationSettingsPoco.GlobalParameterColl.Add(globalParameter);
                        }
                    }
                    catch
                    {
                        MLogger.WriteError("deserialize GlobalParameterCollection error", true);
                    }
                }
            }

            if (XmlElements.Element("AutotestGroupPicker") != null)
            {
                foreach (XElement xe in XmlElements.Element("AutotestGroupPicker").Elements())
                {
                    try
                    {
                        // The first element for a given Id wins, and later duplicates are ignored.
                        // A missing FileName element throws and is logged.
                        if (!ApplicationSettingsPoco.AutotestGroupPicker.ContainsKey(int.Parse(xe.Attribute("Id").Value)))
                        {
                            ApplicationSettingsPoco.AutotestGroupPicker.Add(int.Parse(xe.Attribute("Id").Value), xe.Element("FileName").Value);
                        }
                    }
                    catch
                    {
                        MLogger.WriteError("deserialize AutotestGroupPicker error", true);
                    }
                }
            }

            if (XmlElements.Element("LastUsedAutotestCollection") != null)
            {
                foreach (XElement xe in XmlElements.Element("LastUsedAutotestCollection").Elements())
                {
                    try
                    {
                        int key = int.Parse(xe.Attribute("Id").Value);
                        // Same first-wins rule by key as AutotestGroupPicker.
                        if (ApplicationSettingsPoco.LastUsedAutotestCollection.All(x => x.Key != key))
                        {
                            ApplicationSettingsPoco.LastUsedAutotestCollection.Add(key, xe.Element("FileName").Value);
                        }
                    }
                    catch (Exception e)
                    {
                        MLogger.WriteError("deserialize LastUsedAutotestCollection error ", e, true);
                    }
                }
            }

            if (XmlElements.Element("BasicReportFields") != null)
            {
                foreach (XElement xe in XmlElements.Element("BasicReportFields").Elements("BasicReportField"))
                {
                    try
                    {
                        string key = xe.Attribute("Id").Value;
                        // Entries are unique by Name, and the first element with that name is
                        // kept.
                        if (ApplicationSettingsPoco.BasicReportFields.All(x => x.Name != key))
                        {
                            ApplicationSettingsPoco.BasicReportFields.Add(new NameValuePair(xe.Attribute("Id").Value, xe.Value));
                        }
                    }
                    catch (Exception e)
                    {
                        MLogger.WriteError("deserialize BasicReportFields error ", e, true);
                    }
                }
            }

            if (XmlElements.Element("LastUsedReports") != null)
            {
                foreach (XElement xe in XmlElements.Element("LastUsedReports").Elements("LastUsedReport"))
                {
                    try
                    {
                        int key = int.Parse(xe.Attribute("Id").Value);
                        // Assigning through the indexer means a later element with the same Id
                        // replaces an earlier one, so here the last element wins. An unknown
                        // culture name throws and only that element is skipped.
                        ApplicationSettingsPoco.LastUsedReports[key] = new LastUsedReport(int.Parse(xe.Attribute("Id").Value), new System.Globalization.CultureInfo(xe.Value));
                    }
                    catch (Exception e)
                    {
                        MLogger.WriteError("deserialize LastUsedReports error ", e, true);
                    }
                }
            }

            if (XmlElements.Element("LastUsedExports") != null)
            {
                foreach (XElement xe in XmlElements.Element("LastUsedExports").Elements("LastUsedExport"))
                {
                    try
                    {
                        string key = xe.Attribute("Extension").Value;
                        // Entries are unique by extension, and the first element is kept. Note the
                        // constructor takes the name first and the extension second.
                        if (ApplicationSettingsPoco.LastUsedExports.All(x => x.ExportExtension != key))
                        {
                            ApplicationSettingsPoco.LastUsedExports.Add(new LastUsedExport(xe.Value, xe.Attribute("Extension").Value));
                        }
                    }
                    catch (Exception e)
                    {
                        MLogger.WriteError("deserialize LastUsedExports error ", e, true);
                    }
                }
            }

            if (XmlElements.Element("AffiliationFromFileAttributes") != null)
            {
                foreach (XElement xe in XmlElements.Element("AffiliationFromFileAttributes").Elements("AffiliationFromFileAttribute"))
                {
                    try
                    {
                        // Element content that is not an integer throws at Int32.Parse, so that
                        // element is logged and skipped.
                        StructureParameter param = IntLayer.StructureParameters.GetById(Int32.Parse(xe.Value));

                        ApplicationSettingsPoco.AffiliationFromFileAttributes.Add(new AffFromFileAttElement(xe.Attribute("Key").Value, xe.Value));
                    }
                    catch (Exception e)
                    {
                        MLogger.WriteError("deserialize AffiliationFromFileAttributes error ", e, true);
                    }
                }
            }

            #region structure params
            GlobalParameter gp = null;
            // Adds a global parameter entry for each global structure parameter that is visible in
            // settings and whose regions do not contain master region -1000. An entry is added
            // when the collection has none of that Id and type yet, or when the existing one's
            // value text is empty.
            foreach (StructureParameter sp in IntLayer.StructureParameters.Where(x => x.IsGlobal)
                                                .Where(x => x.PcVisibleInSettings == true)
                                                .Where(x => !x.InRegions.ContainsMasterRegion(-1000)))
            {
                if (string.IsNullOrEmpty(ApplicationSettingsPoco.GlobalParameterColl.FirstOrDefault(x => x.Id == sp.Id && x.Type == GlobalParameterType.StructureParameter)?.Value.ToString()))
                {
                    try
                    {
                        gp = new GlobalParameter(GlobalParameterType.StructureParameter, sp.Id);
                        gp.Visible = sp.PcVisibleInSettings;
                        gp.Editable = sp.PcEditableInSettings;
                        gp.InRegions = sp.InRegions;
                        ApplicationSettingsPoco.GlobalParameterColl.Add(gp);
                    }
                    catch
                    {
                        MLogger.WriteError("deserialize GlobalParameterType.StructureParameter error", true);
                    }
                }
            }
            #endregion
            #region measurement params
            // The same filling step for measurement parameters, keyed by the MeasurementParameter
            // type.
            IEnumerable<MeasurementParameter> mmParams = IntLayer.MeasurementParameters.Where(x => x.IsGlobal)
                                                .Where(x => x.PcVisibleInSettings == true)
                                                .Where(x => !x.InRegions.ContainsMasterRegion(-1000));
            if (mmParams.Count() != 0)
            {
                foreach (MeasurementParameter mp in mmParams)
                {
                    if (string.IsNullOrEmpty(ApplicationSettingsPoco.GlobalParameterColl.FirstOrDefault(x => x.Id == mp.Id && x.Type == GlobalParameterType.MeasurementParameter)?.Value.ToString()))
                    {
                        try
                        {
                            gp = new GlobalParameter(GlobalParameterType.MeasurementParameter, mp.Id);
                            gp.Visible = mp.PcVisibleInSettings;
                            gp.Editable = mp.PcEditableInSettings;
                            gp.InRegions = mp.InRegions;
                            ApplicationSettingsPoco.GlobalParameterColl.Add(gp);
                        }
                        catch
                        {
                            MLogger.WriteError("deserialize GlobalParameterType.MeasurementParameter error", true);
                        }
                    }
                }
            }
            #endregion
            #region profil parameters
            // The same filling step for profile parameters, keyed by the ProfilGlobalParameter
            // type.
            IEnumerable<ProfileParameter> profParams = IntLayer.ProfileParameters.Where(x => x.IsGlobal)
                                                .Where(x => x.PcVisibleInSettings == true)
                                                .Where(x => !x.InRegions.ContainsMasterRegion(-1000));
            if (profParams.Count() != 0)
            {
                foreach (ProfileParameter mp in profParams)
                {
                    if (string.IsNullOrEmpty(ApplicationSettingsPoco.GlobalParameterColl.FirstOrDefault(x => x.Id == mp.Id && x.Type == GlobalParameterType.ProfilGlobalParameter)?.Value.ToString()))
                    {
                        try
                        {
                            gp = new GlobalParameter(GlobalParameterType.ProfilGlobalParameter, mp.Id);
                            gp.Visible = mp.PcVisibleInSettings;
                            gp.Editable = mp.PcEditableInSettings;
                            gp.InRegions = mp.InRegions;
                            ApplicationSettingsPoco.GlobalParameterColl.Add(gp);
                        }
                        catch
                        {
                            MLogger.WriteError("deserialize GlobalParameterType.ProfilGlobalParameter error", true);
                        }
                    }
                }
            }
            #endregion

            // Called last, after both the loaded entries and the newly added ones are in the
            // collection.
            ApplicationSettingsPoco.GlobalParameterColl.SetDefaultValues();
        }

        /// <summary>
        /// Makes the stored default child region the application's current region. When no region
        /// resolves, the current region is left unchanged.
        /// </summary>
        private static void SetCurrentChildRegion()
        {
            SimpleRegion region = GetDefaultChildRegion();
            if (region != null)
            {
                Constants.SetCurrentRegion(region);
            }
        }

        /// <summary>
        /// Empties only the collections listed here before a reload. RegionInstrumentProfiles,
        /// AutotestGroupPicker and LastUsedAutotestCollection are not among them, and scalar
        /// settings are not reset.
        /// </summary>
        private static void clearAll()
        {
            ApplicationSettingsPoco.LastUsedObjectParameters.Clear();
            ApplicationSettingsPoco.LastUsedMeasurementParameters.Clear();
            ApplicationSettingsPoco.ScopeWorkDictionary.Clear();
            ApplicationSettingsPoco.OpenFilters.Clear();
            ApplicationSettingsPoco.RecentlyUsedFiles.Clear();
            ApplicationSettingsPoco.RecentlyUsedAutotestFiles.Clear();
            ApplicationSettingsPoco.GlobalParameterColl.Clear();
            ApplicationSettingsPoco.AffiliationFromFileAttributes.Clear();
            ApplicationSettingsPoco.LastUsedExports.Clear();
            ApplicationSettingsPoco.LastUsedReports.Clear();
            ApplicationSettingsPoco.BasicReportFields.Clear();
        }
    }
}
