/*
 * Builds the XML data source that sits inside a zip-packaged database, and turns stored values
 * into text. The createNewDatasource overloads each build or parse a Database document, stamp its
 * root with a CRC-based Id, serialize it and write it as the DataSource.padf entry of the archive,
 * then mark the ZipFileInfo virtual. Headers come from createNewHeader, which reads the region,
 * the assembly file version, the dealer properties and the database version. The ValueToString and
 * ValueToCaption extensions convert values by data-type id: the first into a culture-independent
 * stored form, the second into current-culture display text.
 */
using InterLayer;
using InterLayer.BaseClasses.Regions;
using InterLayer.Common;
using InterLayer.Common.CommonSimpleNodes;
using InterLayer.Common.UnitsAndPrefixes;
using InterLayer.DedicatedBoolVariants;
using InterLayer.InterLayer;
using InterLayer.LanguageSupport;
using InterLayer.Measurements.DataSets.Result;
using Manager.AppUtility;
using Manager.Util;
using PhyInterface.MeasurementModules.Default.M29_iso_genius;
using ResourceDealer;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using System.Xml.Linq;

namespace Manager.Database.GUIDataHelper
{
    public static class DatasourceHelper
    {
        /// <summary>
        /// Read once, when the class is first used; a later change of
        /// DealerSpecificPropertiesBase.Current is not seen here. Only createNewHeader reads it.
        /// </summary>
        private static DealerSpecificPropertiesBase DealerSpecificProperties = DealerSpecificPropertiesBase.Current;

        /// <summary>
        /// Writes a fresh data source into the temporary file of zipFI: with an empty root
        /// structure object when createRootElement is true, and an empty Data element otherwise.
        /// Unlike the other two overloads, it neither uses FileInfo nor calls Save, so the caller
        /// is in charge of persisting the result.
        /// </summary>
        public static ZipFileInfo createNewDatasource(ZipFileInfo zipFI, bool createRootElement)
        {
            // OpenOrCreate together with Update mode lets the same code start a new archive or add
            // to an existing one. Disposing the archive at the end of the block writes the entries
            // to disk and closes the file stream.
            using (ZipArchive zf = new ZipArchive(new FileStream(zipFI.TempFileInfo.FullName, FileMode.OpenOrCreate), ZipArchiveMode.Update))
            {
                XDocument doc = null;
                if(createRootElement)
                {
                    doc = new XDocument(
                        new XDeclaration("1.0", "UTF-8", "yes"),
                        new XElement("Database",
                            createNewHeader(),
                            new XElement("Data", createROOTXElement())
                        )
                    );
                }
                else
                {
                    doc = new XDocument(
                        new XDeclaration("1.0", "UTF-8", "yes"),
                        new XElement("Database",
                            createNewHeader(),
                            new XElement("Data", "")
                        )
                    );
                }
                // The document is serialized to a string first, and only then copied into the zip
                // entry.
                StringWriter sw = new Utf8StringWriter();
                
                XElement Data = doc.Root;
                CRCheck crc = new CRCheck();
                // The CRC is taken from the root as it stands before the Id attribute is added. It
                // has to be set before Save, so that the serialized text contains it; changing the
                // document after this line would leave the stored Id out of step with the content.
                string dataSourceContent = crc.getContentForElsalixCrcChecking(Data.ToString());
                Data.SetAttributeValue(MStructure.Id.StringValue, crc.ComputeCRC(dataSourceContent));

                doc.Save(sw, SaveOptions.None);

                // The document always goes under the fixed entry name DataSource.padf.
                using (StreamWriter writer = new StreamWriter(zf.CreateEntryWithStandardizedPath("DataSource.padf").Open(), Encoding.UTF8))
                {
                    writer.Write(sw.ToString());
                }

                // IsVirtual is set only after the entry is written, so an exception before this
                // point leaves the flag unchanged.
                zipFI.IsVirtual = true;
            }

            return zipFI;
        }

        /// <summary>
        /// Returns only a declaration and an empty Database root, with no header, no Data element
        /// and no CRC Id.
        /// </summary>
        public static XDocument createNewXDocument()
        {
            return new XDocument(
                    new XDeclaration("1.0", "UTF-8", "yes"),
                    new XElement("Database")
                );
        }

