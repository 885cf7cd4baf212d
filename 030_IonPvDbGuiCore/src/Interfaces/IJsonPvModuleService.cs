/*
 * Declares loading a list of PvModule from a file path and saving a list back, with a success
 * flag.
 */
using Ion.PvDb.Core.Models;
using Ion.PvDb.PanelsIo.Models;
using System.Collections.Generic;

namespace Ion.PvDbGui.Core.Interfaces
{
    public interface IJsonPvModuleService
    {
        List<PvModule> GetModulesFromFile(string path);
        bool SaveModulesToFile(string path, List<PvModule> modules);
    }
}
