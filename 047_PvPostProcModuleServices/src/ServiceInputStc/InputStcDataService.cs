/*
 * Builds a fresh InputStcData from imported I-U curve data. Get keeps the curve in an instance
 * field, creates the object, and copies identification, measured array totals, per-module
 * datasheet ratings, operating conditions and coefficients into it. All override fields are
 * cleared to null, so CalculationInputStc.Calculate falls back to the imported values until a user
 * sets one. Because the curve passes through a field, a single instance should not serve
 * overlapping Get calls.
 */
using PvPostProcModule.Interfaces.InputStcData;
using PvPostProcModule.Models.ImportDataModels;
using PvPostProcModule.Models.StcModels;

namespace PvPostProcModule.Services.ServiceInputStc;

public class InputStcDataService : IInputStcData
{
    /// <summary>
    /// Written by each Get and read by SetInputStcData; it stays set after the call returns.
    /// </summary>
    private IuCurveData? _iuCurveData;

    public InputStcData Get(IuCurveData iuCurveData)
    {
        _iuCurveData = iuCurveData;

        var getInputStcData = new InputStcData();

        SetInputStcData(getInputStcData);

        return getInputStcData;
    }

    private void SetInputStcData(InputStcData inputStcData)
    {
        // A null curve leaves the new object exactly as constructed.
        if (_iuCurveData is not null)
        {
            inputStcData.GuId = _iuCurveData.Guid;
            inputStcData.InstrumentModel = _iuCurveData.InstrumentModel;
            inputStcData.TestObject = _iuCurveData.TestObject;
            // Placeholder text rather than values taken from the curve.
            inputStcData.ModuleName = "#";
            inputStcData.Manufacturer = "#";
            inputStcData.Time = _iuCurveData.Time;
            inputStcData.Date = _iuCurveData.Date;
            inputStcData.ShortModuleName = _iuCurveData.ShortModuleName;

            // These are measured array totals, which Calculate divides by module and string
            // counts; the unsuffixed values below are per-module ratings.
            inputStcData.UocMeas = _iuCurveData.UocM;
            inputStcData.IscMeas = _iuCurveData.IscM;
            inputStcData.UmppMeas = _iuCurveData.UmppM;
            inputStcData.ImppMeas = _iuCurveData.ImppM;
            inputStcData.PmppMeas = _iuCurveData.PmppM;

            inputStcData.Uoc = _iuCurveData.Uoc;
            inputStcData.Isc = _iuCurveData.Isc;
            inputStcData.Impp = _iuCurveData.Impp;
            inputStcData.Umpp = _iuCurveData.Umpp;
            inputStcData.Pmpp = _iuCurveData.Pmpp;

            inputStcData.Irradiance = _iuCurveData.Irradiance;
            inputStcData.ModuleTemp = _iuCurveData.ModuleTemp;
            inputStcData.TCellCorrection = _iuCurveData.TCellCorrection;
            inputStcData.NumberOfModules = _iuCurveData.NumberOfModules;
            inputStcData.NumberOfStrings = _iuCurveData.NumberOfStrings;

            inputStcData.AlfaAbs = _iuCurveData.AlfaAbs;
            inputStcData.BetaAbs = _iuCurveData.BetaAbs;
            inputStcData.GamaRel = _iuCurveData.GamaRel;

            inputStcData.RsNom = _iuCurveData.RsNom;

            inputStcData.Noct = _iuCurveData.Noct;

            inputStcData.IrradianceInput = null;
            inputStcData.ModuleTempInput = null;
            inputStcData.NumberOfModulesInput = null;
            inputStcData.NumberOfStringsInput = null;
            inputStcData.AlfaAbsInput = null;
            inputStcData.AlfaRelInput = null;
            inputStcData.BetaAbsInput = null;
            inputStcData.BetaRelInput = null;
            inputStcData.GamaRelInput = null;

            // Calculate later overwrites end entries of MeasDataList while anchoring the curve.
            inputStcData.MeasDataList = _iuCurveData.MeasDataList;
        }
    }
}