        /// <summary>
        /// Builds the Header element from the application's default child region. RegionId is that
        /// region's Id and ChildRegionId is the Id of its first child region, so the region needs
        /// at least one child. FileCreator is fixed to PC, AssemblyVersion is the file version of
        /// the executing assembly, FileOwner comes from the dealer properties and DatabaseVersion
        /// comes from the interlayer.
        /// </summary>
        public static XElement createNewHeader()
        {

            XElement XHeader = new XElement(MStructure.Header.StringValue);

            DataBaseRegion region = SimpleRegionRepository.GetRegion(
                    ApplicationSettings.GetDefaultChildRegion());

            XHeader.SetElementValue(
                    MStructure.RegionId.StringValue, region.Id.ToString());

            XHeader.SetElementValue(
                    MStructure.ChildRegionId.StringValue, region.ChildRegions[0].Id.ToString());
            // FileVersionInfo reads the version from the assembly file on disk, so the assembly's
            // Location has to name a real file.
            String ver = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileVersion;

            XHeader.SetElementValue(
                    MStructure.FileCreator.StringValue, "PC");

            XHeader.SetElementValue(
                    MStructure.AssemblyVersion.StringValue, ver);

            XHeader.SetElementValue(
                    MStructure.FileOwner.StringValue, DealerSpecificProperties.OEMVersion);

            XHeader.SetElementValue(
                MStructure.DatabaseVersion.StringValue, IntLayer.DatabaseVersion);

            return XHeader;
        }

        /// <summary>
        /// Same steps as the temporary-file overload, with these differences: the file is
        /// zipFI.FileInfo, the header takes its region ids from instrumentRegion, a root structure
        /// object is always added, and zipFI.Save runs inside the using block, before the archive
        /// is disposed.
        /// </summary>
        public static ZipFileInfo createNewDatasource(ZipFileInfo zipFI, SimpleRegion instrumentRegion)
        {
            using (ZipArchive zf = new ZipArchive(new FileStream(zipFI.FileInfo.FullName, FileMode.OpenOrCreate), ZipArchiveMode.Update))
            {
                XDocument doc = new XDocument(
                    new XDeclaration("1.0", "UTF-8", "yes"),
                    new XElement("Database",
                        createNewHeader(instrumentRegion),
                        new XElement("Data", createROOTXElement())
                    )
                );
                StringWriter sw = new Utf8StringWriter();
                
                XElement Data = doc.Root;
                CRCheck crc = new CRCheck();
                string dataSourceContent = crc.getContentForElsalixCrcChecking(Data.ToString());
                Data.SetAttributeValue(MStructure.Id.StringValue, crc.ComputeCRC(dataSourceContent));

                doc.Save(sw, SaveOptions.None);

                using (StreamWriter writer = new StreamWriter(zf.CreateEntryWithStandardizedPath("DataSource.padf").Open(), Encoding.UTF8))
                {
                    writer.Write(sw.ToString());
                }

                zipFI.IsVirtual = true;
                zipFI.Save();
            }

            return zipFI;
        }

        /// <summary>
        /// Stores caller-supplied XML instead of building a document. Only the root's Id attribute
        /// is overwritten with a fresh CRC; the header and data are kept as given.
        /// </summary>
        public static ZipFileInfo createNewDatasource(ZipFileInfo zipFI, string xmlContent)
        {
            using (ZipArchive zf = new ZipArchive(new FileStream(zipFI.FileInfo.FullName, FileMode.OpenOrCreate), ZipArchiveMode.Update))
            {
                // Any parse or write failure is passed on to the caller, and zipFI is not saved.
                try
                {
                    // The first character of xmlContent is dropped before parsing, so the XML must
                    // be preceded by exactly one character. An empty string makes Substring throw,
                    // and a null string fails at the call.
                    XDocument doc = XDocument.Parse(xmlContent.Substring(1));
                    StringWriter sw = new Utf8StringWriter();

                    XElement Data = doc.Root;
                    CRCheck crc = new CRCheck();
                    string dataSourceContent = crc.getContentForElsalixCrcChecking(Data.ToString());
                    Data.SetAttributeValue(MStructure.Id.StringValue, crc.ComputeCRC(dataSourceContent));

                    doc.Save(sw, SaveOptions.None);

                    using (StreamWriter writer = new StreamWriter(zf.CreateEntryWithStandardizedPath("DataSource.padf").Open(), Encoding.UTF8))
                    {
                        writer.Write(sw.ToString());
                    }

                    zipFI.IsVirtual = true;
                }
                catch
                {
                    throw;
                }

                // Save runs only when parsing and writing have succeeded. It still runs inside the
                // using block, before the archive is written out on dispose.
                zipFI.Save();
            }

            return zipFI;
        }

