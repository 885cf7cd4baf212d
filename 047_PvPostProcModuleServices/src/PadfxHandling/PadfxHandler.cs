/*
 * Reads the measurement file chosen through SetCurrentPadfx and turns its IU-curve and panel
 * measurements into a PadfxData object. LoadCurrentPadfxAsync opens the file through the SDK
 * channel and finds structure objects and measurements by the Guids stored in the selected entry.
 * It passes them to builder methods that fill status flags, measurement info, conditions, module
 * data and U/I/P point lists. The builders read values by numeric BaseId through small parsers
 * that return NaN, 0 or "#" when a value is missing. SetCurrentPadfx must succeed before loading,
 * and the selection sits in a static field, so every handler instance shares it.
 */
using System.Globalization;
using System.IO;
using Ion.PvDb.Core.Models;
using Ion.Sdk.Ddr;
using Ion.Sdk.Ici;
using Ion.Sdk.Idi;
using Ion.Tools.IonLogger;
using Ion.Tools.Results;
using PvPostProcModule.Interfaces.PadfxHandling;
using PvPostProcModule.Models.Core;
using PvPostProcModule.Models.PadfxDataModels;
using PvPostProcModule.Models.PadfxDataModels.IuCurveModels;
using PvPostProcModule.Models.PadfxDataModels.Panel;

namespace PvPostProcModule.Services.PadfxHandling;

public class PadfxHandler : IPadfxHandler
{
    /// <summary>
    /// Static, so a selection made through one handler instance is seen by all instances. It is
    /// null until SetCurrentPadfx accepts an entry.
    /// </summary>
    private static EntryData? _currentFile;
    /// <summary>
    /// Assigned only by SetCurrentPadfx; the null-forgiving initializer leaves it null before that
    /// call.
    /// </summary>
    private IIonLogger _logger = null!;

    /// <summary>
    /// Must be called before LoadCurrentPadfxAsync. It returns true only when the entry points to a
    /// file that exists on disk.
    /// </summary>
    public bool SetCurrentPadfx(EntryData selectedMeasurement, IIonLogger logger)
    {
        // The property pattern rejects a null entry, a null FileInfo and a file that does not
        // exist. On rejection the earlier selection and logger stay in place.
        if (selectedMeasurement is not { FileInfo.Exists: true }) return false;
        _currentFile = selectedMeasurement;
        _logger = logger;
        return true;
    }

    /// <summary>
    /// Returns a failed Result with code -1 when the IU-curve measurement cannot be found or any
    /// step inside the try throws. Otherwise it returns Ok with whatever parts could be built.
    /// </summary>
    public async Task<Result<PadfxData>> LoadCurrentPadfxAsync()
    {
        // With no selection, or a file that has since vanished, the caller gets a successful
        // result holding an empty PadfxData, not a failure.
        var result = new PadfxData();
        if (_currentFile == null)
            return Result.Ok(result);

        // A fresh FileInfo checks the disk again, because the file may have been removed after it
        // was selected and a FileInfo caches its Exists state.
        var fInfo = new FileInfo(_currentFile.FileInfo.FullName);
        if (!fInfo.Exists)
            return Result.Ok(result);

        // The read sits outside the try block, so an exception thrown while opening the file
        // reaches the caller instead of becoming a failed Result.
        var workspace = await Ion.Sdk.Ici.Channel.Padfx.ReadAsync(fInfo.FullName);
        try
        {
            var structureObjects = await workspace.StructureObjects.FlattenAsync();
            // SingleOrDefault yields null when no object has the stored Guid and throws when
            // several do. The catch below turns that exception into a failed Result.
            var soIuCurve =
                structureObjects.SingleOrDefault(o => o.Guid == _currentFile.StructureObjectIuCurveId);
            structureObjects = await workspace.StructureObjects.FlattenAsync();
            var soPanel =
                structureObjects.SingleOrDefault(o => o.Guid == _currentFile.StructureObjectPanelId);

            var moIuCurve =
                soIuCurve?.AllMeasurements.SingleOrDefault(m => m.Guid == _currentFile.MeasurementIuCurveId);
            var moPanel = soPanel?.AllMeasurements.SingleOrDefault(m => m.Guid == _currentFile.MeasurementPanelId);
            // Only the IU-curve measurement is required. A missing panel object or measurement
            // leaves Panel null and its status flags unset.
            if (moIuCurve == null)
            {
                _logger.Information("No measurements in structure object!");
                return Result.Fail("No measurement data in structure object!", -1);
            }

            result.Status = GetStatus(soIuCurve, soPanel, moIuCurve, moPanel);
            result.IuCurve = GetIuCurveData(soIuCurve, moIuCurve);
            result.Panel = GetPanelData(soPanel, moPanel);

            return Result.Ok(result);
        }
        catch (Exception e)
        {
            _logger.Error($"Error while handling padfx data:{e}");
            return Result.Fail("Error while handling padfx data", -1);
        }
    }

