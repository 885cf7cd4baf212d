/*
 * Loads padfx data in two steps through the handler: it first selects the current file from the
 * entry data, then loads it asynchronously. Either failure is logged and returned as a failed
 * result with the file-not-loaded message.
 */
using Ion.Tools.IonLogger;
using Ion.Tools.Results;
using PvPostProcModule.Interfaces.PadfxHandling;
using PvPostProcModule.Models.Core;
using PvPostProcModule.Models.PadfxDataModels;
using PvPostProcModule.Translations;

namespace PvPostProcModule.Factory;

public class PadfxLoader(IPadfxHandler padfxHandler, IIonLogger logger) : IPadfxLoader
{
    public async Task<Result<PadfxData>> LoadAsync(EntryData data)
    {
        if (!padfxHandler.SetCurrentPadfx(data, logger))
        {
            logger.Information("Padfx file could not be set with given arguments.");
            return Result.Fail<PadfxData>(Translation.MessageBox_FileIsNotLoaded);
        }

        var loadFileResult = await padfxHandler.LoadCurrentPadfxAsync();

        // A successful result with a null value is also treated as a failure, so a caller that
        // gets success can use Value.
        if (loadFileResult.IsFailed || loadFileResult.Value == null)
        {
            logger.Error("Failed to load padfx data.");
            return Result.Fail<PadfxData>(Translation.MessageBox_FileIsNotLoaded);
        }

        return loadFileResult;
    }
}