        /// <summary>
        /// Starts from the default header, then replaces only RegionId and ChildRegionId. They take
        /// the Ids of the repository region that matches the given region, again using its first
        /// child region.
        /// </summary>
        public static XElement createNewHeader(SimpleRegion region)
        {
            XElement XHeader = createNewHeader();

            DataBaseRegion baseRegion = SimpleRegionRepository.GetRegion(region);
            XHeader.Element(MStructure.RegionId.StringValue).SetValue(baseRegion.Id.ToString());
            XHeader.Element(MStructure.ChildRegionId.StringValue).SetValue(baseRegion.ChildRegions[0].Id.ToString());

            return XHeader;
        }

        /// <summary>
        /// Builds a current header but keeps the region ids of an existing header. RegionId is
        /// copied from XHeader, which must contain one, because copying a missing element throws.
        /// ChildRegionId falls back to the freshly built value when XHeader lacks it. All other
        /// header fields are renewed, and the declared return type is object although the value is
        /// an XElement.
        /// </summary>
        public static object createNewHeader(XElement XHeader)
        {
            XElement currentHeader = createNewHeader();

            currentHeader.Element(MStructure.RegionId.StringValue).ReplaceWith(new XElement(XHeader.Element(MStructure.RegionId.StringValue)));
            // Copies are inserted, so XHeader keeps its own elements.
            currentHeader.Element(MStructure.ChildRegionId.StringValue).ReplaceWith(new XElement(XHeader.Element(MStructure.ChildRegionId.StringValue) ?? currentHeader.Element(MStructure.ChildRegionId.StringValue)));

            return currentHeader;
        }

        /// <summary>
        /// Creates the top structure object: a unique key from DatabaseUtils as its Id attribute,
        /// ObjectID 0, the name that CStructureNames gives for index 0, and ParentID -1.
        /// </summary>
        public static XElement createROOTXElement()
        {
            return new XElement(
                        MStructure.StructureObject.StringValue,
                        new XAttribute("Id", DatabaseUtils.GetUniqueKey()),
                        new XElement(
                            MStructure.ObjectID.StringValue,
                                    "0"),
                        new XElement(
                            MStructure.Name.StringValue,
                                    CStructureNames.GetName(0)),
                        new XElement(
                            MStructure.ParentID.StringValue,
                                    "-1")
                       );
        }

        /// <summary>
        /// Fallback conversion used by the typed overloads. Null stays null, a DateTime gets the
        /// fixed day.month.year hours:minutes:seconds pattern, a CaptionNamePair gives its Name,
        /// and anything else gives its ToString.
        /// </summary>
        private static string ValueToString(this object value)
        {
            if (value == null)
                return null;
            if (value is DateTime)
                return ((DateTime)value).ToString("dd.MM.yyyy HH:mm:ss");
            if (value is CaptionNamePair)
                return (value as CaptionNamePair).Name;
            return value.ToString();
        }