    /// <summary>
    /// Builds the IU-curve view from one measurement. Its parameters are the conditions, the
    /// parameters nested under the BaseId 32 group are the module data, and its results and graphs
    /// feed the measured values and the point list. Returns null when either the structure object
    /// or the measurement is absent.
    /// </summary>
    private IuCurve? GetIuCurveData(StructureObject? iuCurveSo, Measurement? iuCurveMo)
    {
        if (iuCurveSo == null || iuCurveMo == null)
            return null;

        List<MeasurementParameter> conditions = [];
        if (iuCurveMo.HasParameters)
            conditions = iuCurveMo.Parameters.ToList();

        List<MeasurementParameter>? modules = [];
        // Find returns null when there is no BaseId 32 group, so modules becomes null; a
        // measurement without parameters keeps it as an empty list. This difference decides which
        // graph GetMeasurementData reads.
        if (iuCurveMo.HasParameters)
            modules = conditions.Find(p => p.BaseId == 32)?.ContainedParameters.ToList();

        List<MeasurementResult> results = [];
        if (iuCurveMo.HasResults)
            results = iuCurveMo.Results.ToList();

        List<MeasurementGraph> graphs = [];
        if (iuCurveMo.HasGraphs)
            graphs = iuCurveMo.Graphs.ToList();

        // Without a module group, the module values are looked up among the top-level conditions
        // instead.
        var moduleParameters = modules ?? conditions;
        var iuCurve = new IuCurve
        {
            MeasurementInfo = GetMeasurementInfo(iuCurveSo, iuCurveMo, conditions),
            MeasurementData = GetMeasurementData(results, graphs, modules),
            MeasurementConditions = GetMeasurementConditions(conditions),
            PvModule = GetPvModule(moduleParameters)
        };
        // Runs after every part is assigned, so it sees the filled PvModule.
        iuCurve.SyncFromPvModule();
        return iuCurve;
    }

    /// <summary>
    /// Handles parameters the same way as GetIuCurveData, but a panel measurement contributes no
    /// graphs. Its working-point values come from the results plus the module group, or from the
    /// conditions when that group is absent.
    /// </summary>
    private Panel? GetPanelData(StructureObject? panelSo, Measurement? panelMo)
    {
        if (panelSo == null || panelMo == null)
            return null;

        List<MeasurementParameter> conditions = [];
        if (panelMo.HasParameters)
            conditions = panelMo.Parameters.ToList();

        List<MeasurementParameter>? modules = [];
        if (panelMo.HasParameters)
            modules = conditions.Find(p => p.BaseId == 32)?.ContainedParameters.ToList();

        List<MeasurementResult> results = [];
        if (panelMo.HasResults)
            results = panelMo.Results.ToList();


        return new Panel
        {
            MeasurementInfo = GetMeasurementInfo(panelSo, panelMo, conditions),
            MeasurementConditions = GetMeasurementConditions(conditions),
            MeasurementData = GetMeasurementDataPanel(results, modules ?? conditions)
        };
    }

    private Status GetStatus(StructureObject? iuCurveSo, StructureObject? panelSo, Measurement? iuCurveMo,
        Measurement? panelMo)
    {
        var status = new Status();
        if (_currentFile == null)
            return status;
        // Each flag is set only when the lookup found its target and the stored id is not blank;
        // otherwise the flag keeps its default.
        if (iuCurveSo != null && !string.IsNullOrWhiteSpace(_currentFile.StructureObjectIuCurveId))
            status.IsIuCurveSoReadable = true;
        if (panelSo != null && !string.IsNullOrWhiteSpace(_currentFile.StructureObjectPanelId))
            status.IsPanelSoReadable = true;
        if (iuCurveMo != null && !string.IsNullOrWhiteSpace(_currentFile.MeasurementIuCurveId))
            status.IsIuCurveMoReadable = true;
        if (panelMo != null && !string.IsNullOrWhiteSpace(_currentFile.MeasurementPanelId))
            status.IsPanelMoReadable = true;
        return status;
    }

