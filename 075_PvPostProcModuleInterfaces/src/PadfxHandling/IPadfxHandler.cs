/*
 * Declares a Padfx handler with a bool-returning setter that takes the selected measurement entry
 * and a logger, and an asynchronous load that returns Result<PadfxData>.
 */
using System.Threading.Tasks;
using Ion.Tools.IonLogger;
using Ion.Tools.Results;
using PvPostProcModule.Models.Core;
using PvPostProcModule.Models.PadfxDataModels;

namespace PvPostProcModule.Interfaces.PadfxHandling
{
    public interface IPadfxHandler
    {
        bool SetCurrentPadfx(EntryData selectedMeasurement, IIonLogger logger);

        Task<Result<PadfxData>> LoadCurrentPadfxAsync();
    }
}
