/*
 * Defines the IsDbValid outcome codes and a service that checks a PvIoModule, either as a
 * SimpleResult carrying such a code or as a bare code.
 */
using Ion.PvDb.PanelsIo.Models;
using Ion.PvDbGui.Core.Mvvc.Models;

namespace Ion.PvDbGui.Core.Interfaces
{
    public enum IsDbValid
    {
        NotValidModule,
        ValidModule,
        ValidNotDirty,
        ValidUpdate,
        NotValidSnMismatch,
        ValidDirty,
        OK
    }

    public interface IPvIoModuleValidationService
    {
        SimpleResult<IsDbValid> IsPvIoModuleValid(PvIoModule module);

        IsDbValid IsPvIoModuleDbValid(PvIoModule module);
    }
}
