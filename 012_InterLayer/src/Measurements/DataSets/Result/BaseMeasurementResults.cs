/*
 * Keeps an ordered set of measurement results and moves it between XML files, a SQLite general
 * database and per-language translation stores. LoadFromXml and LoadFromSqLite fill the
 * collection, and ToXml and SaveList write it back. When written, each result carries its index in
 * the whole list and, if grouped, its index inside its named group. Results are tied to groups by
 * matching their group GUID code against GenericNamedGroups, so header and group data are loaded
 * before the results. Translations are written and read per language, as an XML file or from a
 * translation database, and are matched to results by Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Drawing;
using InterLayer.AppConfiguration.BusinessLogic;
using InterLayer.AppConfiguration.DataBaseAppConfig;
using InterLayer.Core;
using SmartHelpers;
using InterLayer.Common.Errors;
using InterLayer.Common.Interfaces;
using InterLayer.LanguageSupport;
using InterLayer.Parameters;
using System.Data;
using InterLayer.BaseClasses;
using InterLayer.BaseClasses.Regions;
using InterLayer.Core.EntityExceptions;

namespace InterLayer.Measurements.DataSets.Result
{
    using SqlLitePhyInterface;

    /// <summary>
    /// Represents an ordered set of <see cref="MeasurementResult"/>s.
    /// </summary>
    [Serializable]
    public class BaseMeasurementResults : CoreEntities<MeasurementResult, MeasurementResults>
    {

        #region Override - Interface Implementation

        /// <inheritdoc />
        public override SavableErrors SaveList()
        {
            // The whole list is validated first and the file is written only when no error comes
            // back. The errors are returned in either case so the caller can inspect them.
            var errors = IsSavable(true);
            if (errors.Count == 0)
            {
                var dataToSave = ToXml();
                dataToSave.Save(AppConfigInstance.XmlAppConfig.Measurements.XMLFunctionsResultsFilePath);
            }
            return errors;
        }

        #endregion

        /// <inheritdoc />
        public override void LoadFromXml(XElement element)
        {

            // Each entry holds the group GUID (null when ungrouped), the stored position (-1 when
            // absent) and the parsed result. Results are buffered so they can be added in position
            // order after every element has been read.
            List<Tuple<string, int, MeasurementResult>> list = new List<Tuple<string, int, MeasurementResult>>();
            // Groups must be loaded before this point because grouped results are matched to them
            // inside the loop.
            LoadHeaderAndGroupDataFromXml(element);
            foreach (var child in element.Element("MeasurementResults").Elements("MeasurementResult"))
            {
                var fun = MeasurementResult.FromXml(child);

                if (fun.groupGuIdCode != null)
                {
                    int parentIndex = -1;

                    // For a grouped result, the position inside the group is the pIndex attribute
                    // on its GroupGuId child. If that child or its attribute is missing, the
                    // position stays -1, and a non-numeric value makes Convert throw.
                    if (!StringExtension.IsObjNullOrEmpty(child.Element("GroupGuId")) && !StringExtension.IsObjNullOrEmpty(child.Element("GroupGuId").Attribute("pIndex")))
                    {parentIndex = Convert.ToInt32(child.Element("GroupGuId").Attribute("pIndex").Value);}
                    list.Add(new Tuple<string, int, MeasurementResult>(fun.groupGuIdCode, parentIndex, fun));
                    // SingleOrDefault leaves GenericGroup null when no group has this GUID and
                    // throws when two groups share it.
                    fun.GenericGroup = GenericNamedGroups.SingleOrDefault(x => string.CompareOrdinal(x.GroupGuId, fun.groupGuIdCode) == 0);
                }
                else
                {
                    int parentIndex = -1;
                    // For an ungrouped result, pIndex sits on the result element itself.
                    if (!StringExtension.IsObjNullOrEmpty(child.Attribute("pIndex")))
                    {
                        parentIndex = Convert.ToInt32(child.Attribute("pIndex").Value);
                    }
                    list.Add(new Tuple<string, int, MeasurementResult>(null, parentIndex, fun));
                }
            }

            // Grouped results are added group by group, in the order of GenericNamedGroups, with
            // each group's members sorted by pIndex. For example, members stored with pIndex 2, 0,
            // 1 are added as 0, 1, 2. A result whose non-empty GUID matches no group is added by
            // neither this loop nor the next one.
            foreach (var genericNamedGroup in GenericNamedGroups)
            {
                foreach (var result in list.Where(x => x.Item1 == genericNamedGroup.GroupGuId).OrderBy(x => x.Item2))
                {
                    Add(result.Item3, genericNamedGroup, -1);
                }
            }


            // Ungrouped results come last, sorted by pIndex. Entries with -1 sort first, and
            // because OrderBy is stable they keep their read order among themselves.
            foreach (var result in list.Where(x => string.IsNullOrEmpty(x.Item1)).OrderBy(x => x.Item2))
            {
                Add(result.Item3);
            }
        }


        /// <inheritdoc />
        public override XElement ToXml()
        {
            // RootElement
            var elem = CreateBaseXmlNode(ObjectHeaderDataValues, "MeasurementResultObjects");

            var objSubs = new XElement("MeasurementResults");
            // Results are written in Id order, but each records its current list index and group
            // index so loading can rebuild the order.
            foreach (var funtObject in this.OrderBy(x => x.Id))
            {
                if (string.IsNullOrEmpty(funtObject.groupGuIdCode))
                {
                    objSubs.Add(funtObject.ToXml(IndexOf(funtObject), -1));
                }
                else
                {
                    // Single throws unless exactly one group has the result's GUID, so every
                    // grouped result needs a single matching group here.
                    var group = GenericNamedGroups.Single(x => x.GroupGuId == funtObject.groupGuIdCode);

                    objSubs.Add(funtObject.ToXml(IndexOf(funtObject), group.IndexOf(funtObject)));
                }
            }
            elem.Add(objSubs);
            return elem;
        }

        /// <summary>
        /// Creates the tree structure.
        /// </summary>
        /// <param name="regions">The regions.</param>
        /// <param name="baseFont">The base font.</param>
        /// <returns>CTreeNode.</returns>
        public override CTreeNode ToTreeViewStructure(SimpleRegions regions = null, Font baseFont = null)
        {
            // The root node is tagged with a placeholder result with Id -1 and key "-1", rather
            // than with any stored result.
            var defaultFunctionResult = new MeasurementResult(-1, "FunctionResults");
            CTreeNode treeView = new CTreeNode(defaultFunctionResult.Name)
            {
                Tag = defaultFunctionResult,
                NodeKey = "-1"
            };
            this.CreateGroupParameterTreeView(treeView, "FunctionResultsGroups", null, null);

            return treeView;
        }

        /// <inheritdoc />
        public override void LoadFromSqLite(string path)
        {
            // Integrated password managing decides whether the connection is opened with a
            // password.
            bool isPassword = AppConfigInstance.DataBaseAppConfig.PasswordManaging == DataBaseSchemaPasswordManaging.Integrated;
            var dataBaseInterface = ToSqlInterface.ConnectToTheDataBase(path, false, isPassword, SqliteDataBaseType.GeneralDataBase);

            // All four tables are read once. The value and formula rows for each result are then
            // filtered in memory, with the fixed FamilyId filters applied in the queries.
            DataTable dtHeaderData = dataBaseInterface.GetDataTable(
                $"SELECT * FROM HeaderDatas WHERE HeaderType = '{EntityType.MeasurementResult}'");
            DataTable dtResults = dataBaseInterface.GetDataTable("SELECT * FROM MeasurementResults");
            DataTable dtValues = dataBaseInterface.GetDataTable("SELECT * FROM AttributeValues WHERE FamilyId = 802");
            DataTable dtFormulas = dataBaseInterface.GetDataTable("SELECT * FROM CustomFormulasConnections WHERE FamilyId = 801");

            // Header and group data are loaded before the result rows are turned into entities.
            this.LoadHeaderAndGroupDataFromSqLite(null, dtHeaderData);

            foreach (DataRow row in dtResults.Rows)
            {
                long resultId = Convert.ToInt64(row["Id"]);
                // Field<long> requires ParentId and EntityId to hold 64-bit integers. Both queries
                // are deferred, so they run only when enumerated.
                var values = dtValues.AsEnumerable().Where(selectedRow => selectedRow.Field<long>("ParentId") == resultId);
                var formulas = dtFormulas.AsEnumerable().Where(selectedRow => selectedRow.Field<long>("EntityId") == resultId);

                var importGroups =
                    new Dictionary<OnInitFinishedParameterEnum, IEnumerable<DataRow>>()
                    {
                        { OnInitFinishedParameterEnum.Values, values },
                        { OnInitFinishedParameterEnum.Formulas, formulas },
                    };
                var newFunction = new MeasurementResult(row, importGroups);
                Add(newFunction);
            }
        }

        public override bool SaveTranslatedLanguage(Language language)
        {
            string filePath = LanguagePackFolder(language);
            var dirInfo = new DirectoryInfo(filePath);

            if (!dirInfo.Exists)
            {
                // The language folder is created when it is missing so that the later save has
                // somewhere to write.
                dirInfo.Create();
            }

            var resultElement = new XElement("MeasurementResultTranslatedObjects");
            resultElement.Add(new XElement("DataDisplayVersion", ObjectHeaderDataValues.InterLayerVersion));
            // The translate version is fixed at "1", next to the version taken from the header
            // data.
            resultElement.Add(new XElement("TranslateVersion", "1"));

            var groupsElement = TranslateGroups(language);

            // The groups element is added only when at least one group produced a translated
            // element.
            if (groupsElement.Elements().Any())
            {
                resultElement.Add(groupsElement);
            }

            var maeasurementsResultsElement = new XElement("MeasurementResultsTranslated");

            foreach (var magen in this)
            {
                // A null return means this result has nothing to translate, so it is left out.
                var magenResult = magen.TranslateWithAttributes(language, "MeasurementResultTranslated");
                if (magenResult != null)
                {
                    maeasurementsResultsElement.Add(magenResult);
                }
            }

            // If no result produced a translation, no file is written and true is returned, and
            // any translated groups element is discarded as well.
            if (!maeasurementsResultsElement.Elements().Any())
            {
                //no translated element is needed
                return true;
            }

            resultElement.Add(maeasurementsResultsElement);

            // save to xml
            try
            {
                // The file name is the language's file code followed by a fixed suffix, for
                // example "de_MeasurementsResults.xml" for the code "de".
                var saveFileName = Path.Combine(filePath, language.LanguageCodeForFiles + "_MeasurementsResults.xml");
                resultElement.Save(saveFileName);
            }
            catch (Exception)
            {
                // Any failure while writing is reported as false instead of being thrown.
                return false;
            }

            return true;
        }

        /// <inheritdoc />
        public override bool LoadTranslatedLanguage(Language language)
        {
            //check file structure 

            //check if folder exists
            string filePath = LanguagePackFolder(language);
            if (!(new DirectoryInfo(filePath)).Exists)
            {
                // A missing folder or a missing file returns false, meaning no translation was
                // loaded for this language.
                return false;
            }

            // check if file exists
            var fileInfo = new FileInfo(Path.Combine(filePath, language.LanguageCodeForFiles + "_MeasurementsResults.xml"));

            if (!fileInfo.Exists)
            {
                return false;
            }

            var resultElemnt = LoadGenericXml(fileInfo);

            // If the file has no GenericGroups element, null is passed on.
            LoadTranlatedGroups(language, resultElemnt.Element("GenericGroups"));

            // The MeasurementResultsTranslated element must exist, otherwise Elements is called on
            // null and throws. The save method always writes this element whenever it writes a
            // file.
            foreach (var node in resultElemnt.Element("MeasurementResultsTranslated").Elements("MeasurementResultTranslated"))
            {
                int id = Convert.ToInt32(node.Attribute("Id").Value);
                // Ids that are not in this collection are skipped through the null-conditional
                // call.
                this.GetById(id)?.LoadTranslatedElement(language, node);
            }

            return true;
        }

        /// <inheritdoc />
        public override bool LoadTranslatedLanguageFromDataBase(Language language, string path)
        {
            bool isPassword = AppConfigInstance.DataBaseAppConfig.PasswordManaging == DataBaseSchemaPasswordManaging.Integrated;
            var dataBaseInterface = ToSqlInterface.ConnectToTheDataBase(path, false, isPassword, SqliteDataBaseType.LanguageTranslationDataBase);

            // NamedGroups
            DataTable dtNamedGroups = dataBaseInterface.GetDataTable(
                $"SELECT * FROM GeneralNamedGroups WHERE LangId = {language.Id} AND GroupTypeId = '{EntityType.MeasurementResult}'");

            foreach (DataRow row in dtNamedGroups.Rows)
            {
                string guid = row["GroupGuId"].ToString();
                // A GUID with no matching group is skipped, while a GUID shared by two groups
                // makes SingleOrDefault throw.
                var group = this.GenericNamedGroups.SingleOrDefault(x => x.GroupGuId == guid);

                if (group != null)
                {
                    group.SetTranslatedCaption(language, row["Caption"].ToString());
                    group.SetTranslatedDescription(language, row["Description"].ToString());
                }
            }

            // Measurement results
            DataTable dtBaseObjects = dataBaseInterface.GetDataTable(
                $"SELECT * FROM BaseObjects WHERE LangId = {language.Id} AND Type = '{EntityType.MeasurementResult}'");

            foreach (DataRow row in dtBaseObjects.Rows)
            {
                int id = Convert.ToInt32(row["Id"]);
                // Rows whose Id is not in this collection are ignored.
                var method = this.GetById(id);
                if (method != null)
                {
                    method.SetTranslatedCaption(language, row["Caption"].ToString());
                    method.SetTranslatedDescription(language, row["Description"].ToString());
                }
            }

            // True is returned once both tables are processed, even when no row matched.
            return true;
        }
    }
}