    private MeasurementInfo GetMeasurementInfo(StructureObject? so, Measurement mo,
        List<MeasurementParameter> parameters)
    {
        // Builds a backslash-separated path by prepending ancestor names until it reaches a parent
        // named "Node" or the root. For object "A" under "B" under "Node" the result is "B\A",
        // without the "Node" level.
        string? path = so?.Name ?? "";
        var parent = so?.Parent;
        while (parent != null && parent.Name != "Node")
        {
            path = parent.Name + "\\" + path;
            parent = parent.Parent;
        }

        var info = new MeasurementInfo();
        var instrument = mo.Instruments.ToList();

        info.TestObject = path ?? string.Empty;
        // The model is the first instrument's ElsalixInstrumentName and Name joined by a space, or
        // "#" when the measurement lists no instrument.
        info.InstrumentModel = instrument.Count > 0 ? instrument[0].ElsalixInstrumentName + " " + instrument[0].Name : "#";

        // Parameter BaseId 1 holds a date and a time separated by a space; the first token becomes
        // Date and the second Time. Without that parameter both keep their defaults.
        var dateTime = parameters.Find(p => p.BaseId == 1)?.Value.GetText()?.Split([' '])!;
        if (dateTime == null)
            return info;
        info.Date = dateTime[0];
        info.Time = dateTime[1];
        return info;
    }

    private MeasurementData GetMeasurementData(List<MeasurementResult>? measResults, List<MeasurementGraph>? measGraphs,
        List<MeasurementParameter>? measParameters)
    {
        // A missing or unreadable result leaves its field NaN rather than 0.
        var data = new MeasurementData
        {
            UocM = GetMeasResultById(73, measResults!),
            IscM = GetMeasResultById(74, measResults!),
            UmppM = GetMeasResultById(75, measResults!),
            ImppM = GetMeasResultById(76, measResults!),
            PmppM = GetMeasResultById(77, measResults!),
            Irradiance = GetMeasResultById(67, measResults!),
            ModuleTemp = GetMeasResultById(68, measResults!),
            IrradianceFront = GetMeasResultById(834, measResults!),
            IrradianceBack = GetMeasResultById(835, measResults!)
        };

        // Graph 30 is read only when the BaseId 32 module group was not found and a graph with
        // BaseId 30 exists. In every other case, including a measurement without parameters, graph
        // 42 is used.
        if (measParameters != null || measGraphs!.SingleOrDefault(g => g.BaseId == 30) == null)
            data.MeasDataList = GetMeasDataList(42, 0, measGraphs!);
        else
            data.MeasDataList = GetMeasDataList(30, 0, measGraphs!);

        return data;
    }

    private MeasurementDataPanel GetMeasurementDataPanel(List<MeasurementResult> measResults,
        List<MeasurementParameter> measParameters)
    {
        var data = new MeasurementDataPanel
        {
            Uwp = GetMeasResultById(535, measResults),
            Iwp = GetMeasResultById(536, measResults),
            Pwp = GetMeasResultById(537, measResults),
            N1 = GetMeasResultById(195, measResults),
            N2 = GetMeasResultById(196, measResults),
            Umpp = GetDblMeasParameterById(34, measParameters),
            Impp = GetDblMeasParameterById(35, measParameters),
            Pmax = GetMeasResultById(65, measResults),
            Ptheo = GetMeasResultById(66, measResults),
            Irradiance = GetMeasResultById(67, measResults),
            ModuleTemp = GetMeasResultById(68, measResults)
        };

        // NaN in either factor makes Pmpp NaN, so a missing Umpp or Impp shows up as a missing
        // power rather than zero.
        data.Pmpp = data.Umpp * data.Impp;

        return data;
    }

    private MeasurementConditions GetMeasurementConditions(List<MeasurementParameter> parameters)
    {
        // Missing parameters give 0 here, not NaN, because the integer reader returns 0 for them.
        return new MeasurementConditions
        {
            NumberOfModules = GetIntMeasParameterById(49, parameters),
            NumberOfStrings = GetIntMeasParameterById(50, parameters),
            IrradianceMin = GetIntMeasParameterById(45, parameters),
            TCellCorrection = GetIntMeasParameterById(455, parameters)
        };
    }

