/*
 * Reads a padfx workspace file and turns one IU curve measurement and one panel measurement in it
 * into an IuCurveData and a PanelData object. SetCurrentPadfx must run first: it stores the chosen
 * entry in a static field that all instances share. LoadCurrentPadfx then reads the workspace,
 * finds the structure objects and measurements by the GUIDs in that entry, flags any id that was
 * given but not found, and fills both objects. Each value is found by BaseId in the measurement's
 * results or parameters and parsed from its "number unit" text, usually scaled by the unit prefix
 * factor. IU curve points are read from a graph into voltage, current and power triples. Errors
 * during filling are logged, and the partly filled objects are still returned.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Ion.Sdk.Idi;
using Ion.Tools.IonLogger;
using PvPostProcModule.Interfaces.ProjectFile;
using PvPostProcModule.Models.ImportDataModels;

namespace PvPostProcModule.Services.PadfxHandling;

/// <summary>
///     Internal file repository 
///     Used to handle and extract all PS04 padfx files
///     from the same measurement
/// </summary>
public class ProjectFileRepo : IProjectFileRepo
{
    /// <summary>
    /// Static, so a selection made through one instance is seen by every instance; written only by
    /// SetCurrentPadfx and read by LoadCurrentPadfx.
    /// </summary>
    private static EntryData? _currentFile;
    private IuCurveData _iuCurveData;
    private PanelData _panelData;
    private List<MeasurementGraph> _measurementGraphs;
    private List<MeasurementParameter>? _measurementIuCurveParameters;
    /// <summary>
    /// Holds the contained parameters of the IU curve parameter with BaseId 32, or null when there
    /// is no such parameter; null switches both the nominal value branch in LoadCurrentPadfx and
    /// the graph choice in SetGraphsToLists.
    /// </summary>
    private List<MeasurementParameter>? _measurementIuCurveParametersModule;
    private List<MeasurementResult> _measurementIuCurveResults;
    private List<MeasurementParameter>? _measurementPanelParameters;
    private List<MeasurementParameter>? _measurementPanelParametersModule;
    private List<MeasurementResult> _measurementPanelResults;
    private Measurement _meas;
    private Measurement _measPanel;
    private List<Instrument> _instrument;
    private List<Instrument> _instrumentPanel;
    private FileInfo _fileInfo;
    private Workspace _workSpace;
    private StructureObject? _strObjectIuCurve;
    private StructureObject? _strObjectPanel;
    private IIonLogger? _logger;

    /// <summary>
    /// Set a currently selected padfx to current padfx
    /// </summary>
    /// <param name="selectedMeasurement"></param>
    /// <param name="logger"></param>
    /// <returns>Returns true if current padfx is set</returns>
    public bool SetCurrentPadfx(EntryData? selectedMeasurement, IIonLogger? logger)
    {
        // A null entry or one whose file is gone is rejected, and the earlier selection and logger
        // stay in place.
        if (selectedMeasurement is null || !selectedMeasurement.FileInfo.Exists) return false;

        _currentFile = selectedMeasurement;
        _logger = logger;

        return true;
    }
    
    /// <summary>
    /// Load current padfx and read all relevant data for IU-Curve and Panel measurement
    /// </summary>
    /// <returns></returns>
    public async Task<(IuCurveData? iuCurveData, PanelData? panelData)> LoadCurrentPadfx()
    {
        
        if (_currentFile is not null)
        {
            // A fresh FileInfo gives the file's state at load time instead of state cached when
            // the entry was built.
            _fileInfo = new FileInfo(_currentFile.FileInfo.FullName);

            if (_fileInfo.Exists)
            {
                _workSpace = await Ion.Sdk.Ici.Channel.Padfx.Read(_fileInfo.FullName);

                try
                {
                    // SingleOrDefault throws when two structure objects share the GUID; the catch
                    // covers both lookups and only logs, so loading goes on.
                    _strObjectIuCurve = _workSpace.StructureObjects.Flatten().SingleOrDefault(a => a.Guid == (_currentFile.StructureObjectIuCurveId));
                    _strObjectPanel = _workSpace.StructureObjects.Flatten()
                        .SingleOrDefault(a => a.Guid == (_currentFile.StructureObjectPanelId));
                }
                catch (Exception)
                {
                    _logger.Information("Flatten function error when reading structure objects.");
                }
            }
        }

        // New objects on every load keep flags and values from a previous load from carrying over.
        _iuCurveData = new IuCurveData();
        _panelData = new PanelData();

        if (_currentFile is not null)
        {
            // The corruption flag is set only when an id was given and no structure object matched
            // it; a blank id leaves the flag false.
            if (!String.IsNullOrWhiteSpace(_currentFile.StructureObjectIuCurveId) && _strObjectIuCurve is null)
                _iuCurveData.IsStructureIdCorrupted = true;
            if (!String.IsNullOrWhiteSpace(_currentFile.StructureObjectPanelId) && _strObjectPanel is null)
                _panelData.IsStructureIdCorrupted = true;
        }

        // With no structure object the null-conditional yields a null measurement, and the block
        // that fills the matching data object is then skipped.
        _meas = _strObjectIuCurve?.AllMeasurements.SingleOrDefault(a => a.Guid == _currentFile.MeasurementIuCurveId);
        _measPanel = _strObjectPanel?.AllMeasurements.SingleOrDefault(a => a.Guid == _currentFile.MeasurementPanelId);

        if (_currentFile is not null)
        {
            if (!String.IsNullOrWhiteSpace(_currentFile.MeasurementIuCurveId) && _meas is null)
                _iuCurveData.IsMeasIdCorrupted = true;
            if (!String.IsNullOrWhiteSpace(_currentFile.MeasurementPanelId) && _measPanel is null)
                _panelData.IsMeasIdCorrupted = true;
        }

        // Builds a backslash path by prefixing parent names until a parent is null or named
        // "Node", which is itself left out; for example "A" under "B" under "Node" gives "B\A".
        string? _testObject = _strObjectIuCurve?.Name;
        var parent = _strObjectIuCurve?.Parent;

        while (parent is not null && parent.Name != "Node")
        {
            _testObject = parent.Name + "\\" + _testObject;
            parent = parent.Parent;
        }

        // Same path building as above, for the panel structure object.
        string _testObjectPanel = _strObjectPanel?.Name;
        var parentPanel = _strObjectPanel?.Parent;

        while (parentPanel is not null && parentPanel.Name != "Node")
        {
            _testObjectPanel = parentPanel.Name + "\\" + _testObjectPanel;
            parentPanel = parentPanel.Parent;
        }

        try
        {
            if (_meas is not null)
            {
                _instrument = _meas.Instruments.ToList();

                
                // If there are no results, the results list is emptied, and
                // IuCurveResultsToValue then returns NaN.
                _measurementIuCurveResults = _meas.HasResults ? _meas.Results.ToList() : new List<MeasurementResult>();
                _measurementIuCurveParameters = _meas.Parameters.ToList();
                
                _measurementGraphs = _meas.Graphs.ToList(); 
                // The parameter with BaseId 32 holds nested parameters, which are used as the
                // module parameter list.
                _measurementIuCurveParametersModule = _measurementIuCurveParameters.Find(a => a.BaseId == 32)?.ContainedParameters.ToList();

                _iuCurveData.Guid = IuCurveGuidToString();
                // Reads the module list by position, not by BaseId, so index 0 must be the short
                // name entry; "#" comes back when nothing is there.
                _iuCurveData.ShortModuleName = IuCurveParametersModuleToString(0);
                _iuCurveData.TestObject = _testObject ?? String.Empty;
                // Joins the first instrument's two name properties with a space, or uses "#" when
                // the measurement has no instruments.
                _iuCurveData.InstrumentModel = _instrument.Count > 0
                    ? _instrument[0].ElsalixInstrumentName + " " + _instrument[0].Name
                    : "#";

                // Each result is found by its BaseId and is NaN when missing, so missing results
                // can be told apart from a real zero.
                _iuCurveData.UocM = IuCurveResultsToValue(73);
                _iuCurveData.IscM = IuCurveResultsToValue(74);
                _iuCurveData.UmppM = IuCurveResultsToValue(75);
                _iuCurveData.ImppM = IuCurveResultsToValue(76);
                _iuCurveData.PmppM = IuCurveResultsToValue(77);
                
                _iuCurveData.UocMeas = IuCurveResultsToValue(533);
                _iuCurveData.IscMeas = IuCurveResultsToValue(534);
                _iuCurveData.UmppMeas = IuCurveResultsToValue(549);
                _iuCurveData.ImppMeas = IuCurveResultsToValue(550);
                _iuCurveData.PmppMeas = IuCurveResultsToValue(551);
                
                _iuCurveData.Irradiance = IuCurveResultsToValue(67);

                // Integer parameters fall back to 0 when missing or unparsable, unlike the double
                // helpers that give NaN.
                _iuCurveData.NumberOfModules = IuCurveParametersToIntValue(49);
                _iuCurveData.NumberOfStrings = IuCurveParametersToIntValue(50);
                _iuCurveData.IrradianceMin = IuCurveParametersToDblValue(45);
                _iuCurveData.TCellCorrection = IuCurveParametersToIntValue(455);

                _iuCurveData.ModuleTemp = IuCurveResultsToValue(68);                   

                

                // With module parameters present, the nominal values come from that list without a
                // prefix factor (only "A/degC" values are scaled); otherwise the same BaseIds are
                // read from the top-level parameters with their prefix factor. ModuleName and
                // Manufacturer are set only in this branch.
                if (_measurementIuCurveParametersModule is not null)
                {
                    _iuCurveData.ModuleName = "#";
                    var manuf = IuCurveParametersModuleToString(1);
                    _iuCurveData.Manufacturer = String.IsNullOrEmpty(manuf) ? "#" : manuf;
                    _iuCurveData.Noct = IuCurveParametersModuleToDblValue(38);
                    _iuCurveData.Uoc = IuCurveParametersModuleToDblValue(36);
                    _iuCurveData.Isc = IuCurveParametersModuleToDblValue(37);
                    _iuCurveData.Umpp = IuCurveParametersModuleToDblValue(34);
                    _iuCurveData.Impp = IuCurveParametersModuleToDblValue(35);
                    _iuCurveData.Pmpp = IuCurveParametersModuleToDblValue(33);
                    _iuCurveData.AlfaAbs = IuCurveParametersModuleToDblValue(39);
                    _iuCurveData.BetaAbs = IuCurveParametersModuleToDblValue(40);
                    _iuCurveData.GamaRel = IuCurveParametersModuleToDblValue(41);
                    _iuCurveData.RsNom = IuCurveParametersModuleToDblValue(42);

                }
                else
                {
                    _iuCurveData.Uoc = IuCurveParametersToDblValue(36);
                    _iuCurveData.Isc = IuCurveParametersToDblValue(37);
                    _iuCurveData.Umpp = IuCurveParametersToDblValue(34);
                    _iuCurveData.Impp = IuCurveParametersToDblValue(35);
                    _iuCurveData.Pmpp = IuCurveParametersToDblValue(33);
                    _iuCurveData.AlfaAbs = IuCurveParametersToDblValue(39);
                    _iuCurveData.BetaAbs = IuCurveParametersToDblValue(40);
                    _iuCurveData.GamaRel = IuCurveParametersToDblValue(41);
                    _iuCurveData.RsNom = IuCurveParametersToDblValue(42);


                }

                // The BaseId 1 parameter text is split on spaces: the first part becomes Date and
                // the second Time, so "x y" gives Date "x" and Time "y".
                var dateAndTime = _measurementIuCurveParameters.Find(a => a.BaseId == 1)
                    ?.Value.GetText()
                    .Split(" ");
                if (dateAndTime is not null)
                {
                    _iuCurveData.Date = dateAndTime[0];
                    _iuCurveData.Time = dateAndTime[1];
                }

                // Runs last because it needs _measurementGraphs and the module list assigned
                // above.
                SetGraphsToLists();
            }
        }
        catch (NullReferenceException e)
        {
            // An exception stops filling midway; values already assigned stay, and the object is
            // still returned.
            _logger.Error($"Null reference: {e}");
        }
        catch (Exception e)
        {
            _logger.Error($"Unexpected error when setting getting measurement: {e}");
        }


        try
        {
            if (_measPanel is not null)
            {
                _instrumentPanel = _measPanel.Instruments.ToList();
                // Unlike the IU curve block, results are read here without checking HasResults.
                _measurementPanelResults = _measPanel.Results.ToList();
                _measurementPanelParameters = _measPanel.Parameters.ToList();

                _measurementPanelParametersModule = _measurementPanelParameters.Find(a => a.BaseId == 32)?.ContainedParameters.ToList();
                _panelData.InstrumentModelPanel = _instrumentPanel.Count > 0
                    ? _instrumentPanel[0].ElsalixInstrumentName + " " + _instrumentPanel[0].Name
                    : "#";

                // The panel path is copied only when a panel structure object was found; otherwise
                // TestObjectPanel keeps its default.
                if (_strObjectPanel is not null) _panelData.TestObjectPanel = _testObjectPanel;
                _panelData.Uwp = PanelResultsToValue(535);
                _panelData.Iwp = PanelResultsToValue(536);
                _panelData.Pwp = PanelResultsToValue(537);
                _panelData.N1 = PanelResultsToValue(195);
                _panelData.N2 = PanelResultsToValue(196);
                // Read from the panel module list with the prefix factor, giving 0 when that list
                // or the entry is missing.
                _panelData.UmppPanel = PanelParametersModuleToDblValue(34);
                _panelData.ImppPanel = PanelParametersModuleToDblValue(35);
                _panelData.Pmax = PanelResultsToValue(65);
                _panelData.Ptheo = PanelResultsToValue(66);
                _panelData.IrradiancePanel = PanelResultsToValue(67);
                _panelData.ModuleTempPanel = PanelResultsToValue(68);
                _panelData.TCellCorrection = PanelParametersToIntValue(455);

                var dateAndTimePanel = _measurementPanelParameters.Find(a => a.BaseId == 1)?.Value
                    .GetText()
                    .Split(" ");
                if (dateAndTimePanel is not null)
                {
                    _panelData.DatePanel = dateAndTimePanel[0];
                    _panelData.TimePanel = dateAndTimePanel[1];
                }

                // Derived from the two values above; for example 30 V and 8 A give 240, and a
                // missing value makes the product 0.
                _panelData.PmppPanel = _panelData.UmppPanel * _panelData.ImppPanel;
            }
        }
        catch (NullReferenceException e)
        {
            _logger.Error($"Null reference: {e}");
        }
        catch (Exception e)
        {
            _logger.Error($"Unexpected error: {e}");
        }

        // Both objects are returned non-null in every case, even with no selected file; callers
        // tell success from the flags and values.
        return (_iuCurveData, _panelData);
    }

    /// <summary>
    /// Uses the graph with BaseId 42 when module parameters exist or no graph with BaseId 30
    /// exists, otherwise graph 30; stream 0 is read in both cases.
    /// </summary>
    private void SetGraphsToLists()
    {
        if (_measurementIuCurveParametersModule is not null || _measurementGraphs.SingleOrDefault(a => a.BaseId == 30) is null)
        {
            _iuCurveData.MeasDataList = GraphsToDoubleList(42, 0);
        }
        else
        {
            _iuCurveData.MeasDataList = GraphsToDoubleList(30, 0);
        }
    }

    /// <summary>
    /// Turns each point of one stream into (voltage, current, power): components 0 and 1 hold
    /// "value unit" text, parsed with the invariant culture and scaled by the prefix letter. For
    /// example "500 mV" and "2 A" give (0.5, 2, 1.0). The list is empty when the graph is missing
    /// or has no points.
    /// </summary>
    private List<(double uMeas, double iMeas, double pCal)> GraphsToDoubleList(int id, int streamNumber)
    {
        var tupleList = new List<(double doubleU, double doubleI, double doubleP)>();
        var uMeas = new List<double>();
        var iMeas = new List<double>();
        var pCal = new List<double>();
        

        var graphById = _measurementGraphs.SingleOrDefault(a => a.BaseId == id);

        if (graphById is not null)
        {
            var listOfStreams = graphById.Streams.ToList();
            // The stream index must exist in the graph; streams are taken in the order the graph
            // returns them.
            var pointsList = listOfStreams[streamNumber].Points.ToList();

            if (pointsList.Count > 0)
            {
                for (var i = 0; i < pointsList.Count; i++)
                {
                    string[]? u = null;
                    string[]? istring = null;
                    var pointList = pointsList[i].Components.ToList();
                    var uMeasString = pointList[0].GetText();
                    var iMeasString = pointList[1].GetText();
                    if (!String.IsNullOrEmpty(uMeasString)) u = uMeasString.Split(" ");
                    if (!String.IsNullOrEmpty(iMeasString)) istring = iMeasString.Split(" ");

                    // The voltage and the current of the same point are each scaled by the factor
                    // of their own unit.
                    var unit = u?[1];
                    // A missing unit yields a factor of 1, so a bare number is used unscaled.
                    var graphUnitFactor = GetUnitFactor(unit);
                    var currentUnitFactor = GetUnitFactor(istring is { Length: > 1 } ? istring[1] : null);

                    // A value that does not parse adds 0 instead of skipping, so the three lists
                    // stay in step with index i.
                    if (u is not null && Double.TryParse(u[0], NumberStyles.Any, CultureInfo.InvariantCulture, out var uMe))
                        uMeas.Add(uMe * graphUnitFactor);
                    else               
                        uMeas.Add(0);

                    if (istring is not null && Double.TryParse(istring[0], NumberStyles.Any, CultureInfo.InvariantCulture, out var iMe))
                        iMeas.Add(iMe * currentUnitFactor);
                    else
                        iMeas.Add(0);

                    // Indexing by i relies on every pass having added exactly one entry to uMeas
                    // and iMeas.
                    pCal.Add(uMeas[i] * iMeas[i]);

                    tupleList.Add((uMeas[i], iMeas[i], pCal[i]));
                }
            }
        }

        return tupleList;
    }

    /// <summary>
    /// Looks only at the first character of the unit: m gives 1e-3, k gives 1e3, M gives 1e6, G
    /// gives 1e9, and anything else or null gives 1; for example "mA" gives 0.001 and "V" gives 1.
    /// </summary>
    private static double GetUnitFactor(string? unit)

    {
        if (unit is not null)
        {
            if (unit[0] == 'm') return 1e-3;
            if (unit[0] == 'k') return 1e3;
            if (unit[0] == 'M') return 1e6;
            if (unit[0] == 'G') return 1e9;
        }

        return 1;
    }

    /// <summary>
    /// Returns NaN when the results list is null, the BaseId is absent or the text is blank. The
    /// text is split on a single space; a "degC" unit is returned as parsed, and any other unit is
    /// multiplied by the value's own prefix factor, so "5 kW" with a factor of 1000 gives 5000.
    /// </summary>
    private double IuCurveResultsToValue(int id)
    {
        if (_measurementIuCurveResults is not null && _measurementIuCurveResults.SingleOrDefault(a => a.BaseId == id) is not null)
        {
            var valueString =
                _measurementIuCurveResults.SingleOrDefault(a => a.BaseId == id)?.Value?.GetText();

            if (valueString is null || String.IsNullOrWhiteSpace(valueString)) return Double.NaN;

            var value = valueString.Split(new[] { " " }, StringSplitOptions.None);

            return value[1] != "degC"
                ? Convert.ToDouble(value[0], CultureInfo.InvariantCulture) *
                  _measurementIuCurveResults.SingleOrDefault(a => a.BaseId == id)!.Value!.GetUnitPrefixInfo()!.Factor
                : Convert.ToDouble(value[0], CultureInfo.InvariantCulture);
        }

        return Double.NaN;
    }

    /// <summary>
    /// Always applies the prefix factor, with no temperature case, and returns NaN when the BaseId
    /// is absent.
    /// </summary>
    private double IuCurveParametersToDblValue(int id)
    {
        var value = _measurementIuCurveParameters.SingleOrDefault(a => a.BaseId == id)?.Value?.GetText()
            .Split(new[] { " " }, StringSplitOptions.None);

        if (value is not null)
        {
            return Convert.ToDouble(value[0], CultureInfo.InvariantCulture) *
                   _measurementIuCurveParameters.SingleOrDefault(a => a.BaseId == id)!.Value!.GetUnitPrefixInfo()!
                       .Factor;
        }

        return Double.NaN;
    }

    /// <summary>
    /// No prefix factor is applied here; only a value whose unit is "A/degC" is multiplied by 1000,
    /// so "0.004 A/degC" gives 4, while "45 degC" gives 45.
    /// </summary>
    private double IuCurveParametersModuleToDblValue(int id)
    {
        var value = _measurementIuCurveParametersModule.SingleOrDefault(a => a.BaseId == id)?.Value?.GetText()
            .Split(new[] { " " }, StringSplitOptions.None);

        if (value is not null)
        {
            return value[1] == "A/degC"
                ? Convert.ToDouble(value[0], CultureInfo.InvariantCulture) * 1000
                : Convert.ToDouble(value[0], CultureInfo.InvariantCulture);
        }

        return Double.NaN;
    }

    /// <summary>
    /// Empty string when no IU curve measurement was found.
    /// </summary>
    private string IuCurveGuidToString()
    {
        return _meas is not null ? _meas.Guid : string.Empty;
    }

    /// <summary>
    /// Reads by list position; "#" is returned when the list is null or the text at that position
    /// is null or empty.
    /// </summary>
    private string IuCurveParametersModuleToString(int id)
    {
        if (_measurementIuCurveParametersModule is not null &&
            _measurementIuCurveParametersModule[id].Value?.GetText() is not null &&
            _measurementIuCurveParametersModule[id].Value.GetText() is not "")
        {
            if(_measurementIuCurveParametersModule[id].Value.GetText() is not "")
                return _measurementIuCurveParametersModule[id].Value.GetText();
        }

        return "#";
    }

    /// <summary>
    /// Returns 0 for a missing parameter; a single token is parsed with TryParse, giving 0 on
    /// failure. "Off" gives 0; "degC" or "gradC" values are parsed as double and truncated; any
    /// other unit is parsed with Convert.ToInt32, times the prefix factor, and truncated to int.
    /// </summary>
    private int IuCurveParametersToIntValue(int id)
    {
        var value = _measurementIuCurveParameters.SingleOrDefault(a => a.BaseId == id)?.Value?.GetText()
            .Split(new[] { " " }, StringSplitOptions.None);
   
        if (value is null) return 0;
        
        if (value.Length == 1)
        {
            return int.TryParse(value[0], NumberStyles.Any, CultureInfo.InvariantCulture, out var i) ? i : 0;
        }
        
        if (value[1] != "degC" && value[1] != "gradC")
        {
            if (value[0] == "Off")
                return 0;
            else
                return (int)(Convert.ToInt32(value[0], CultureInfo.InvariantCulture) *
                             _measurementIuCurveParameters.SingleOrDefault(a => a.BaseId == id)!.Value!.GetUnitPrefixInfo()!.Factor);
        }

        return (int)Convert.ToDouble(value[0], CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Same rules as IuCurveResultsToValue, except that "gradC" is also left unscaled; NaN when the
    /// BaseId is absent.
    /// </summary>
    private double PanelResultsToValue(int id)
    {
        if (_measurementPanelResults.SingleOrDefault(a => a.BaseId == id) is not null)
        {
            var value =
                _measurementPanelResults.SingleOrDefault(a => a.BaseId == id)?.Value?.GetText()
                    .Split(new[] { " " }, StringSplitOptions.None);

            if (value is not null)
            {
                return value[1] != "degC" && value[1] != "gradC"
                    ? Convert.ToDouble(value[0], CultureInfo.InvariantCulture) *
                      _measurementPanelResults.SingleOrDefault(a => a.BaseId == id)!.Value!.GetUnitPrefixInfo()!
                          .Factor
                    : Convert.ToDouble(value[0], CultureInfo.InvariantCulture);
            }
        }

        return Double.NaN;
    }

    /// <summary>
    /// Returns 0 rather than NaN when the module list or the BaseId is missing, which is why
    /// PmppPanel becomes 0 in that case.
    /// </summary>
    private double PanelParametersModuleToDblValue(int id)
    {
        var value = _measurementPanelParametersModule?.SingleOrDefault(a => a.BaseId == id)?.Value?.GetText()
            .Split(new[] { " " }, StringSplitOptions.None);

        if (value is not null)
        {
            return Convert.ToDouble(value[0], CultureInfo.InvariantCulture) *
                   _measurementPanelParametersModule.SingleOrDefault(a => a.BaseId == id)!.Value!.GetUnitPrefixInfo()!
                       .Factor;
        }

        return 0;
    }

    /// <summary>
    /// Same parsing rules as IuCurveParametersToIntValue, applied to the panel parameters.
    /// </summary>
    private int PanelParametersToIntValue(int id)
    {
        var value = _measurementPanelParameters.SingleOrDefault(a => a.BaseId == id)?.Value?.GetText()
            .Split(new[] { " " }, StringSplitOptions.None);
   
        if (value is null) return 0;
        
        if (value.Length == 1)
        {
            return int.TryParse(value[0], NumberStyles.Any, CultureInfo.InvariantCulture, out var i) ? i : 0;
        }
        
        if (value[1] != "degC" && value[1] != "gradC")
        {
            if (value[0] == "Off")
                return 0;
            else
                return (int)(Convert.ToInt32(value[0], CultureInfo.InvariantCulture) *
                             _measurementPanelParameters.SingleOrDefault(a => a.BaseId == id)!.Value!.GetUnitPrefixInfo()!.Factor);
        }

        // As in the IU curve variant, a temperature value here is parsed as a double and
        // truncated, so "25.7 degC" gives 25.
        return (int)Convert.ToDouble(value[0], CultureInfo.InvariantCulture);
    }
}
