/*
 * Loads the measurement described by the start data asynchronously, returning it as a Result.
 */
using Ion.Tools.Results;
using PvPostProcModule.Models.Core;
using PvPostProcModule.Models.PadfxDataModels;

namespace PvPostProcModule.Interfaces.PadfxHandling;

public interface IPadfxLoader
{
    Task<Result<PadfxData>> LoadAsync(EntryData data);
}