    private PvModule GetPvModule(List<MeasurementParameter> moduleParameters)
    {
        // Unset numeric values stay NaN and unset text values become "#", so a partly filled
        // module can still be built.
        var module = new PvModule
        {
            ShortName = { Value = GetStrMeasParameterById(463, moduleParameters) },
            Supplier = { Value = GetStrMeasParameterById(498, moduleParameters) },
            ModuleType = { Value = GetStrMeasParameterById(504, moduleParameters) },
            Noct = { Value = GetDblMeasParameterById(38, moduleParameters) },

            Voc = { Value = GetDblMeasParameterById(36, moduleParameters) },
            Isc = { Value = GetDblMeasParameterById(37, moduleParameters) },
            Vmpp = { Value = GetDblMeasParameterById(34, moduleParameters) },
            Impp = { Value = GetDblMeasParameterById(35, moduleParameters) },
            NominalPower = { Value = GetDblMeasParameterById(33, moduleParameters) },

            CurrentCoefficient = { Value = GetDblMeasParameterById(39, moduleParameters) },
            VoltageCoefficient = { Value = GetDblMeasParameterById(40, moduleParameters) },
            PowerCoefficient = { Value = GetDblMeasParameterById(41, moduleParameters) },

            SerialResistance = { Value = GetDblMeasParameterById(42, moduleParameters) }
        };

        var bifFactor = GetDblMeasParameterById(522, moduleParameters);
        // Unlike the other coefficients, a missing bifaciality factor becomes 0, so later
        // arithmetic on it does not turn into NaN.
        module.BifacialityFactor.Value = double.IsNaN(bifFactor) ? 0 : bifFactor;

        return module;
    }

    private MeasDataList GetMeasDataList(int id, int streamNumber, List<MeasurementGraph> graphs)
    {
        var list = new MeasDataList();

        var graph = graphs.SingleOrDefault(g => g.BaseId == id);
        if (graph == null)
            return list;

        // Requires the graph to have a stream at streamNumber; the caller passes 0, the first
        // stream.
        var points = graph.Streams.ToList()[streamNumber].Points.ToList();
        if (points.Count == 0)
            return list;

        for (var i = 0; i < points.Count; i++)
        {
            string[]? uAxisValues = null;
            string[]? iAxisValues = null;

            // Component 0 is the voltage text and component 1 the current text, each in the form
            // "<number> <unit>".
            var comp = points[i].Components.ToList();
            var uRaw = comp[0].GetText();
            var iRaw = comp[1].GetText();

            if (!string.IsNullOrEmpty(uRaw))
                uAxisValues = uRaw.Split([' '], StringSplitOptions.RemoveEmptyEntries);

            if (!string.IsNullOrEmpty(iRaw))
                iAxisValues = iRaw.Split([' '], StringSplitOptions.RemoveEmptyEntries);


            // The first letter of the unit sets the scale: "12.5 mA" gives 12.5 × 0.001 = 0.0125,
            // and "3 V" gives 3 × 1 = 3.
            var uFactor = GetUnitFactor(uAxisValues is { Length: > 1 } ? uAxisValues[1] : null);
            var iFactor = GetUnitFactor(iAxisValues is { Length: > 1 } ? iAxisValues[1] : null);

            if (uAxisValues != null)
            {
                var uVal = ParseDoubleFlexible(uAxisValues[0]);
                // An empty or unparsable value is stored as 0, so each list still gets exactly one
                // entry per point.
                list.UList.Add((double.IsNaN(uVal) ? 0.0 : uVal) * uFactor);
            }
            else
            {
                list.UList.Add(0.0);
            }

            if (iAxisValues != null)
            {
                var iVal = ParseDoubleFlexible(iAxisValues[0]);
                list.IList.Add((double.IsNaN(iVal) ? 0.0 : iVal) * iFactor);
            }
            else
            {
                list.IList.Add(0.0);
            }

            // Power is the product of the already scaled voltage and current at the same index;
            // for example 0.5 V and 8 A give 4.
            list.PList.Add(list.UList[i] * list.IList[i]);
        }

        return list;
    }

    private double GetMeasResultById(int id, List<MeasurementResult> measurementResult)
    {
        // Looks up by BaseId; SingleOrDefault throws if the list holds two results with the same
        // id.
        var mRes = measurementResult?
            .SingleOrDefault(r => r.BaseId == id);

        if (mRes == null) return double.NaN;

        var raw = mRes.Value?.GetText();
        if (string.IsNullOrWhiteSpace(raw)) return double.NaN;

        // Expected: "<number> <unit>" e.g. "100 V", "12.5 W", "36 °C"
        var tokens = raw.Split([' '], StringSplitOptions.None);
        if (tokens.Length == 0) return double.NaN;

        var value = ParseDoubleFlexible(tokens[0]);
        if (double.IsNaN(value)) return double.NaN;

        // Temperature values skip the unit prefix factor
        if (tokens.Length > 1 && tokens[1] == "degC")
            return value;

        // Other units are scaled by the factor from the value's GetUnitPrefixInfo, not by the
        // first-letter table used for graph points.
        var factor = mRes.Value!.GetUnitPrefixInfo().Factor;
        return value * factor;
    }

