/*
 * Declares saving a PvIoModule, which returns a SimpleResult with an IsDbValid code.
 */
using Ion.PvDb.PanelsIo.Models;
using Ion.PvDbGui.Core.Mvvc.Models;

namespace Ion.PvDbGui.Core.Interfaces
{
    public interface IPvModulePrivateSaveService
    {
        SimpleResult<IsDbValid> SaveModule(PvIoModule module);
    }
}
