/*
 * Turns configuration entries written as "<@Name@>Value" in SimpleNode key strings into a
 * fuse-table selection, then reads fuse values out of that table. Either parse overload walks the
 * entries in order, and each entry updates shared fields. A Table entry picks the table node, a
 * List entry groups that table's fuses by a column, a Value entry records parameter ids to look
 * in, a Cond entry records conditional ids, and a Multiplicator entry fetches a scaling factor
 * from another parameter. List and Value read the table chosen by a Table entry, so that entry
 * must come earlier in the same list or in an earlier call. GetAutoCalculatedValue then finds the
 * fuse matching a disconnection time and rated current in that table and returns its value, scaled
 * when the factor is nonzero.
 */
using Manager.AppUtility;
using Manager.Database;
using Manager.Database.GUIDataHelper;
using Manager.Database.Interfaces;
using Manager.Database.StructureDefinition;
using Manager.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Manager.Database.StructureDefinition
{
    /// <summary>
    /// Holds the parsed state of one selection; an instance can be parsed again, and each entry
    /// overwrites or adds to the fields it touches.
    /// </summary>
    public class SelectionFromFileAttributesObject : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Only the region is set here; ConditionalTableIds starts empty, while LookinParameters
        /// and List stay null until a Value or List entry is parsed.
        /// </summary>
        public SelectionFromFileAttributesObject(InterLayer.BaseClasses.Regions.SimpleRegion region)
        {
            WorkingRegion = region;
        }
        /// <summary>
        /// List, ConditionalTableIds and LookinParameters are assigned by reference, so the copy
        /// and the source share those collections; only the region comes from the argument.
        /// </summary>
        public SelectionFromFileAttributesObject(SelectionFromFileAttributesObject s, InterLayer.BaseClasses.Regions.SimpleRegion region)
        {
            AutoCalculated = s.AutoCalculated;
            ColumnName = s.ColumnName;
            ConditionalTableIds = s.ConditionalTableIds;
            List = s.List;
            LookinParameters = s.LookinParameters;
            Mulitplicator = s.Mulitplicator;
            OutAttribute = s.OutAttribute;
            PFuse = s.PFuse;
            Table = s.Table;
            WorkingRegion = region;
        }

        /// <summary>
        /// A static initializer reads DealerSpecificPropertiesBase.Current once, when the type is
        /// first used, and every instance shares that value.
        /// </summary>
        private static DealerSpecificPropertiesBase DealerSpecificProperties = DealerSpecificPropertiesBase.Current;
        InterLayer.Common.CommonSimpleNodes.SimpleNode table;
        InterLayer.Fuses.Fuse parameterFuse;
        Dictionary<double, List<InterLayer.Fuses.Fuse>> list;
        bool autoCalculated;
        /// <summary>
        /// Set by List, Value and (in the property overload) Cond entries, so the last of those
        /// parsed decides the column.
        /// </summary>
        FuseColumnName columnName;
        public InterLayer.Common.CommonSimpleNodes.SimpleNode Table
        {
            get
            {
                return table;
            }
            set
            {
                table = value;
            }
        }
        public InterLayer.Fuses.Fuse PFuse
        {
            get
            {
                return parameterFuse;
            }
            set
            {
                parameterFuse = value;
            }
        }
        /// <summary>
        /// Keys are the distinct DisconnectionTime or RatedCurrent values of the selected table's
        /// fuses, and each key maps to every fuse with that value; null until a List entry is
        /// parsed against a fuse table.
        /// </summary>
        public Dictionary<double, List<InterLayer.Fuses.Fuse>> List
        {
            get
            {
                return list;
            }
            set
            {
                list = value;
            }
        }
        public bool AutoCalculated
        {
            get
            {
                return autoCalculated;
            }
            set
            {
                autoCalculated = value;
            }
        }
        public FuseColumnName ColumnName
        {
            get
            {
                return columnName;
            }
            set
            {
                columnName = value;
            }
        }

        /// <summary>
        /// Replaced by a new list on every Value entry; ids that don't parse as integers are
        /// skipped, so "RatedCurrent:5&amp;x&amp;7" gives [5, 7].
        /// </summary>
        public List<int> LookinParameters { get; set; }

        /// <summary>
        /// Starts empty; the measurement overload appends to it, while the property overload
        /// replaces it on each Cond entry.
        /// </summary>
        List<int> conditionalTableIds = new List<int>();
        public List<int> ConditionalTableIds
        {
            get
            {
                return conditionalTableIds;
            }
            set
            {
                conditionalTableIds = value;
            }
        }
        public string OutAttribute { get; set; }
        /// <summary>
        /// Zero, the default, means no scaling in GetAutoCalculatedValue; a Multiplicator entry
        /// whose source value doesn't parse leaves the previous factor in place.
        /// </summary>
        public double Mulitplicator { get; set; }
        /// <summary>
        /// Region used to filter node values in the Table lookups; the final table read in the
        /// property overload uses Constants.CurrentRegion instead.
        /// </summary>
        public InterLayer.BaseClasses.Regions.SimpleRegion WorkingRegion { get; set; }


        /// <summary>
        /// Parses entries against measurement view values; any exception ends the loop, so later
        /// entries are skipped and the exception reaches the caller.
        /// </summary>
        public void parseSelectionFromFileObjectSimpleNode<T, T1>(List<T> values, MvvCollection<T1> functionValuesCollection)
            where T1 : IMeasurementViewValue
            where T : InterLayer.Common.CommonSimpleNodes.SimpleNode
        {
            // With IgnorePatternWhitespace this reads <@(?<Name>.*)@>(?<Value>.*); the greedy Name
            // group runs to the last "@>", so "<@Table@>Id=12" gives Name "Table" and Value
            // "Id=12", and key strings without the markers are ignored.
            string pattern = @"<@
                    (?<Name>.*)
                    @>
                    (?<Value>.*)";
            Match machMethod = null;
            try
            {
                foreach (var value in values)
                {
                    machMethod = Regex.Match(value.KeyStringName, pattern, RegexOptions.IgnorePatternWhitespace);
                    if (machMethod.Success)
                    {
                        var name = machMethod.Groups["Name"].Value;
                        switch (name)
                        {
                            case "Table":

                                int parameterId = parseId(machMethod.Groups["Value"].Value);

                                // A missing parameter or a null TempValue skips this entry and
                                // keeps the previously chosen table.
                                var i2 = functionValuesCollection.GetFunctionViewParameterValue(parameterId);
                                if (i2 == null)
                                {
                                    break;
                                }
                                if (i2.TempValue == null)
                                {
                                    break;
                                }
                                // The selected value is compared by its string form, or by its
                                // Name when it is a CaptionNamePair, against the KeyStringName of
                                // each region-filtered node.
                                var compareString = i2.TempValue.ToString();
                                if (i2.TempValue is Manager.Util.CaptionNamePair)
                                {
                                    compareString = ((Manager.Util.CaptionNamePair)i2.TempValue).Name;
                                }

                                // When no node matches, table becomes null, and a later List entry
                                // then leaves list unchanged.
                                table = i2.Values.GetByRegion(WorkingRegion, !Constants.Nadstandard).FirstOrDefault(t => t.KeyStringName.Equals(compareString));

                                break;
                            case "List":
                                // A name that isn't a FuseColumnName makes TryParse set columnName
                                // to the enum's default; only DisconnectionTime and RatedCurrent
                                // build a grouping, and other columns leave list as it was.
                                Enum.TryParse<FuseColumnName>(machMethod.Groups["Value"].Value, out columnName);
                                if (table != null && table.DataParameterChild is InterLayer.Fuses.FuseType)
                                {
                                    switch (columnName)
                                    {
                                        case FuseColumnName.DisconnectionTime:
                                            var ft = table.DataParameterChild as InterLayer.Fuses.FuseType;
                                            var fuses = ft.Fuses;
                                            // Fuses with disconnection times 0.4, 0.4 and 5 give
                                            // two keys: 0.4 mapped to two fuses and 5 to one.
                                            list = ft.Fuses.GroupBy(x => x.DisconnectionTime).ToDictionary(d => d.Key, d => d.ToList());
                                            break;
                                        case FuseColumnName.RatedCurrent:
                                            var fts = table.DataParameterChild as InterLayer.Fuses.FuseType;
                                            var fse = fts.Fuses;
                                            list = fts.Fuses.GroupBy(x => x.RatedCurrent).ToDictionary(d => d.Key, d => d.ToList());
                                            break;
                                    }
                                }
                                break;
                            case "Value":
                                autoCalculated = true;
                                // "RatedCurrent:5&7" gives column RatedCurrent and ids [5, 7]; a
                                // value without ":" leaves s1 with one element, so s1[1] throws.
                                var s1 = machMethod.Groups["Value"].Value.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                                Enum.TryParse<FuseColumnName>(s1[0], out columnName);
                                LookinParameters = new List<int>();
                                var s3 = s1[1].Split(new string[] { "&" }, StringSplitOptions.RemoveEmptyEntries);
                                for (int i = 0; i < s3.Length; i++)
                                {
                                    int parameterId2;
                                    if (Int32.TryParse(s3[i], out parameterId2))
                                    {
                                        LookinParameters.Add(parameterId2);
                                    }
                                }
                                break;
                            case "Cond":
                                // Appends the integer after the first "=", so "Id=3" adds 3; any
                                // other text there makes Int32.Parse throw and ends the parse.
                                conditionalTableIds.Add(Int32.Parse(machMethod.Groups["Value"].Value.Substring(machMethod.Groups["Value"].Value.IndexOf("=") + 1)));
                                break;
                            case "Multiplicator":
                                // "GMPId=3|8" splits into ["GMPId", "3|8"]; since empty parts are
                                // removed, "GMPId=" yields one part and, like "a=b=c", is skipped.
                                var s6 = machMethod.Groups["Value"].Value.Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
                                if (s6.Length != 2) { break; }
                                switch (s6[0])
                                {
                                    case "GMPId":
                                        GlobalParameter globalParameter = null;
                                        var s7 = s6[1].Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                                        // Ids are tried left to right and the first that names a
                                        // measurement-type global parameter wins; this lookup
                                        // ignores region, and the inner break leaves only this
                                        // loop.
                                        for (int i = 0; i < s7.Length; i++)
                                        {
                                            var idText = s7[i];
                                            int parsedID;
                                            if (Int32.TryParse(idText, out parsedID))
                                            {
                                                globalParameter = ApplicationSettings.ApplicationSettingsPoco.GlobalParameterColl.FirstOrDefault(x => x.Type == GlobalParameterType.MeasurementParameter && x.Id == parsedID);
                                                if (globalParameter != null) { break; }
                                            }
                                        }
                                        // No matching id throws here, which ends the whole parse.
                                        if (globalParameter == null)
                                        {
                                            throw new ArgumentNullException("globalParameter");
                                        }
                                        Double parsedValue;
                                        // Invariant culture with NumberStyles.Number reads
                                        // "1,000.5" as 1000.5; a null or unparsable value keeps
                                        // the previous factor.
                                        if (globalParameter.Value != null && Double.TryParse(globalParameter.Value.ToString(), NumberStyles.Number, NumberFormatInfo.InvariantInfo, out parsedValue))
                                        {
                                            Mulitplicator = parsedValue;
                                        }
                                        break;
                                    case "Id":
                                        int parsedID3;
                                        MvvParameter parameter = null;
                                        var s9 = s6[1].Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                                        for (int i = 0; i < s9.Length; i++)
                                        {
                                            if (Int32.TryParse(s9[i], out parsedID3))
                                            {
                                                parameter = functionValuesCollection.GetFunctionViewParameterValue(parsedID3);
                                                if (parameter != null) { break; }
                                            }
                                        }
                                        // When no listed id resolves in the collection, the
                                        // exception ends the parse instead of leaving the factor
                                        // unchanged.
                                        if (parameter == null)
                                        {
                                            throw new ArgumentNullException("FunctionViewValue");
                                        }
                                        // Links the found parameter's view data back to this
                                        // object before its value is read.
                                        parameter.ObjFunctionViewData.SelFromFileObj = this;
                                        Double parsedIDValue;
                                        if (parameter.TempValue != null && Double.TryParse(parameter.TempValue.ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out parsedIDValue))
                                        {
                                            Mulitplicator = parsedIDValue;
                                        }
                                        break;

                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Parses entries against a property parameter collection; errors are logged instead of
        /// passed on, but they still end the loop, and the returns inside the Table case also stop
        /// parsing of later entries.
        /// </summary>
        public void parseSelectionFromFileObjectSimpleNode<T>(List<T> values, PropertyParameterCollection selectedObject)
          where T : InterLayer.Common.CommonSimpleNodes.SimpleNode
        {
            string pattern = @"<@
                    (?<Name>.*)
                    @>
                    (?<Value>.*)";
            Match machMethod = null;
            try
            {
                foreach (var value in values)
                {
                    machMethod = Regex.Match(value.KeyStringName, pattern, RegexOptions.IgnorePatternWhitespace);
                    if (machMethod.Success)
                    {
                        var name = machMethod.Groups["Name"].Value;
                        switch (name)
                        {
                            case "Table":

                                int tableParameterId = parseId(machMethod.Groups["Value"].Value);

                                // A missing table parameter is an error: the exception below is
                                // caught, logged, and the remaining entries are not parsed.
                                var i2 = selectedObject.GetPropertyParameter(tableParameterId);
                                if (i2 == null)
                                {
                                    throw new Exception("PropertyParameter is null in parseSelectionFromFileObjectSimpleNode.  Id=" + tableParameterId);
                                }
                                if (i2.Value == null)
                                {
                                    break;
                                }

                                // This first lookup searches all of the definition's values with
                                // no region filter; the chain below uses values filtered by
                                // WorkingRegion.
                                var childNode = i2.ParameterDefinition.Values.Where(x => x.KeyStringName.Equals(i2.Value.ToString())).FirstOrDefault();
                                if (childNode == null) { break; }
                                // Follows a chain of dependent parameters while the node names a
                                // child database parameter and isn't "Custom". Example: parameter
                                // 12 has value "A", node "A" points to parameter 15 whose value is
                                // "B", and node "B" has no child, so the loop stops with i2 on
                                // parameter 15.
                                while (childNode != null && childNode.DataParameterChildsId != null && childNode.DataParameterChildType == InterLayer.Common.CommonSimpleNodes.ParameterChildType.DataBaseParameter
                                    && childNode.KeyStringName!="Custom")
                                {
                                    i2 = selectedObject.GetPropertyParameter(childNode.DataParameterChildsId.Value);
                                    if (i2 != null && i2.Value != null && i2.ParameterDefinition.Values.GetByRegion(WorkingRegion, !Constants.Nadstandard).Count != 0)
                                    {
                                        childNode = i2.ParameterDefinition.Values.GetByRegion(WorkingRegion, !Constants.Nadstandard).FirstOrDefault(x => x.KeyStringName.Equals(i2.Value.ToString()));
                                        if (childNode == null)
                                        {
                                            // A node that doesn't match returns from the whole
                                            // method, leaving table as it was and skipping every
                                            // later entry.
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // Likewise a missing parameter, a null value or no
                                        // region-filtered values ends the method here.
                                        return;
                                    }
                                }
                                // The table is read from the last parameter in the chain.
                                table = getSelectedChildParameterTable(i2);
                                break;
                            case "List":
                                Enum.TryParse<FuseColumnName>(machMethod.Groups["Value"].Value, out columnName);
                                if (table != null && table.DataParameterChild is InterLayer.Fuses.FuseType)
                                {
                                    switch (columnName)
                                    {
                                        case FuseColumnName.DisconnectionTime:
                                            var ft = table.DataParameterChild as InterLayer.Fuses.FuseType;
                                            var fuses = ft.Fuses;
                                            list = ft.Fuses.GroupBy(x => x.DisconnectionTime).ToDictionary(d => d.Key, d => d.ToList());
                                            break;
                                        case FuseColumnName.RatedCurrent:
                                            var fts = table.DataParameterChild as InterLayer.Fuses.FuseType;
                                            var fse = fts.Fuses;
                                            list = fts.Fuses.GroupBy(x => x.RatedCurrent).ToDictionary(d => d.Key, d => d.ToList());
                                            break;
                                    }
                                }
                                break;
                            case "Value":
                                autoCalculated = true;
                                var s1 = machMethod.Groups["Value"].Value.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                                Enum.TryParse<FuseColumnName>(s1[0], out columnName);
                                LookinParameters = new List<int>();
                                var s3 = s1[1].Split(new string[] { "&" }, StringSplitOptions.RemoveEmptyEntries);
                                for (int i = 0; i < s3.Length; i++)
                                {
                                    int parameterId2;
                                    if (Int32.TryParse(s3[i], out parameterId2))
                                    {
                                        LookinParameters.Add(parameterId2);
                                    }
                                }
                                // Once a table is known, each parameter in the collection whose
                                // definition id is listed is parsed again through its own
                                // SelectionFromFileObject against its own definition values, so
                                // those dependents update against the same collection.
                                if (table != null)
                                {
                                    foreach (var fv in selectedObject.Where(x => x.ParameterDefinition != null && LookinParameters.Contains((int)x.ParameterDefinition.Id)))
                                    {
                                        fv.SelectionFromFileObject.parseSelectionFromFileObjectSimpleNode(fv.ParameterDefinition.Values, selectedObject);
                                    }
                                }
                                break;
                            case "Cond":
                                // Here Cond replaces the ids and also sets the column from the
                                // text before "=": "RatedCurrent=4|x|9" gives RatedCurrent and [4,
                                // 9]; a value without "=" makes s4[1] throw, which is logged and
                                // ends parsing.
                                var s4 = machMethod.Groups["Value"].Value.Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
                                Enum.TryParse<FuseColumnName>(s4[0], out columnName);
                                conditionalTableIds = new List<int>();
                                var s5 = s4[1].Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                                for (int i = 0; i < s5.Length; i++)
                                {
                                    int parameterId2;
                                    if (Int32.TryParse(s5[i], out parameterId2))
                                    {
                                        conditionalTableIds.Add(parameterId2);
                                    }
                                }
                                break;
                            case "Multiplicator":
                                var s6 = machMethod.Groups["Value"].Value.Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
                                if (s6.Length != 2) { break; }
                                switch (s6[0])
                                {
                                    case "GMPId":
                                        var s7 = s6[1].Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                                        for (int i = 0; i < s7.Length; i++)
                                        {
                                            var parameterId = s7[i];
                                            int parsedID;
                                            if (Int32.TryParse(parameterId, out parsedID))
                                            {
                                                // The parameter must also list
                                                // Constants.CurrentRegion in InRegions, and ids are
                                                // compared as text, so "03" parses but never equals
                                                // an Id of 3; the first match ends the loop even
                                                // when its value fails to parse.
                                                var globalParameter = ApplicationSettings.ApplicationSettingsPoco.GlobalParameterColl.FirstOrDefault(x => x.InRegions != null && x.InRegions.ContainsRegion(Constants.CurrentRegion) && x.Type == GlobalParameterType.MeasurementParameter && x.Id.ToString() == parameterId);
                                                if (globalParameter != null)
                                                {
                                                    Double parsedValue;
                                                    if (Double.TryParse(globalParameter.Value?.ToString(), NumberStyles.Number, NumberFormatInfo.InvariantInfo, out parsedValue))
                                                    {
                                                        Mulitplicator = parsedValue;
                                                    }
                                                    break;
                                                }
                                            }
                                        }
                                        break;
                                    case "GSPId":
                                        int parsedID2;
                                        // Takes one structure-type global parameter id; text with
                                        // "|" alternatives fails TryParse and the entry is
                                        // skipped.
                                        if (!Int32.TryParse(s6[1], out parsedID2)) { break; }
                                        var globalStructureParameter = ApplicationSettings.ApplicationSettingsPoco.GlobalParameterColl.FirstOrDefault(x => x.Type == GlobalParameterType.StructureParameter && x.Id == parsedID2);
                                        Double parsedGSPValue;
                                        if (globalStructureParameter != null && Double.TryParse(globalStructureParameter.Value.ToString(), NumberStyles.Number, NumberFormatInfo.InvariantInfo, out parsedGSPValue))
                                        {
                                            Mulitplicator = parsedGSPValue;
                                        }
                                        break;
                                    case "Id":
                                        int parsedID3;
                                        PropertyParameter parameter = null;
                                        var s9 = s6[1].Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                                        for (int i = 0; i < s9.Length; i++)
                                        {
                                            if (Int32.TryParse(s9[i], out parsedID3))
                                            {
                                                // Unlike the measurement overload, no match leaves
                                                // the factor unchanged instead of throwing.
                                                parameter = selectedObject.GetPropertyParameter(parsedID3);
                                                if (parameter != null) { break; }
                                            }
                                        }
                                        Double parsedIDValue;
                                        // NumberStyles.Float accepts exponents but not thousands
                                        // separators, so "1e3" reads as 1000 while "1,000" fails,
                                        // the reverse of the Number style used above.
                                        if (parameter != null && Double.TryParse(parameter.Value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out parsedIDValue))
                                        {
                                            Mulitplicator = parsedIDValue;
                                        }
                                        break;

                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Logs the inner exception's text, empty when there is none, together with the
                // exception itself.
                MLogger.WriteError(($"parseSelectionFromFileObjectSimpleNode:" + e.InnerException?.ToString()), e, true);
            }
        }

        /// <summary>
        /// Returns the current-region node whose KeyStringName equals the parameter's value string,
        /// or null when there are no region values or no match; any exception is logged with its
        /// stack trace and also yields null.
        /// </summary>
        private InterLayer.Common.CommonSimpleNodes.SimpleNode getSelectedChildParameterTable(PropertyParameter param)
        {
            try
            {
                if (param.ParameterDefinition.Values.GetByRegion(Constants.CurrentRegion, !Constants.Nadstandard).Count != 0)
                {
                    return param.ParameterDefinition.Values.GetByRegion(Constants.CurrentRegion, !Constants.Nadstandard).FirstOrDefault(x => x.KeyStringName.Equals(param.Value.ToString()));
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                MLogger.WriteError(e.StackTrace, true);
                return null;
            }

        }
        /// <summary>
        /// Reads the integer after the first "=": "Id=12" gives 12, and "12" also gives 12 because
        /// IndexOf returns -1 and the substring starts at 0; non-numeric text throws
        /// FormatException.
        /// </summary>
        private int parseId(string attributeId)
        {
            return Int32.Parse(attributeId.Substring(attributeId.IndexOf("=") + 1));
        }

        InterLayer.Fuses.Fuse fuse = new InterLayer.Fuses.Fuse(-1, null);
        /// <summary>
        /// Finds the table fuse whose DisconnectionTime and RatedCurrent both equal the argument's,
        /// compared exactly as doubles; returns null when Table is unset, its child isn't a
        /// FuseType, or nothing matches.
        /// </summary>
        public object GetAutoCalculatedValue(InterLayer.Fuses.Fuse fuse)
        {
            double i = 0;
            if (Table != null)
            {
                var f = (Table.DataParameterChild as InterLayer.Fuses.FuseType)?.Fuses.FirstOrDefault(x => x.DisconnectionTime == fuse.DisconnectionTime && x.RatedCurrent == fuse.RatedCurrent);
                if (f != null)
                {
                    i = f.Value;

                    // Scaling needs both the dealer properties allowing the factor for the current
                    // region and a nonzero factor: a fuse value of 2.5 with Mulitplicator 1.5
                    // returns 3.75, and with 0 returns 2.5.
                    if (DealerSpecificProperties.IsIscFactorAllowed(Constants.CurrentRegion) && Mulitplicator != 0)
                    {
                        i *= Mulitplicator;
                    }
                    return i;
                }
            }
            return null;
        }
        /// <summary>
        /// Matches against PFuse, and applies any nonzero
        /// Mulitplicator regardless of region.
        /// </summary>
        public object GetAutoCalculatedValue()
        {
            double i = 0;
            // The result is a boxed double, or null when Table or PFuse is unset or no fuse
            // matches both of PFuse's values.
            if (Table != null && PFuse != null)
            {
                var f = (Table.DataParameterChild as InterLayer.Fuses.FuseType).Fuses.FirstOrDefault(x => x.DisconnectionTime == PFuse.DisconnectionTime && x.RatedCurrent == PFuse.RatedCurrent);
                if (f != null)
                {
                    i = f.Value;
                    if (Mulitplicator != 0)
                    {
                        i *= Mulitplicator;
                    }
                    return i;
                }
            }
            return null;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name only when a handler is attached.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// After this, GetAutoCalculatedValue returns null because Table is null. List is cleared
        /// in place, so a copy made by the copy constructor, which shares that dictionary, is
        /// emptied too.
        /// </summary>
        public void Dispose()
        {
            PropertyChanged = null;
            WorkingRegion = null;
            ConditionalTableIds = null;
            LookinParameters = null;
            List?.Clear();
            Table = null;
        }

    }
}