    private static string GetStrMeasParameterById(int id, List<MeasurementParameter> parameters)
    {
        // Looks up by BaseId like the numeric readers; a missing parameter, an empty or a null
        // text yields "#".
        var parameter = parameters?.SingleOrDefault(p => p.BaseId == id);
        if (parameter?.Value?.GetText() == null)
            return "#";

        return parameter.Value!.GetText() == string.Empty ? "#" : parameter.Value!.GetText()!;
    }

    private static double GetDblMeasParameterById(int id, List<MeasurementParameter> parameters)
    {
        // Unlike the result reader, this applies no prefix factor and returns the number as
        // written, except in the mA/degC case: "-0,45 mA/degC" becomes -0.45 / 1000 = -0.00045.
        var raw = parameters.SingleOrDefault(p => p.BaseId == id)?.Value?.GetText();
        if (string.IsNullOrWhiteSpace(raw))
            return double.NaN;

        var tokens = raw.Split([' '], StringSplitOptions.None);
        if (tokens == null || tokens.Length == 0) return double.NaN;

        var value = ParseDoubleFlexible(tokens[0]);
        if (double.IsNaN(value)) return double.NaN;

        // convert mA/degC to A/degC
        if (tokens.Length > 1 && tokens[1] == "mA/degC")
            return value / 1000.0;

        return value;
    }

    private static int GetIntMeasParameterById(int id, List<MeasurementParameter> parameters)
    {
        // A missing parameter, or one whose first token is "Off", gives 0.
        var txt = parameters.SingleOrDefault(p => p.BaseId == id)?.Value?.GetText();
        var values = txt?.Split([' '], StringSplitOptions.None);
        if (values == null)
            return 0;
        if (values[0] == "Off")
            return 0;
        // A bare number, or one in degC or gradC, is taken without prefix scaling; a non-integer
        // bare number throws and is caught by the caller's handler, a temperature is truncated, so
        // "2.5 degC" gives 2.
        if (values.Length == 1)
            return Convert.ToInt32(values[0], CultureInfo.InvariantCulture);
        if (values[1] is "degC" or "gradC")
            return (int)Convert.ToDouble(values[0], CultureInfo.InvariantCulture);
        // Any other unit multiplies the integer by the parameter's prefix factor, and the int cast
        // truncates the product toward zero. The number must be an integer in invariant format
        // here.
        if (values[0] != "Off")
            return (int)(Convert.ToInt32(values[0], CultureInfo.InvariantCulture)
                         * parameters.SingleOrDefault(p => p.BaseId == id)!.Value.GetUnitPrefixInfo().Factor);
        return 0;
    }

    // ---- Helpers ----

    private static double GetUnitFactor(string? unit)
    {
        // Only the first character of the unit is examined: "kV" gives 1000 and "mA" gives 0.001.
        // Any unlisted letter, or no unit at all, gives 1.
        if (unit == null) return 1.0;
        return unit[0] switch
        {
            'm' => 0.001,
            'k' => 1_000.0,
            'M' => 1_000_000.0,
            'G' => 1_000_000_000.0,
            _ => 1.0
        };
    }

    /// <summary>
    /// Signals failure with NaN rather than an exception, and each caller checks for NaN before
    /// using the result.
    /// </summary>
    private static double ParseDoubleFlexible(string raw)
    {
        if (string.IsNullOrWhiteSpace(raw))
            return double.NaN;

        // After trimming, only the first space-separated token is parsed. Replacing commas means a
        // value with both separators, such as "1.234,5", becomes "1.234.5" and yields NaN.
        raw = raw.Trim();

        // Examples we accept:
        //  "12,5"  -> 12.5
        //  "12.5"  -> 12.5
        //  "12 A"  -> 12
        var firstToken = raw.Split([' '], StringSplitOptions.RemoveEmptyEntries)[0]
            .Replace(',', '.'); // unify decimal part

        // Use NumberStyles.Any to accept scientific notation and signs
        if (!double.TryParse(firstToken, NumberStyles.Any, CultureInfo.InvariantCulture, out var value))
            return double.NaN;

        return value;
    }
}
