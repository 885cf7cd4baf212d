/*
 * Builds an InputPowerData by copying identification, working-point, irradiance, temperature and
 * maximum-power values from a PanelData. Get stores the panel in a field and then calls
 * SetInputPowerData, which reads only that field, so SetInputPowerData called on its own uses
 * whichever panel the last Get stored.
 */
using PvPostProcModule.Interfaces.InputPowerData;
using PvPostProcModule.Models.ImportDataModels;
using PvPostProcModule.Models.PowerModels;

namespace PvPostProcModule.Services.ServiceInputPower;

public class InputPowerDataService : IInputPowerData
{
    private PanelData _instrumentPanelData;

    /// <summary>
    /// Each call replaces the stored panel and returns a new object.
    /// </summary>
    public InputPowerData Get(PanelData instrumentPanelData)
    {
        _instrumentPanelData = instrumentPanelData;

        var inputPower = new InputPowerData();

        SetInputPowerData(inputPower);
        
        return inputPower;
    }

    public void SetInputPowerData(InputPowerData inputPowerData)
    {
        inputPowerData.InstrumentModel = _instrumentPanelData.InstrumentModelPanel;
        inputPowerData.TestObject = _instrumentPanelData.TestObjectPanel;
        inputPowerData.Date = _instrumentPanelData.DatePanel;
        inputPowerData.Time = _instrumentPanelData.TimePanel;
        inputPowerData.ShortModuleName = _instrumentPanelData.ShortModuleNamePanel;
        inputPowerData.Uwp = _instrumentPanelData.Uwp;
        inputPowerData.Iwp = _instrumentPanelData.Iwp;
        inputPowerData.Pwp = _instrumentPanelData.Pwp;
        inputPowerData.N1 = _instrumentPanelData.N1;
        inputPowerData.N2 = _instrumentPanelData.N2;
        inputPowerData.Irradiance = _instrumentPanelData.IrradiancePanel;
        inputPowerData.ModuleTemp = _instrumentPanelData.ModuleTempPanel;
        inputPowerData.TCellCorrection = _instrumentPanelData.TCellCorrection;
        // These panel values are assigned again by CalculationInputPower.Calculate when it is
        // given this object.
        inputPowerData.Umpp = _instrumentPanelData.UmppPanel;
        inputPowerData.Pmpp = _instrumentPanelData.PmppPanel;
    }
}
