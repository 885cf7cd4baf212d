/*
 * Saves a module to the private store. Field validation runs first, then the database-state check,
 * and that state picks between updating, inserting, skipping and rejecting.
 */
using Ion.PvDbGui.Core.DbLogic;
using Ion.PvDbGui.Core.Interfaces;
using Ion.PvDbGui.Core.Mvvc.Models;
using Ion.PvDb.PanelsIo.Models;


namespace Ion.PvDbGui.Core.Services;

public class PvModulePrivateSaveService : IPvModulePrivateSaveService
{

  private readonly IPvIoModuleValidationService _validationService;
  private readonly PvModuleFactory _pvModuleFactory;

  public PvModulePrivateSaveService(IPvIoModuleValidationService validationService, PvModuleFactory pvModuleFactory)
  {
    _validationService = validationService;
    _pvModuleFactory = pvModuleFactory;

  }

  public SimpleResult<IsDbValid> SaveModule(PvIoModule module)
  {
    var validationResult = _validationService.IsPvIoModuleValid(module);
    // Field errors stop the save before any database lookup, and the validation payload and field
    // list are passed on.
    if(!validationResult.IsSuccess) return SimpleResult<IsDbValid>.Failure(validationResult.Payload, validationResult.Message);

    var dbModuleStatus = _validationService.IsPvIoModuleDbValid(module);
    switch(dbModuleStatus)
    {
      // The module already matches stored data, so OK is returned without writing.
      case IsDbValid.ValidNotDirty:
        return SimpleResult<IsDbValid>.Success(IsDbValid.OK);
      case IsDbValid.NotValidSnMismatch:
        return SimpleResult<IsDbValid>.Failure(dbModuleStatus, null);
      case IsDbValid.NotValidModule:
        return SimpleResult<IsDbValid>.Failure(dbModuleStatus, null);
      // A failed write returns the attempted state with no message, so callers can tell a failed
      // update from a failed insert.
      case IsDbValid.ValidUpdate:
        bool updateSuccesful = _pvModuleFactory.UpdatePvModule(module);
        if(updateSuccesful) return SimpleResult<IsDbValid>.Success(IsDbValid.OK);
        else return SimpleResult<IsDbValid>.Failure(dbModuleStatus, null);
      case IsDbValid.ValidDirty:
        bool insertSuccesful = _pvModuleFactory.InsertPvModule(module);
        if(insertSuccesful) return SimpleResult<IsDbValid>.Success(IsDbValid.OK);
        else return SimpleResult<IsDbValid>.Failure(dbModuleStatus, null);
      // States the database check never returns, such as OK or ValidModule, throw here.
      default:
        throw new NotImplementedException();
    }
  }
}
