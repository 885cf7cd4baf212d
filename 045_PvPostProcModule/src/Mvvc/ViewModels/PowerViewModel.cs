/*
 * Runs the power calculation on the given PowerData when the view model is created. A failure is
 * logged and shown to the user instead of being thrown, and PowerData stays assigned because it is
 * set before the calculation.
 */
using Ion.Tools.IonLogger;
using PvPostProcModule.Models.Enums;
using PvPostProcModule.Models.PowerModels;
using PvPostProcModule.Mvvc.Helper;
using Ion.PvDbGui.Core.Mvvc.ViewModels.Base;
using PvPostProcModule.Services.ServicePower;
using PvPostProcModule.Translations;

namespace PvPostProcModule.Mvvc.ViewModels;

public class PowerViewModel : ViewModelBase
{
    public PowerData PowerData { get; set; }

    public PowerViewModel(PowerData powerData, IIonLogger logger)
    {
        try
        {
            PowerData = powerData;
            
            // Calculate the power Pmax and power values Pnom1000, Pnom800, Pnom200, Pnom250
            Services.ServicePower.CalculationPower.Calculate(PowerData);
            
        }
        catch (Exception e)
        {
            // PowerData properties is not set correctly
            logger.Error("PowerData not set correctly: " + e);
            
            // The view model is still created after this error, holding the data as it stood when
            // the calculation failed.
            HelperClass.ShowCustomMessageBox(Translation.MessageBox_CalculationError,
                PvPostProcModule.Mvvc.Enums.Enums.CustomMessageBoxType.Ok);
        }
    }
}