        /// <summary>
        /// Turns a value into its stored text form for the data type. Unlike the private fallback,
        /// null gives an empty string. A missing data type defers to the fallback, and a
        /// CaptionNamePair gives its Name before the type is looked at. Ids with no case use plain
        /// ToString.
        /// </summary>
        public static string ValueToString(this object value, GlobalParameterDataType dataType)
        {
            if (value == null)
                return "";

            if(dataType == null)
                return ValueToString(value);

            if (value is CaptionNamePair)
                return (value as CaptionNamePair).Name;

            switch (dataType.Id)
            {
                // Only non-DateTime values are parsed, using the current culture, and cut to the
                // date part. A value that is already a DateTime goes to the fallback and keeps its
                // time, and so does text that does not parse.
                case 1:
                    if (!(value is DateTime) && DateTime.TryParse(value.ToString(), out DateTime date))
                        return (date.ToString("dd.MM.yyyy"));
                    return ValueToString(value);
                case 2:
                    if (value is DateTime)
                        return (((DateTime)value).ToString("HH:mm:ss"));
                    return ValueToString(value);
                case 3:
                    if (value is DateTime)
                        return (((DateTime)value).ToString("dd.MM.yyyy HH:mm:ss"));
                    return ValueToString(value);
                case 4:
                case 5:
                    return ValueToString(value);
                // Commas become dots before an invariant parse, and then R gives a round-trip
                // form, so "3,5" becomes "3.5". Text with both separators, such as "1,234.5",
                // turns into "1.234.5" and fails. It yields an empty string, as does any other
                // text that is not a number.
                case 6:
                    string floatStr = ValueToString(value);
                    if (String.IsNullOrEmpty(floatStr))
                        return floatStr;
                    if (double.TryParse(floatStr.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double fv))
                        return fv.ToString("R", CultureInfo.InvariantCulture);
                    else
                        return "";
                // Plain numbers are returned untouched. Otherwise, unit symbols are spelled out as
                // Ohm, Percent and degC before StoredValue parses the text. The result is the
                // invariant number followed by the unit and prefix string, trimmed when one of the
                // two is missing. Text that yields neither a number nor a unit comes back
                // unchanged.
                case 7:
                case 18:
                    if (MString.IsNumber(value.ToString()))
                    {
                        return value.ToString();
                    }

                    StoredValue sv = new StoredValue(value.ToString()
                                                        .Replace("Ω", "Ohm")
                                                        .Replace("Ω", "Ohm")
                                                        .Replace("%", "Percent")
                                                        .Replace("°C", "degC")
                                                        .Replace("⁰C", "degC"));

                    if (sv.IsFloat || sv.UnitPrefix != null)
                    {
                        string floatVal = sv.IsFloat ? sv.FloatValue.ToString(CultureInfo.InvariantCulture) : "";
                        string unitVal = sv.UnitPrefix != null ? sv.UnitPrefix.UnitPrefixStr : "";

                        return (floatVal + " " + unitVal).Trim();
                    }
                    else
                        return value.ToString();

                // Maps a displayed yes or no caption back to the stored yes or no value, comparing
                // lower-cased text with the current culture. DateTime values, and text that
                // matches neither caption, are returned as they are.
                case 25:
                    if (!(value is DateTime))
                    {
                        YesNoBool yesBool = null;
                        if (BooleanDataTypeParsers.TryParse(MStructure.Value_Yes.StringValue, out yesBool))
                        {
                            if (value.ToString().ToLower() == yesBool.Caption.ToLower())
                                return MStructure.Value_Yes.StringValue;
                        }

                        YesNoBool noBool = null;
                        if (BooleanDataTypeParsers.TryParse(MStructure.Value_No.StringValue, out noBool))
                        {
                            if (value.ToString().ToLower() == noBool.Caption.ToLower())
                                return MStructure.Value_No.StringValue;
                        }
                    }
                    return value.ToString();
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// dataType must not be null here, because its Id is read before the int overload can check
        /// anything.
        /// </summary>
        public static string ValueToCaption(this object value, GlobalParameterDataType dataType)
        {
            return ValueToCaption(value, dataType.Id);
        }

        /// <summary>
        /// Turns a value into display text for the data type, using the current culture where
        /// ValueToString uses the invariant one. Null gives an empty string, a missing id gives the
        /// stored form, and a CaptionNamePair gives its Caption. Ids with no case use ToString.
        /// </summary>
        public static string ValueToCaption(this object value, int? dataTypeId)
        {
            if (value == null)
                return "";

            if (!dataTypeId.HasValue)
                return ValueToString(value);

            if (value is CaptionNamePair)
                return (value as CaptionNamePair).Caption;

            if (dataTypeId.HasValue)
            {
                switch (dataTypeId.Value)
                {
                    // Strings are read with the PADFX date parser first, and DateTime values are
                    // taken as they are. In these three cases both are shown through the culture's
                    // standard pattern: short date d, long time T or general G.
                    case 1:
                        if (value is string && MDateTime.TryParsePADFXDateTime(value as string, out DateTime par))
                            return par.ToString("d");
                        if (value is DateTime)
                            return (((DateTime)value).ToString("d"));
                        return ValueToString(value);
                    case 2:
                        if (value is string && MDateTime.TryParsePADFXDateTime(value as string, out DateTime par2))
                            return par2.ToString("T");
                        if (value is DateTime)
                            return (((DateTime)value).ToString("T"));
                        return ValueToString(value);
                    case 3:
                        if (value is string && MDateTime.TryParsePADFXDateTime(value as string, out DateTime par3))
                            return par3.ToString("G");
                        if (value is DateTime)
                            return (((DateTime)value).ToString("G"));
                        return ValueToString(value);
                    case 4:
                        return ValueToString(value);
                    // Numbers of floating or decimal type are formatted in the current culture.
                    // Strings are parsed as invariant and then shown in the current culture, so
                    // "3.5" shows as "3,5" under a culture with a decimal comma. Anything else
                    // falls back to the stored form.
                    case 5:
                    case 6:
                        {
                            if (value is double || value is float || value is decimal)
                                return string.Format(CultureInfo.CurrentCulture, "{0}", value);
                            else if (value is string && double.TryParse(value as string, NumberStyles.Float, CultureInfo.InvariantCulture, out double parsedToFloat))
                                return parsedToFloat.ToString(CultureInfo.CurrentCulture);
                            else
                                return ValueToString(value);
                        }
                    // Same unit handling as in ValueToString, but numbers come out in the current
                    // culture, and the unit uses the coded unit and prefix string instead of the
                    // plain one.
                    case 7:
                    case 18:
                        {
                            if (value is double || value is float || value is decimal)
                                return string.Format(CultureInfo.CurrentCulture, "{0}", value);

                            if (MString.IsNumber(value.ToString()) && double.TryParse(value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out double floatVal))
                                return floatVal.ToString(CultureInfo.CurrentCulture);

                            var sv = new StoredValue(value.ToString()
                                                .Replace("Ω", "Ohm")
                                                .Replace("Ω", "Ohm")
                                                .Replace("%", "Percent")
                                                .Replace("°C", "degC")
                                                .Replace("⁰C", "degC"));

                            if (sv.IsFloat || sv.UnitPrefix != null)
                            {
                                string floatVal1 = sv.IsFloat ? sv.FloatValue.ToString(CultureInfo.CurrentCulture) : "";
                                string unitVal = sv.UnitPrefix != null ? sv.UnitPrefix.CodedUnitPrefixStr : "";

                                return (floatVal1 + " " + unitVal).Trim();
                            }
                            else
                                return value.ToString();
                        }
                }
            }

            return value.ToString();
        }

        /// <summary>
        /// Display text without a data type. Null gives null, a DateTime gives its general G form,
        /// and a CaptionNamePair gives its Caption. Anything else is passed through StoredValue and
        /// printed with ToString(false).
        /// </summary>
        public static string ValueToCaption(this object value)
        {
            if (value != null)
            {
                if (value is DateTime)
                    return (((DateTime)value).ToString("G"));

                if (value is CaptionNamePair)
                    return (value as CaptionNamePair).Caption;

                return new StoredValue(value.ToString()).ToString(false);
            }

            return null;
        }

        /// <summary>
        /// Returns directory/originalName if that entry is free. Otherwise it tries the suffixes
        /// _1, _2 and so on until an entry is missing, so with a and a_1 present the result is
        /// directory/a_2. The suffix goes after the whole name, so x.txt becomes x.txt_1.
        /// </summary>
        public static string FindAlternativeName(ZipArchive zipArchive, string directory, string originalName)
        {
            int i = 0;
            string alterName = "";

            if (zipArchive.GetEntry(directory + "/" + originalName) == null)
                return directory + "/" + originalName;

            while (String.IsNullOrEmpty(alterName))
            {
                i++;
                if (zipArchive.GetEntry(directory + "/" + originalName + "_" + i.ToString()) == null)
                    alterName = originalName + "_" + i.ToString();
            }

            return directory + "/" + alterName;
        }

        /// <summary>
        /// Same search without a directory prefix. With the name free it comes back as given;
        /// otherwise the first free suffixed name is returned.
        /// </summary>
        public static string FindAlternativeName(ZipArchive zipArchive, string originalName)
        {
            int i = 0;
            string alterName = "";

            if (zipArchive.GetEntry(originalName) == null)
                return originalName;

            while (String.IsNullOrEmpty(alterName))
            {
                i++;
                if (zipArchive.GetEntry(originalName + "_" + i.ToString()) == null)
                    alterName = originalName + "_" + i.ToString();
            }

            return alterName;
        }

        /// <summary>
        /// Creates a new in-memory document. A temporary database file is prepared and filled by
        /// the temporary-file overload of createNewDatasource. It is then wrapped as tree data,
        /// marked dirty and named with the localized new-document text.
        /// </summary>
        public static ListTreeViewData NewDatasource(bool createRootElement)
        {
            return new ListTreeViewData(
                        createNewDatasource(
                            ZipFileInfo.CreateTempFileInfo(
                                CommonData.GetTempDatabaseFileInfo(), true), createRootElement)
                    )
            {
                IsDirty = true,
                Name = ResourceDealer.Properties.Resources.NewDocument
            };
        }
    }
}
